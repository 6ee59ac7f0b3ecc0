/*
 * Pages the level-select grid sideways by swipe or arrow buttons, while a background image follows
 * at a third of the speed. Page index st runs from 0 down to -4, and page st rests at x = st *
 * 1920. While block is set, Update ignores input and animates toward that rest position in the
 * direction chosen by got (1 slides left, 2 slides right, 0 snaps back). Once the rest position is
 * reached, dragging moves the grid with the pointer, and the release decides whether the page
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelSlide : MonoBehaviour
{
    private float xx;
    private Vector3 mv;
    /// <summary>
    /// w2 is half of the page width w4; speed is in units per second.
    /// </summary>
    private float w2 = 960f;
    private float w4 = 1920f;
    private float speed = 3000f;
    private float dx = 100f;
    private Vector3 vec;
    private Vector3 ivec;
    private Transform rt;
    private Transform rt2;
    private bool block = false;
    private bool flag = false;
    private float st = 0;
    private int got;
    public GameObject bleft;
    public GameObject bright;
    public GameObject image;

    void Start()
    {
        rt = GetComponent<RectTransform>();
        rt2 = image.GetComponent<RectTransform>();
        vec = transform.localPosition;
        vec.x = 0;
        ivec = rt2.localPosition;
    }

    void Update()
    {
        // The left arrow is hidden on the first page (st 0) and the right arrow on the last (st
        // -4); between them both are shown.
        if (st == 0)
        {
            if (bleft.activeSelf)
            {
                bleft.SetActive(false);
            }
        }
        else
        {
            if (st == -4)
            {
                if (bright.activeSelf)
                {
                    bright.SetActive(false);
                }
            }
            else
            {
                if (!bright.activeSelf)
                {
                    bright.SetActive(true);
                }
                if (!bleft.activeSelf)
                {
                    bleft.SetActive(true);
                }
            }
        }

        if (block == true)
        {
            // Moves toward the current page's rest x at speed, from whichever side the drag left
            // the grid.
            if (got == 0)
            {
                if (vec.x < st * w4)
                {
                    flag = true;
                    vec.x += speed * Time.deltaTime;
                }
                else
                {
                    flag = false;
                    vec.x -= speed * Time.deltaTime;
                }

                if (flag == true)
                {
                    if (vec.x > st * w4)
                    {
                        vec.x = st * w4;
                        block = false;
                    }
                    else
                    {
                        if (vec.x >= st * w4)
                        {
                            vec.x = st * w4;
                            block = false;
                        }
                    }
                }
                rt.localPosition = vec;
                ivec = vec;
                // Background x = grid x / 3 - 960. Example: page -2 rests at -3840, so the
                // background sits at -2240.
                ivec.x = ivec.x / 3 - w2;
                rt2.localPosition = ivec;
            }

            if (got == 1)
            {
                // Slides left until it passes st * 1920, then clamps there and unblocks input; at
                // 3000 per second one 1920-wide page takes about 0.64 s.
                vec.x -= speed * Time.deltaTime;
                ivec.x -= speed * Time.deltaTime / 2;
                if (vec.x < st * w4)
                {
                    vec.x = st * w4;
                    block = false;
                }
                rt.localPosition = vec;
                ivec = vec;
                ivec.x = ivec.x / 3 - w2;
                rt2.localPosition = ivec;
            }
            if (got == 2)
            {
                vec.x += speed * Time.deltaTime;
                ivec.x += speed * Time.deltaTime / 2;
                if (vec.x > st * w4)
                {
                    vec.x = st * w4;
                    block = false;
                }
                rt.localPosition = vec;
                ivec = vec;
                ivec.x = ivec.x / 3 - w2;
                rt2.localPosition = ivec;
            }
        }

        if (block == true)
        {
            return;
        }

        mv = Input.mousePosition;
        if (Input.GetMouseButtonDown(0))
        {
            xx = mv.x;
        }
        if (Input.GetMouseButton(0))
        {
            // Movement under 40 counts as a tap, so buttons on the page can still be pressed.
            if (Mathf.Abs(xx - mv.x) < 40)
            {
                return;
            }
            // The grid follows the pointer's offset from the rest position. Example: on page -1
            // (rest -1920), dragging 200 left gives -2120.
            vec.x = st * w2 * 2 - (xx - mv.x);

            // The first page cannot be pulled right and the last page cannot be pulled left.
            if (st == 0 && vec.x > 0)
            {
                return;
            }
            if (st == -4 && xx > mv.x)
            {
                return;
            }

            rt.localPosition = vec;
            ivec = vec;
            ivec.x = ivec.x / 3 - w2;
            rt2.localPosition = ivec;
        }
        if (Input.GetMouseButtonUp(0))
        {
            // On release, more than 300 leftward moves to the next page and more than 300
            // rightward to the previous one; shorter drags snap back.
            if (xx - mv.x > 300)
            {
                if (st == -4)
                {
                    return;
                }
                got = 1;
                st -= 1;
            }
            else
            {
                if (xx - mv.x < -300)
                {
                    if (st == 0)
                    {
                        return;
                    }
                    got = 2;
                    st += 1;
                }
                else
                {
                    if (st == 0 && xx < mv.x)
                    {
                        return;
                    }
                    if (st == -4 && xx > mv.x)
                    {
                        return;
                    }
                    if (Mathf.Abs(xx - mv.x) < 40)
                    {
                        return;
                    }
                    got = 0;
                    vec = rt.localPosition;
                    ivec = vec;
                    ivec.x = ivec.x / 3 - w2;
                    rt2.localPosition = ivec;
                }
            }

            block = true;

        }

    }

    /// <summary>
    /// clkLeft shows the previous page and clkRight the next; neither checks bounds, relying on
    /// Update to hide the arrow at each end.
    /// </summary>
    public void clkLeft()
    {
        block = true;
        got = 2;
        st += 1;
    }
    public void clkRight()
    {
        block = true;
        got = 1;
        st -= 1;
    }
}
