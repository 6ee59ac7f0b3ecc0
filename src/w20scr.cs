using UnityEngine;

public class w20scr : refresher {
	public doorScr dor;
	// Use this for initialization
	void Start () {
		dor.open();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public override void refresh(){
		dor.open();
	}
}
