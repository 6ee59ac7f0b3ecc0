/*
 * Pages go horizontally in 32-unit steps, with pos as the page index and the resting x at -pos *
 * 32. Dragging left by more than 5 units makes the strip follow the pointer. On release, pos
 * advances and block animates the strip to its new page. On page 3 a right drag is also allowed:
 * it sets win, steps back to page 2 and shows go3. Arriving at page 4 either calls
 * worldScr.instance.goNext() when win is set, or wraps back to pos -1.
 */
using UnityEngine;

public class w46scr : MonoBehaviour
{
    public GameObject go, go2, go3;
    Transform tr;
    float pos,newX;
    public TextMesh tm;
    /// <summary>
    /// flag marks a held button, and block marks a running slide animation. flag2 records whether
    /// this drag actually moved the strip. flag3 ensures the tm text is set only once.
    /// </summary>
    bool flag,block,flag2,win,flag3;
    Vector3 vec,dvec;
    /// <summary>
    /// Slide speed in world units per second.
    /// </summary>
    float speed = 56;
    // Start is called before the first frame update
    void Start()
    {
        tr = go.transform;
    }

    // Update is called once per frame
    void Update()
    {
       
        if (block)
        {
            // A slide to the right happens only after the winning right drag, which leaves pos at
            // 2.
            if (win == true && pos == 2)
            {
                newX = tr.position.x + speed * Time.deltaTime;
                if (newX > -pos * 32)
                {
                    newX = -pos * 32;
                    block = false;
                    flag2 = false;
                    go3.SetActive(true);
                }
            }
            else
            {
                newX = tr.position.x - speed * Time.deltaTime;
                if (newX < -pos * 32)
                {
                    newX = -pos * 32;
                    block = false;
                    flag2 = false;
                    if (pos == 3) { go2.SetActive(true); }
                    if (pos == 4)
                    {
                        if (win == true)
                        {
                            worldScr.instance.goNext();
                            return;
                        }
                        else
                        {
                            // Wraps the strip to x = 32, one page to the right of page 0, so the
                            // next left swipe brings page 0 into view.
                            pos = -1;
                            newX = -pos * 32;
                            go2.SetActive(false);
                        }
                       
                    }
                    if (!flag3)
                    {
                        flag3 = true;
                        // The text is set on the first completed leftward slide.
                        tm.text = LocScr.getText(148);
                    }
                }
            }
            tr.position = new Vector3(newX, 0, 0);
            return;
        }
        if(Input.GetMouseButtonDown(0))
        {
            flag = true;
            dvec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
        if(flag)
        {
            vec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (pos != 3)
            {
                if (dvec.x - 5 - vec.x > 0)
                {
                    // The 5-unit dead zone keeps small movements from dragging the strip. Beyond
                    // it, the offset follows the pointer exactly.
                    tr.position = new Vector3(-pos * 32 - (dvec.x - 5 - vec.x), 0, 0);
                    flag2 = true;
                }
            }
            else
            {
                if (dvec.x - 5 - vec.x > 0)
                {
                    tr.position = new Vector3(-pos * 32 - (dvec.x - 5 - vec.x), 0, 0);
                    flag2 = true;
                }
                if (dvec.x + 5 - vec.x < 0)
                {
                    tr.position = new Vector3(-pos * 32 - (dvec.x + 5 - vec.x), 0, 0);
                    flag2 = true;
                }
            }
        }
        if(Input.GetMouseButtonUp(0))
        {
            flag = false;
            // If the drag never passed the dead zone, flag2 stays false and no slide starts.
            block = flag2;
            if(dvec.x - 5 - vec.x > 0)
            {
                pos++;
            }
            if (pos == 3)
            {
                if (dvec.x + 5 - vec.x < 0)
                {
                    // A right drag on page 3 turns the increment into a move back to page 2 and
                    // arms the win path.
                    pos--;
                    win = true;
                }
            }
        }
        
    }
}
