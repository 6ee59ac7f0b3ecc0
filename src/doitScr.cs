/*
 * Clickable prompt that grows while pressed. On release, unless the pointer left it first, it
 * opens the world door on level 73 or otherwise switches the room to newPos.
 */
using UnityEngine;

public class doitScr : MonoBehaviour {
	
	worldScr ws;

	Transform tr;
	public Vector2 newPos;

	/// <summary>
	/// Cleared on press and set again on pointer exit, so dragging off the prompt cancels the
	/// release.
	/// </summary>
	bool exit=true;


	// Use this for initialization
	void Awake () {
		ws = worldScr.instance;
		tr = transform;
        tr.localScale = new Vector3(0.8f, 0.8f, 1);
    }
	void Start () {
		
	}
	
	private void OnMouseDown() {
		exit = false;
        tr.localScale = new Vector3(0.9f, 0.9f, 1);
    }
	private void OnMouseExit() {
		exit=true;
        tr.localScale = new Vector3(0.8f, 0.8f, 1);
    }
	private void OnMouseUp() {
        tr.localScale = new Vector3(0.8f, 0.8f, 1);
        if(!exit) {
            if(ws.level==73) {
                ws.door.open();
				ws.playSound (4);
            } else
                ws.switchRoom(newPos);
		}
	}

	public bool getExit() {
		return exit;
	}
}
