/*
 * Reads a hidden button sequence: right, right, up, up, left, left opens the door. Extra right
 * presses at step 2 keep that step, and any other wrong press resets cc to 0.
 */
using UnityEngine;

public class w70scr : MonoBehaviour
{	    

	// Use this for initialization
	void Start ()
	{
		
	}
	int cc;	

	// Update is called once per frame
	void Update ()
	{	
	}

	public void clkL()
	{
		// cc reaches 6 only here, so any later press resets cc to 0.
		if(cc==5)
		{
			cc=6;
			worldScr.instance.door.open();
			worldScr.instance.playSound(4);
		}else  if(cc==4)
		{
			cc=5;
		}else
		{
			cc=0;
		}
	}

	public void clkR()
	{
		if(cc==1||cc==2)
		{
			cc=2;
		}else if(cc==0)
		{
			cc=1;
		}else
		{
			cc=0;
		}		
	}

	public void clkU()
	{
		if(cc==3)
		{
			cc=4;
		}else if(cc==2)
		{
			cc=3;
		}else
		{
			cc=0;
		}
	}

}
