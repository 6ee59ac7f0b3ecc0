/*
 * Animates a UI button by stepping through its sprite frames, and optionally a child image's text
 * frames, once every fps + 1 rendered frames; Up and Down give press feedback by scaling the
 * button and tinting the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonAnim : MonoBehaviour
{
    public Sprite[] sprites;
    public Sprite[] text;
    public int fps = 8;
    private RectTransform rt;
    private bool isText = true;
    /// <summary>
    /// Counts rendered frames, not time. Example: fps 8 at 60 frames per second changes the frame
    /// every 9 frames, about 6.7 times a second.
    /// </summary>
    private int cadr = 0;
    /// <summary>
    /// i and j wrap independently, so the sprites and text arrays can differ in length.
    /// </summary>
    private int i = 0;
    private int j = 0;
    private Image image;
    private Image image2;
    private Button btn;

    void Start()
    {
        image = GetComponent<Image>();
        btn = GetComponent<Button>();
        rt = GetComponent<RectTransform>();
        if (transform.childCount != 0)
        {
            image2 = transform.GetChild(0).GetComponent<Image>();
        }
        else
        {
            // Without a child there is no text overlay, and Up/Down only scale the button.
            isText = false;
        }
    }

    void Update()
    {
        cadr++;
        if (cadr > fps)
        {
            cadr = 0;
            i++;
            j++;
            if (i >= sprites.Length)
            {
                i = 0;
            }
            image.sprite = sprites[i];
            if (isText)
            {
                if (j >= text.Length)
                {
                    j = 0;
                }
                image2.sprite = text[j];
            }
        }
    }

    public void Up()
    {
        rt.localScale = new Vector3(1f, 1f, 1f);
        if (isText)
        {
            image2.color = btn.colors.normalColor;
        }
    }

    public void Down()
    {
        rt.localScale = new Vector3(1.1f, 1.1f, 1f);
        if (isText)
        {
            image2.color = btn.colors.pressedColor;
        }
    }
}
