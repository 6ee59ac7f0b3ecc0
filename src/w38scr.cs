/*
 * Moves this Rigidbody2D by phone tilt, using the accelerometer's x and y times g as its velocity
 * each frame. isRevert flips both axes so the object moves against the tilt.
 */
using UnityEngine;

public class w38scr : MonoBehaviour
{
    private Rigidbody2D rb;
    private Vector3 vec;
    private Vector2 pow = new Vector2(0, 0);
    private float g = 20;
    public bool isRevert;
    
    private void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        vec = Input.acceleration;
        
        pow.y = g * vec.y;
        pow.x = g * vec.x;

        // For example, a tilt of 0.5 on x gives velocity 10 on x, or -10 when reversed.
        if (isRevert)
        {
            pow.y *= -1;
            pow.x *= -1;
        }

        rb.velocity = pow;
    }
}
