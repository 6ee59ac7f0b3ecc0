/*
 * Sets the TextMesh to LocScr's string for id, once, on Awake.
 */
using UnityEngine;

public class LocScr2 : MonoBehaviour {

	public int id;

	// Use this for initialization
	void Awake () {
		GetComponent<TextMesh> ().text = LocScr.getText (id);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
