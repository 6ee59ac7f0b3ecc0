/*
 * A platform that starts sinking once the hero object touches it, through either a collision or a
 * trigger. It then drops 0.04 units every physics step. refresh puts it back at its starting
 * position and stops the fall.
 */
using UnityEngine;

public class w48block : MonoBehaviour
{
    Transform tr;
    bool block;
    /// <summary>
    /// svec is the starting position. vec is the position being lowered, kept separately so each
    /// step subtracts from the last value set.
    /// </summary>
    Vector3 vec,svec;
    float speed = 0.04f;
    void Awake()
    {
        tr = transform;
        svec = transform.position;
        vec = transform.position;
    }
    void Update()
    { 
    }
    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.name == "hero" && !block)
        {
            block = true;
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "hero" && !block)
        {
            block = true;
        }
    }
    void FixedUpdate() {
        if (block) {
            vec.y -= speed;
            tr.position = vec;
        }
    }
    public void refresh()
    {
        block = false;
        tr.position = svec;
        // Both are reset, because otherwise the next fall would continue from the old lowered
        // position.
        vec = svec;
    }
}
