/*
 * While the button is held, pushes the player away from the pointer at a speed of maxDist minus
 * the distance. Nearer clicks push harder, and clicks beyond maxDist give zero speed.
 */
using UnityEngine;

public class w32scr : MonoBehaviour {
	public GameObject player;
	Rigidbody2D rb;
	Transform tr;
	Vector3 vec;
	public float maxSpeed=10;
	public float maxDist=100;
	Vector2 vec2=new Vector2(0,0);
	void Start () {
		tr=player.transform;
		rb=player.GetComponent<Rigidbody2D>();
	}
	void Update () {
		if(Input.GetMouseButton(0)){
			vec=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			float dx=tr.position.x-vec.x;
			float dy=tr.position.y-vec.y;
			float dist=Mathf.Sqrt((dx*dx)+(dy*dy));
			if(dist>maxDist){
				dist=maxDist;
			}
			dist=maxDist-dist;
			// Atan2(dx, dy) measures the angle from the y axis, so Sin gives the x part and Cos
			// gives the y part of the unit direction.
			float angle=Mathf.Atan2(dx,dy);
			vec2.y=dist*Mathf.Cos(angle);
			vec2.x=dist*Mathf.Sin(angle);
			rb.velocity=vec2;
		}
	}
}
