/*
 * Enemy that reacts to sound or touch. From 0.2 s after enabling, if LocScr.sound is nonzero and
 * rb moves sideways faster than 0.1 with vertical speed at most 1, it plays aus and swaps its
 * sprite. It calls do1 0.7 s later, and do1 plays aus2 and calls worldScr's die 0.4 s after that.
 * A collision with "hero" calls do1 at once, only once. Disabling resets both flags and the
 * sprite.
 */
using UnityEngine;

public class wolf11 : MonoBehaviour {

	bool flag;
	public  Rigidbody2D  rb;
	public AudioSource  aus;
	public AudioSource  aus2;
	public Sprite sprite,sprite2;
	bool flag2;

	void Start () {
		
	}
 void OnEnable () {
		Invoke("doflag",0.2f);
	}

	public void doflag () {
		flag=true;
	}

	void OnDisable () {
		flag2=false;
		flag=false;
		GetComponent<SpriteRenderer>().sprite=sprite2;
	}
	 

	public void do1 () {		
		aus2.Play();
		Invoke("do2",0.4f);
	}

	public void do2 () {		
		worldScr.instance.die();
	}
	 
	void Update () {		
		if(flag)
		{
				if(LocScr.sound!=0)
				{
					if(Mathf.Abs(rb.velocity.x)>0.1f)
						{					
							if(rb.velocity.y<=1&&flag)
							{
								// Clearing flag here means sound triggers only once per enable.
								flag=false;
								aus.Play();
								Invoke("do1",0.7f);
								GetComponent<SpriteRenderer>().sprite=sprite;
							}
					}
				}
		}
	}

	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.name=="hero"&&!flag2)
		{
				flag2=true;
				do1();
				GetComponent<SpriteRenderer>().sprite=sprite;
		}
	}
}
