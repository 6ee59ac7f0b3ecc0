/*
 * Sets the body spinning at 12 degrees per second when the scene starts.
 */
using UnityEngine;

public class w31scr : MonoBehaviour {
	void Start () {
		GetComponent<Rigidbody2D>().angularVelocity=12;
	}
	void Update () {

	}
}
