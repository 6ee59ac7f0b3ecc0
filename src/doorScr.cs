/*
 * Door that opens when the hero reaches it with a key, which is removed, or when an object named
 * key reaches it. Opening shows child 0, hides child 1 and makes the box collider a trigger so
 * bodies pass through; close reverses all three. With neverOpen set, only trigger contact can open
 * it.
 */
using UnityEngine;

public class doorScr : MonoBehaviour {
	worldScr ws;
	public PlayerScr ps;

	public bool isOpen;
	public bool neverOpen;
	GameObject sOpen;
	GameObject sClose;
	void Awake () {
		sClose = transform.GetChild (1).gameObject;
		sOpen = transform.GetChild (0).gameObject;
		ws=worldScr.instance;
	}

	void Update () {
	}

    private void OnTriggerStay2D(Collider2D coll)
    {
        // On level 19, a hero with a key closes an open door instead, and the return keeps the
        // open branch below from reopening it in the same call.
        if (ws.level == 19 && coll.gameObject.name == "hero" && isOpen && ps.isKey())
        {
            ps.removeKey();
            ws.playSound(4);
            isOpen = false;
            close();
            return;
        }

        if (coll.gameObject.name == "hero" && !isOpen && ps.isKey())
        {
            ps.removeKey();
            ws.playSound(4);
            open();
        }
        if (coll.gameObject.name == "key" && !isOpen)
        {
            ws.playSound(4);
            open();
            coll.gameObject.SetActive(false);
        }
    }

    private void OnCollisionEnter2D(Collision2D coll) {
        if (neverOpen)
            return;

        if (coll.gameObject.name=="hero" && !isOpen && ps.isKey()) {
			ps.removeKey ();
			ws.playSound (4);
			open ();
		}
		if(coll.gameObject.name=="key" && !isOpen) {
			ws.playSound (4);
			open ();
		}
	}

	public void open() {
		isOpen = true;
		sOpen.SetActive (true);
		sClose.SetActive (false);
		gameObject.GetComponent<BoxCollider2D> ().isTrigger = true;
	}

	public void close() {
		isOpen = false;
		sClose.SetActive (true);
		sOpen.SetActive (false);
		gameObject.GetComponent<BoxCollider2D> ().isTrigger = false;
	}
}
