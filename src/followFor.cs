/*
 * Keeps the object at target's x and y plus the offset vec, on enable and every frame, while
 * holding the z it had at Awake.
 */
using UnityEngine;

public class followFor : MonoBehaviour {
    public Vector2 vec;
	public Transform target;
	Vector3 vec3;
    // Use this for initialization
    void Awake () {
		vec3 = transform.position;
	}
	
	void OnEnable() {
		vec3.x = target.position.x + vec.x;
		vec3.y = target.position.y + vec.y;
		transform.position = vec3;
	}

	// Update is called once per frame
	void Update () {
        vec3.x = target.position.x + vec.x;
		vec3.y = target.position.y + vec.y;
		transform.position = vec3;
	}
}
