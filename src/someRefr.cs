/*
 * Reset hook chosen by id: 0 hides go1, and 1 opens the world door when LocScr.ww27 is 2.
 */
using UnityEngine;

public class someRefr : refresher {

	public int id;
	public GameObject go1;
	// Use this for initialization
	void Start () {
	
	}
	
	public override void refresh () {
		if (id == 0) {
			go1.SetActive (false);
		}
		if (id == 1) {
			if (LocScr.ww27 == 2)
				worldScr.instance.door.open ();
		}
	}
}
