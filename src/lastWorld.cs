/*
 * Ends the final stage once the hero stays in this trigger, with isFinish keeping it from running
 * twice. finish calls worldScr's upRight, sets isBlock on its ps, stops anim2 and hides g1 to g3.
 * Timers then play girlStop at 0.5 s, start the run at 2 s and load scene 82 at 5 s. From 2 s on,
 * both bodies move right and the black sprite fades in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lastWorld : MonoBehaviour {
	bool isFinish;
	public Animator anim;
	public Animator anim2;
	public Rigidbody2D rbg;
	public Rigidbody2D rbb;
	public SpriteRenderer sr;
	float alp;
	Color clr=new Color(0,0,0,0);
	public GameObject g1;
	public GameObject g2;
	public GameObject g3;
	public AudioSource aus1;
	bool fl;
	void Awake () {
		if(musicScr.instance!=null){
			musicScr.instance.Play(aus1);
		}
	}
	void OnTriggerStay2D (Collider2D other) {
		if(!isFinish){
			if(other.name=="hero"){
				isFinish=true;
				finish();
			}
		}
	}

	public void do1(){
		anim.Play("girlStop");
	}
	public void do3(){
		SceneManager.LoadScene(82);
	}
	public void do2(){
		anim.Play("girlRun");
		anim2.SetFloat("speed",7f);
		fl=true;
	}
	void finish(){
		worldScr.instance.upRight();
		worldScr.instance.ps.isBlock=true;
		anim2.SetFloat("speed",0f);
		Invoke("do1",0.5f);
		Invoke("do2",2f);
		Invoke("do3",5f);
		g1.SetActive(false);
		g2.SetActive(false);
		g3.SetActive(false);
	}
	void FixedUpdate () {
		if(fl){
			// Alpha rises by 0.007 each physics step, so the sprite is fully opaque about 143
			// steps after do2 sets fl.
			alp+=0.007f;
			if(alp>1f){
				alp=1f;
			}
			clr.a=alp;
			sr.color=clr;
		}
	}
	void Update () {
		if(fl){
			rbg.velocity=new Vector2(3f,0f);
			rbb.velocity=new Vector2(3f,0f);
		}
	}
}
