using UnityEngine;

public class w39scr : MonoBehaviour {
	public Transform pos;
	public TextMesh tm;
	void Start () {
	
	}
	/// <summary>
	/// Tilt above 0.5 makes the scale upright and tilt below -0.5 turns it upside down. Each of
	/// these flips also mirrors pos's y about zero. The scale check stops the same tilt from
	/// flipping again.
	/// </summary>
	void Update () {
		if(Input.acceleration.y>0.5f){
			if(transform.localScale.y<0){
				transform.localScale=new Vector3(1f,1,1);
				pos.position=new Vector3(pos.position.x,pos.position.y*-1,pos.position.z);
			}
		}
		if(Input.acceleration.y<-0.5f){
			if(transform.localScale.y>0){
				transform.localScale=new Vector3(1f,-1,1);
				pos.position=new Vector3(pos.position.x,pos.position.y*-1,pos.position.z);
			}
		}
	
	}
}
