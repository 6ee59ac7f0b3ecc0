/*
 * Counts loads in LocScr.w15. The third load shows text 140, and every later load shows text 141
 * and opens the door.
 */
using UnityEngine;

public class w15scr : MonoBehaviour {
	void Awake () {
		if(LocScr.w15==0){
			LocScr.w15=1;
		}else if(LocScr.w15==1){
			LocScr.w15=2;
		}else if(LocScr.w15==2){
			worldScr.instance.text1.text=LocScr.getText(140);
			LocScr.w15=3;
		}else if(LocScr.w15>=3){
			worldScr.instance.text1.text=LocScr.getText(141);
			worldScr.instance.door.open();
		}
	}
	void Update(){
	}
}
