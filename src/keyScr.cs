/*
 * Key pickup that hands the hero a key through ws.getKey and hides itself: on collision only when
 * canTake is set, and on trigger entry unless canotTake is set.
 */
using UnityEngine;

public class keyScr : MonoBehaviour {

	public worldScr ws;
	public bool canTake;

	public bool canotTake;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter2D(Collision2D coll) {
		if(canTake && coll.gameObject.name=="hero") {
			ws.getKey ();
			gameObject.SetActive (false);
		}
	}

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (canotTake) return;
        if (other.name == "hero")
        {
            ws.getKey();
            gameObject.SetActive(false);
        }
    }
}
