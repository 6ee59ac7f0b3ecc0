/*
 * Keeps the object rotated every frame so that its up axis points at tr2.
 */
using UnityEngine;

public class boll1Scr : MonoBehaviour {
	Rigidbody2D rb;
	Transform tr;
	public Transform tr2;

	Vector3 vec;

	Vector2 pow = new Vector2(0, 0);
	float g=40;

	void Awake() {
            tr = transform;
    }

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update()
    {
            // Converts the Atan2 angle to degrees and subtracts 90 so that up faces tr2: a target
            // straight above gives 90 - 90 = 0.
            tr.rotation = Quaternion.Euler(new Vector3(0, 0, -90 + Mathf.Rad2Deg * Mathf.Atan2(tr2.position.y - tr.position.y, tr2.position.x - tr.position.x)));
    }
}
