/*
 * Steers this object's Rigidbody2D by tilting the phone: every frame the accelerometer's x and y
 * are scaled by g and used as its velocity.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class w16scr : MonoBehaviour
{
    private Rigidbody2D rb;

    private Vector3 vec;
    private Vector2 pow = new Vector2(0, 0);
    private float g = 20;
    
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

        // Velocity is replaced every frame; for example, a tilt of 0.5 on x gives 10 units per
        // second.
        rb.velocity = pow;
    }
}
