/*
 * Each load advances LocScr.w13 from 0 to 1; at 2 it opens dor and resets to 0.
 */
using UnityEngine;

public class wolrd13 : MonoBehaviour {

	public doorScr dor;

	void Awake () {
		if(LocScr.w13==0)
		{
			LocScr.w13=1;
		}
		else
		if(LocScr.w13==2)
		{
			dor.open();
			LocScr.w13=0;
		}

	}
	
	void Update () {
		
	}
}
