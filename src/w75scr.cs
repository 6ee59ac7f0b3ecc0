/*
 * The volume buttons steer three states: right (1), neutral (0) and left (-1). A change in one
 * direction from neutral presses that direction, and a change the other way releases it.
 */
using UnityEngine;

public class w75scr : MonoBehaviour
{
	int snd;
	int ns;
	int state;

	void Awake () {	
		snd=AndBri.instance.getVolume();
		ns=snd;
	}

	void Update ()
	{
		ns=AndBri.instance.getVolume();
		if(ns<snd)
		{
			if(state==0)
			{
				worldScr.instance.downRight();
				state=1;
			}
			if(state==-1)
			{
				worldScr.instance.upLeft();
				state=0;
			}
			
		}
		if(ns>snd)
		{
			if(state==0)
			{
				worldScr.instance.downLeft();
				state=-1;
			}
			if(state==1)
			{
				worldScr.instance.upRight();
				state=0;
			}
		}
		
		// Each frame compares volume only with the previous frame, so each change counts once.
		snd=ns;
	}
}
