/*
 * Once the pointer has been pressed on or hovering over this object for more than 2 seconds
 * without leaving or releasing, shows the key and hides this object. refresh undoes both.
 */
using UnityEngine;

public class w34scr : refresher {
	public GameObject key;
	bool flag;
	float startTime;
	void OnMouseDown () {
		flag=true;
		startTime=Time.time;
	}
	void OnMouseUp () {
		flag=false;
	}
	void OnMouseEnter () {
		flag=true;
		startTime=Time.time;
	}
	void OnMouseExit () {
		flag=false;
	}
	void Start () {
	}
	public override void refresh(){
		gameObject.SetActive(true);
		key.SetActive(false);
		flag=false;
		startTime=0;
	}
	void Update () {
		if(flag){
			if((Time.time-startTime)>2f){
				if(!key.activeSelf){
					key.SetActive(true);
					gameObject.SetActive(false);
				}
			}
		}
	}
}
