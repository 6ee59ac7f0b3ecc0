/*
 * Calls scr.takeKey when an object named hero enters this trigger.
 */
using UnityEngine;

public class keyW30 : MonoBehaviour {
	public w30scr scr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.name == "hero") {
			scr.takeKey ();
		}
	}
}
