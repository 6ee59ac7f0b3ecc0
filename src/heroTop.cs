/*
 * Renames its object to hero so that name checks elsewhere match it. Entering a key trigger shows
 * key, hides key2 and gives a key, and check kills the hero if it touches sh1 or sh2. On disable,
 * the hero goes back to x -10, scale 1, unflipped and without the key.
 */
using UnityEngine;

public class heroTop : MonoBehaviour {

    public bool isJump;
    public GameObject key;
    public GameObject key2;
    public Collider2D sh1, sh2;
	// Use this for initialization
	void Start () {
        name = "hero";
    }
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.name == "key") {
			key.SetActive (true);
			key2.SetActive (false);
			worldScr.instance.getKey ();
		}
	}

    public void check()
    {
        if (GetComponent<CircleCollider2D>().IsTouching(sh1) || GetComponent<CircleCollider2D>().IsTouching(sh2))
        {
            worldScr.instance.die();
        }
    }

	void OnDisable() {
		transform.position = new Vector3 (-10, 0, 0);
		transform.localScale = new Vector3 (1, 1, 1);
		GetComponent <SpriteRenderer>().flipX = false;
		key.SetActive (false);
	}
}
