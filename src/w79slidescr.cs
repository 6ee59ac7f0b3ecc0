/*
 * Vertical slider: vec.y is the target height. Update drives the body at spd toward it and stops
 * within 0.8. Dragging moves the target by the pointer's travel, clamped to minMaxY; for example,
 * from 2 with +1.5 of travel, the target becomes 3.5.
 */
using UnityEngine;

public class w79slidescr : MonoBehaviour
{
	float spd = 13f;
	Vector3 vec=Vector3.zero;
	public Vector2 minMaxY;
	Transform tr;
	float sy,vy;

	Rigidbody2D rb;

	void Awake () {
		rb=GetComponent<Rigidbody2D>();
		tr=transform;
		vec=tr.position;
	}

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if(tr.position.y<vec.y-0.8f)
		{
			rb.velocity=Vector2.up*spd;
		}else if(tr.position.y>vec.y+0.8f)
		{
			rb.velocity=Vector2.down*spd;
		}else
		{
			rb.velocity=Vector2.zero;
		}
	}

	public void OnMouseDown () {
		sy = Camera.main.ScreenToWorldPoint (Input.mousePosition).y;
		vy = tr.position.y;
	}

	void OnMouseDrag () {
		vec.y = vy + Camera.main.ScreenToWorldPoint (Input.mousePosition).y - sy;
		vec.y=Mathf.Clamp(vec.y,minMaxY.x,minMaxY.y);
	
	}
	/// <summary>
	/// Release sets the target to the current height, so the body stops where it is.
	/// </summary>
	public void OnMouseUp () {
        vec.y=tr.position.y;
    }

}
