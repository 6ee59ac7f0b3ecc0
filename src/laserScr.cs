/*
 * Laser that blinks on a timer. It starts hidden and without collision when enable is false, and
 * then every delay seconds change flips enable together with the sprite and collider and schedules
 * itself again.
 */
using UnityEngine;

public class laserScr : MonoBehaviour {

    SpriteRenderer sr;

    BoxCollider2D bc;

    public bool enable = true;

    public float delay = 0.5f;
    // Use this for initialization
    void Awake () {
        sr = GetComponent<SpriteRenderer>();
        bc = GetComponent<BoxCollider2D>();
        if(enable==false)
        {
            sr.enabled = false;
            bc.enabled = false;
        }
        // A delay of 0 never starts the cycle, so the laser keeps its starting state.
        if(delay!=0)
            Invoke("change", delay);
	}
	
    public void change()
    {
        enable = !enable;
        sr.enabled = enable;
        bc.enabled = enable;
        Invoke("change", delay);
    }

// Update is called once per frame
void Update () {
		
	}
}
