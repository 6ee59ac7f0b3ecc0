/*
 * Opens the door after rapid clicking: each click adds 2 and restarts a 0.8 s window, so six
 * clicks, each within 0.8 s of the last, reach 12.
 */
using UnityEngine;

public class w73scr : MonoBehaviour
{
	int count;
	float timer;
	float cd=0.8f ;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Stops counting once the door is open, so it is opened only once.
		if(worldScr.instance.door.isOpen)
		{
			return;
		}

		if(timer>0)
		{
			timer-=Time.deltaTime;
		}

		if(timer<=0)
		{
			count=0;
		}

		if(Input.GetMouseButtonDown(0))
		{
			count++;			
			timer=cd;
			count++;
			if(count>10)
			{
				worldScr.instance.door.open();
				worldScr.instance.playSound(4);
			}
		}

	}
}
