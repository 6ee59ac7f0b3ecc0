/*
 * Sets LocScr.ww27 from 0 to 1 on the first load. When ww27 is 2, go1 and go2 show, go3 and go4
 * hide and the door opens; otherwise go1 and go2 hide.
 */
using UnityEngine;

public class w27 : MonoBehaviour {
	public GameObject go1;
	public GameObject go2;
	public GameObject go3;
	public GameObject go4;
	void Awake () {
		if(LocScr.ww27==0){
			LocScr.ww27=1;
		}
		if(LocScr.ww27==2){
			go1.SetActive(true);
			go2.SetActive(true);
			go3.SetActive(false);
			go4.SetActive(false);
			worldScr.instance.door.open();
		}else{
			go1.SetActive(false);
			go2.SetActive(false);
		}
	}
	void Update () {
	}
}
