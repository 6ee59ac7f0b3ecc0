/*
 * Trigger hazard that kills the hero on entry, defaulting ws to worldScr.instance.
 */
using UnityEngine;

public class shapeScr : MonoBehaviour {

	public worldScr ws;
	// Use this for initialization
	void Start () {
		if (ws == null)
			ws = worldScr.instance;
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.name == "hero") {
			ws.die ();
		}
	}
}
