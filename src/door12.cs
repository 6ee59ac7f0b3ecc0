/*
 * Draggable portal that follows the pointer's world position, clamped to minX..maxX and
 * minY..maxY, while keeping its starting z. Every frame, secPortal is moved onto it, and doit is
 * shown only while it touches the hero.
 */
using UnityEngine;

public class door12 : MonoBehaviour {

	public GameObject doit;
	bool isShow;
	public Collider2D player;

	BoxCollider2D bdc;
	public Transform secPortal;
	float zz;
	Vector3 vec;
	public float minX, minY, maxX, maxY;


	// Use this for initialization
	void Awake () {
		if (player == null)
			player = GameObject.Find ("hero").GetComponent<BoxCollider2D> ();
		bdc = GetComponent<BoxCollider2D> ();
		zz = transform.position.z;
	}

	void OnMouseDrag() {
		vec = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		// ScreenToWorldPoint gives a z based on the camera, so restoring zz keeps the portal at
		// its own depth.
		vec.z = zz;
		if (vec.x < minX) {
			vec.x = minX;
		}else if (vec.x > maxX) {
			vec.x = maxX;
		}

		if(vec.y<minY) {
			vec.y = minY;
		} else if(vec.y > maxY) {
			vec.y = maxY;
		}
		transform.position = vec;
	}

	// Update is called once per frame
	void Update () {
        if (bdc.IsTouching (player)) {
			if (!isShow) {
				isShow = true;
				doit.SetActive (true);
			}
		} else {
			if (isShow) {
				doit.SetActive (false);
				isShow = false;
			}
		}
		secPortal.position = transform.position;
	}
}
