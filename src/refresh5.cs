/*
 * Reset that turns go2's boll1Scr back on, makes its key untakeable again and reactivates go and
 * go3, undoing what iceworld5scl does.
 */
using UnityEngine;

public class refresh5 : refresher {
	public GameObject go;
	public GameObject go2;
	public GameObject go3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public override void refresh() {
		go2.GetComponent<boll1Scr> ().enabled = true;
		go2.GetComponent<keyScr> ().canTake = false;
		go3.SetActive (true);
		go.SetActive (true);
	}
}
