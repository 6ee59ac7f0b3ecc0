/*
 * Fades the sprite from opaque to transparent by lowering its alpha by speed each physics step.
 * refresh makes it opaque again.
 */
using UnityEngine;

public class w41scr : refresher
{
    private SpriteRenderer sr;
    public float speed;
    private Color clr = Color.white;
    private float alp = 1;

    private void Awake()
    {
        sr = GetComponent<SpriteRenderer>();
    }

    private void FixedUpdate()
    {
        if (alp > 0f) alp -= speed;
        // Clamps the overshoot, e.g. 0.05 minus 0.1 would give -0.05.
        if (alp < 0f) alp = 0f;
        
        clr.a = alp;
        sr.color = clr;
    }

    public override void refresh()
    {
        alp = 1f;
    }
}
