/*
 * Moves the object by speed each physics step and wraps it to maxY once its local y falls below
 * minY.
 */
using UnityEngine;

public class w14shape : MonoBehaviour {
	public float minY;
	public float maxY;
	public float speed=-0.05f;
	Transform tr;
	Vector3 vec;
	void Awake () {
		tr=transform;
		vec=tr.localPosition;
	}
	void FixedUpdate () {
		vec.y+=speed;
		if(tr.localPosition.y<minY){
			vec.y=maxY;
		}
		tr.localPosition=vec;
	}
}
