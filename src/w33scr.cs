/*
 * Plays a four-frame sprite cycle as the player crosses x 0.5. Crossing right schedules u1, u2 and
 * u3 del seconds apart; crossing back schedules u2, u1 and u0. Each frame sets a sprite and sets
 * the key's y from vis. flag 1 blocks a new cycle until one ends, and flag 2 means the last frame
 * is reached. Each u3 counts a hit. Hits 3 to 5 change sr2's sprite, and the fifth makes the key
 * solid and falling and stops all further cycles.
 */
using UnityEngine;

public class w33scr : refresher {
	public Transform player;
	public Transform key;
	Rigidbody2D krb;
	SpriteRenderer sr;
	public SpriteRenderer sr2;
	public AudioSource aus;
	public Sprite[] sprs;
	public Sprite[] sprs2;
	public float[] vis;
	public float del=0.15f;
	int flag=0;
	int hit=0;
	int broke=0;
	Vector3 vec;
	void Awake () {
		sr=GetComponent<SpriteRenderer>();
		vec=key.localPosition;
		krb=key.gameObject.GetComponent<Rigidbody2D>();
	}
	void Update () {
		if(broke==0){
			if(flag==0){
				if(player.position.x>0.5f){
					flag=1;
					Invoke("u1",del);
					Invoke("u2",del*2f);
					Invoke("u3",del*3f);
				}
			}
			if(flag==2){
				if(player.position.x<0.5f){
					flag=1;
					Invoke("u2",del);
					Invoke("u1",del*2f);
					Invoke("u0",del*3f);
				}
			}
		}
	}
	public void u0(){
		flag=0;
		sr.sprite=sprs[0];
		vec.y=vis[0];
		key.position=vec;
	}
	public void u1(){
		sr.sprite=sprs[1];
		vec.y=vis[1];
		key.position=vec;
	}
	public void u2(){
		sr.sprite=sprs[2];
		vec.y=vis[2];
		key.position=vec;
	}
	public void u3(){
		if(LocScr.sound==1){
			aus.Play();
		}
		sr.sprite=sprs[3];
		vec.y=vis[3];
		key.position=vec;
		flag=2;
		hit++;
		if(hit==3){
			sr2.sprite=sprs2[1];
		}
		if(hit==4){
			sr2.sprite=sprs2[2];
		}
		if(hit==5){
			sr2.sprite=sprs2[3];
			broke=1;
			key.gameObject.GetComponent<BoxCollider2D>().isTrigger=false;
			krb.gravityScale=1;
		}
	}
	public override void refresh(){
		// Cancels frames still pending so that none lands after the reset.
		CancelInvoke();
		sr.sprite=sprs[0];
		sr2.sprite=sprs2[0];
		flag=0;
		vec.y=vis[0];
		key.position=vec;
		hit=0;
		broke=0;
		key.gameObject.GetComponent<BoxCollider2D>().isTrigger=true;
		krb.gravityScale=0;
	}
}
