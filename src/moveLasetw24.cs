/*
 * While the door is open, moves the transform along x by speed each physics step. With sound on,
 * its sound plays only while x is between -16 and 17. refresh closes the door and puts the
 * transform back at its Awake position.
 */
using UnityEngine;

public class moveLasetw24 : refresher {
	Vector3 vec;
	Vector3 svec;
	public float speed;
	public doorScr dor;
	public Transform tr;
	bool flag;
	public AudioSource aus;
	void Awake () {
		svec=tr.position;
		vec=svec;
	}
	void Start () {
	}
	void FixedUpdate () {
		if(dor.isOpen){
			vec.x+=speed;
			tr.position=vec;
			if(LocScr.sound==1){
				if(vec.x<17&&vec.x>-16){
					if(!aus.isPlaying){
						aus.Play();
					}
				}else{
					if(aus.isPlaying){
						aus.Stop();
					}
				}
			}
		}
	}
	public override void refresh(){
		flag=false;
		dor.close();
		tr.position=svec;
		vec=svec;
		aus.Stop();
	}
}
