/*
 * Each frame, sets the body's velocity to the device tilt times spd; 2D velocity drops z.
 */
using UnityEngine;

public class w77scr : MonoBehaviour {

	Rigidbody2D rb;
	Vector3 vec;
	public float spd = 3.0f;

	void Awake () {
		rb = GetComponent <Rigidbody2D>();
	}

	void Update () {
		vec = Input.acceleration;
		vec *= spd;
		rb.velocity = vec;
	}
}
