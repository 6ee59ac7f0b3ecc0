/*
 * Holds a rolling object frozen until worldScr.instance.ps.isKey() returns true, then launches it
 * leftward once. While it moves, its horizontal speed is kept at spd and its rotation is spun to
 * look like rolling. Touching the hero object kills the player, and touching the corpse object
 * hides that object. When it settles past x 10.2 and below y -3.9, it snaps into a fixed resting
 * spot and freezes. refresh restores the start position.
 */
using UnityEngine;

public class w47scr : refresher
{
    public GameObject overlap;
    public AudioSource aus;
    Vector3 vec;
    Rigidbody2D rb;
    /// <summary>
    /// After the object stops, block becomes true again, while flag2 stays false until refresh.
    /// Without flag2, a held key would relaunch the object.
    /// </summary>
    bool block = true, flag2=true;
    float speed = 4f,spd=10f, ang;
    Transform tr;
    void Awake()
    {
        vec = transform.position;
        rb = GetComponent<Rigidbody2D>();
        tr = transform;
        rb.constraints = RigidbodyConstraints2D.FreezeAll;
    }
    void Update()
    {
        if((flag2)&&(block)&&(worldScr.instance.ps.isKey()))
        {
            block = false;
            // Plays the sound only when LocScr.sound is 1.
            if (LocScr.sound == 1) { aus.Play(); }
            rb.velocity = new Vector2(-spd, 0);
            rb.constraints = RigidbodyConstraints2D.None;
            overlap.SetActive(true);
            flag2 = false;
        }
        
    }
    void FixedUpdate()
    {
        if(!block)
        {
            if (tr.position.x > 10.2f)
            {
                if (tr.position.y < -3.9f)
                {
                    block = true;
                    tr.position = new Vector3(10.4f, -4.06f, 0);
                    rb.velocity = new Vector2(0, 0);
                    rb.constraints = RigidbodyConstraints2D.FreezeAll;
                }
            }
        }
        
        if(block)
        {
            rb.velocity = new Vector2(0, 0);
            return;
        }
        // Any real horizontal motion is forced to a constant speed of 10 in that direction, and
        // the rotation turns 4 degrees per physics step. Speeds within 0.1 of zero leave both
        // unchanged.
        if (rb.velocity.x < -0.1f)
        {
            rb.velocity = new Vector2(-spd, rb.velocity.y);
            ang += speed;
        }
        if(rb.velocity.x > 0.1f)
        {
            rb.velocity = new Vector2(spd, rb.velocity.y);
            ang -= speed;
        }
        tr.rotation = Quaternion.Euler(new Vector3(0f, 0f, ang));
    }
    void OnCollisionEnter2D(Collision2D coll) { 
        // Collisions only count while the object is rolling.
        if (coll.gameObject.name == "hero" && !block)
        {
            worldScr.instance.die();
        }
        if (coll.gameObject.name == "corpse" && !block) {
            coll.gameObject.SetActive(false);
        }
    }
    public override void refresh()
    {
        flag2 = true;
        rb.velocity = new Vector2(0, 0);
        transform.position = vec;
        block = true;
        overlap.SetActive(false);
        rb.constraints = RigidbodyConstraints2D.FreezeAll;
    }
}
