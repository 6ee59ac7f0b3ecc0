/*
 * Shows LocScr's text for id; a non-zero layer becomes the renderer's sorting order.
 */
using UnityEngine;

public class gameText : MonoBehaviour {

	public int id;
	public int layer=0;

	// Use this for initialization
	void Awake () {
		GetComponent<TextMesh> ().text = LocScr.getText (id);
		if (layer != 0) {
			GetComponent<MeshRenderer> ().sortingOrder = layer;
		}
	}
}
