/*
 * Keeps a PlayerScr character pacing: whenever its horizontal speed drops below 0.2, for example
 * against a wall, it turns and walks the other way.
 */
using UnityEngine;

public class w69scr : MonoBehaviour
{

	PlayerScr ps;
	Rigidbody2D rb;

    void Awake()
    {
        ps=GetComponent<PlayerScr>();
        rb=GetComponent<Rigidbody2D>();
    }

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if(Mathf.Abs(rb.velocity.x)<0.2f)
        {
            if(ps.getm_FacingRight())
            {
                ps.goLeft();
            }
            else
            {                
                ps.goRight();
            }
        }
	}
}
