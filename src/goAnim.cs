/*
 * Loops the SpriteRenderer through sprites, switching every fps+1 Update calls and wrapping after
 * the last.
 */
using UnityEngine;

public class goAnim : MonoBehaviour
{
    public Sprite[] sprites;

    private SpriteRenderer sr;

    private int cadr;

    public int fps = 8;

    private int i;

    void Awake()
    {
        sr = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        cadr++;
        // With fps 8, cadr climbs 1 to 9 before resetting, so the sprite changes every ninth
        // rendered frame.
        if (cadr > fps)
        {
            cadr = 0;
            i++;
            if (i >= sprites.Length)
            {
                i = 0;
            }
            sr.sprite = sprites[i];
        }
    }
}
