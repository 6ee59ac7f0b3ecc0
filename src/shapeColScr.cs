/*
 * Hazard that kills the hero on a solid collision, using worldScr.instance when no ws is set.
 */
using UnityEngine;

public class shapeColScr : MonoBehaviour {

	public worldScr ws;

	// Use this for initialization
	void Start () {
		if (ws==null)
			ws = worldScr.instance;
	}
	
	void OnCollisionEnter2D (Collision2D collision) {
		if (collision.gameObject.name == "hero") {
			ws.die ();
		}
	}
}
