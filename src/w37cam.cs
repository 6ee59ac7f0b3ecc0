/*
 * Sets orthographicSize to needWidth times height over width, so the visible width is twice
 * needWidth. The camera follows the target, with x held between -10 and 10.
 */
using UnityEngine;

public class w37cam : MonoBehaviour {
	Vector3 vec;
	public Transform target;
	public float needWidth=16;
	void Awake () {
		Camera.main.orthographicSize=(needWidth/Screen.width)*Screen.height;
		vec.z=-10;
	}
	void Update () {
		vec.x=target.position.x;
		vec.y=target.position.y;
		if(vec.x<-10){
			vec.x=-10;
		}
		if(vec.x>10){
			vec.x=10;
		}
		transform.position=vec;
	}
}
