/*
 * Moves the object along local x by minus speed every physics step and wraps it: below min it
 * jumps to max, or, with reverse, above max it jumps to min.
 */
using UnityEngine;

public class moveAnim : MonoBehaviour {

    public float speed;
    public float min;
    public float max;

    Transform tr;
    Vector3 vec;

    public bool reverse;

    void Awake()
    {
        tr = transform;
        vec = tr.localPosition;
    }

    void FixedUpdate()
    {
        vec.x -= speed;
        if(reverse)
        {
            if(vec.x>max)
            {
                vec.x = min;
            }
        }
        else
        if(vec.x<min)
        {
            vec.x = max;
        }
        tr.localPosition = vec;
    }
}
