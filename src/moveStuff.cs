/*
 * While the left button is held, the object follows the pointer's world position at z 0.
 */
using UnityEngine;

public class moveStuff : MonoBehaviour {
	Vector3 vec;
	void Awake () {
		vec=transform.position;
	}
	void OnMouseDrag () {
		vec=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		vec.z=0;
		if(Input.GetMouseButton(0)){
			transform.position=vec;
		}
	}
}
