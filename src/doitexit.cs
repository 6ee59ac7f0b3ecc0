/*
 * Exit prompt that enlarges while pressed and calls goNext on release, unless the pointer left it
 * first, which sets exit again and cancels.
 */
using UnityEngine;

public class doitexit : MonoBehaviour {
	
	worldScr ws;

	Transform tr;

	bool exit=true;


	// Use this for initialization
	void Awake () {
		ws = worldScr.instance;
		tr = transform;
	}
	void Start () {
		
	}
	
	private void OnMouseDown() {
		exit = false;
		tr.localScale = new Vector3 (1f, 1f, 1f);
	}
	private void OnMouseExit() {
		exit=true;
		tr.localScale = new Vector3 (0.9f, 0.9f, 1f);
	}
	private void OnMouseUp() {
		tr.localScale = new Vector3 (0.9f, 0.9f, 1f);
		if(!exit) {
			ws.goNext ();
		}
	}
}
