/*
 * On hover, plays aus, stops go2's boll1Scr, lets its key be taken, and hides go and itself;
 * refresh5 undoes this.
 */
using UnityEngine;

public class iceworld5scl : MonoBehaviour {

	public AudioSource aus;
	public GameObject go, go2;

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown() {
		print ("S");
	}
	
	void OnMouseOver() {
		aus.Play ();
		go2.GetComponent<boll1Scr>().enabled=false;
		go2.GetComponent<keyScr> ().canTake = true;
		go.SetActive (false);
		gameObject.SetActive (false);
	}
}
