/*
 * Level finish check and reset. Once tr1 passes x 16.5, the level ends if tr2 is past x 16;
 * otherwise a check five seconds later kills the hero if tr2 is still below 15.5. Refresh cancels
 * a pending check and clears both flags so these can fire again.
 */
using UnityEngine;

public class refr10 : refresher {

	public world10 w10;
	public Transform tr1, tr2;

	bool flag, flag2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(tr1.position.x>16.5f) {
			if(tr2.position.x>16f) {
				if(!flag) {
					CancelInvoke ();
					flag = true;
					worldScr.instance.goNext ();
				}
				
			} else {
				if(!flag2) {
					Invoke ("check", 5f);
					flag2 = true;
				}
			}
		}
	}

	public override void refresh() {
		CancelInvoke ();
		flag = false;
		flag2 = false;
		w10.refresh ();
	}

	public void check() {
		if (tr2.position.x < 15.5f) {
			worldScr.instance.die ();
		}
	}

}
