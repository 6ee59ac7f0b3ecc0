/*
 * Each frame, holds the player's vertical velocity at or above maxSpeed. When the player's y drops
 * below -minY, it moves the player to y = minY with x unchanged.
 */
using UnityEngine;

public class w29scr : MonoBehaviour {
	public GameObject player;
	public float maxSpeed;
	public float minY;
	Rigidbody2D rb;
	Transform tr;
	Vector3 vect;
	Vector2 vec;
	void Awake () {
		tr=player.transform;
		rb=player.GetComponent<Rigidbody2D>();
		vect=tr.position;
	}
	void Update () {
		vec=rb.velocity;
		if(vec.y<maxSpeed){
			vec.y=maxSpeed;
		}
		rb.velocity=vec;
		if(tr.position.y<-minY){
			vect=tr.position;
			vect.y=minY;
			tr.position=vect;
		}
	}
}
