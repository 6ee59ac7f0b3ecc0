/*
 * Sets LocScr.w35 from 0 to 1 on the first load. When it is 2, as set by w37doit, this swaps the
 * wind sprite, places the player and gives it the key.
 */
using UnityEngine;

public class w35scr : MonoBehaviour {
	public SpriteRenderer wind;
	public Sprite spr;
	public Transform player;
	void Awake () {
		if(LocScr.w35==0){
			LocScr.w35=1;
		}
		if(LocScr.w35==2){
			wind.sprite=spr;
			player.position=new Vector3(1.6f,-2.4f,0);
			player.GetComponent<PlayerScr>().getKey();
		}
	}
	void Update () {

	}
}
