/*
 * When an object named corpse touches this trigger, the portal script is enabled. The sprite and
 * the start color of four particle systems then fade by speed each physics step. refresh gives
 * them full alpha again, disables the portal and hides dt.
 */
using UnityEngine;

public class w28scr : refresher {
	public portalScr ps;
	public GameObject dt;
	public float speed=0.05f;
	bool flag=true;
	Color clr=Color.white;
	Color clr2;
	SpriteRenderer sr;
	public ParticleSystem pas1;
	public ParticleSystem pas2;
	public ParticleSystem pas3;
	public ParticleSystem pas4;
	void Awake () {
		sr=GetComponent<SpriteRenderer>();
		// Keeps the particle color so that the fade changes only its alpha.
		clr2=pas1.startColor;
	}
	void FixedUpdate () {
		if(!flag){
			if(clr.a>0){
				clr.a-=speed;
				clr2.a-=speed;
				sr.color=clr;
				pas1.startColor=clr2;
				pas2.startColor=clr2;
				pas3.startColor=clr2;
				pas4.startColor=clr2;
			}
		}
	}
	void OnTriggerStay2D(Collider2D other){
		if(other.name=="corpse"){
			if(flag){
				flag=false;
				ps.enabled=true;
			}
		}
	}
	public override void refresh(){
		flag=true;
		ps.enabled=false;
		clr.a=1f;
		dt.SetActive(false);
		clr2.a=1f;
		pas1.startColor=clr2;
		pas2.startColor=clr2;
		pas3.startColor=clr2;
		pas4.startColor=clr2;
		sr.color=clr;
	}
}
