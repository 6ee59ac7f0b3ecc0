/*
 * Drifts the object along local x at speed units per second. Moving right past grani.y it jumps to
 * grani.x, and moving left past grani.x it jumps to grani.y, so it loops across the range.
 */
using UnityEngine;

public class CloudsScr : MonoBehaviour
{
    public float speed;
    public Vector2 grani;
    Vector3 vec;
    Transform tr;

    void Awake()
    {
        tr = transform;
        vec = tr.localPosition;
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        vec.x += speed * Time.deltaTime;
        if ((speed > 0f) && (vec.x > grani.y))
        {
            vec.x = grani.x;
        }
        if ((speed < 0f) && (vec.x < grani.x))
        {
            vec.x = grani.y;
        }
        tr.localPosition = vec;
    }
}
