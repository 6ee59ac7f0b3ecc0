/*
 * Swings the first child around y as the player passes. Entering the trigger plays an optional
 * sound and records the player's side, Update then turns the child with the player's x, and after
 * exit it swings to a fixed angle, returns to zero and stops in state 4.
 */
using UnityEngine;

public class DoorHlopScr : MonoBehaviour
{
    Transform tr;
    float sx;
    float dx = 0.2f;
    float ang;
    Vector3 angle = Vector3.zero;
    int state;
    bool isLeft;
    public AudioSource aus;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if ((state != 1) && (collision.tag == "Player"))
        {
            if ((aus != null)&&(LocScr.sound == 1))
            {
                aus.Play();
            }
            state = 1;
            // The side is judged against sx, the child's x at Awake, and dx's sign follows the
            // side.
            if (worldScr.instance.ps.getPos().x < sx)
            {
                dx = 0.2f;
                isLeft = true;
            }
            else
            {
                dx = -0.2f;
                isLeft = false;
            }
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            state = 2;
        }
    }

    void Awake()
    {
        tr = transform.GetChild(0);
        sx = tr.position.x;
    }
    void Start()
    {
        
    }

    void Update()
    {
        if (state == 1)
        {
            if (isLeft)
            {
                // Nothing turns until the player's x plus dx has crossed sx from the recorded
                // side.
                if (worldScr.instance.ps.getPos().x + dx < sx)
                {
                    return;
                }
            }
            else
            {
                if (worldScr.instance.ps.getPos().x + dx > sx)
                {
                    return;
                }
            }
            ang = worldScr.instance.ps.getPos().x + dx - sx;
            // Converts distance past the crossing to degrees: 0.1 units becomes 20 degrees.
            ang *= 200f;
            angle.y = ang;
            tr.eulerAngles = angle;
        }
        if (state == 2)
        {
            // The target is -20 degrees for a player from the left and 20 from the right.
            // MoveTowards lands exactly on it, so the equality test ends the state.
            float pn = -(dx*100f);
            angle.y = Mathf.MoveTowards(angle.y, pn, 6f);
            tr.eulerAngles = angle;
            if (angle.y == pn)
            {
                state = 3;
            }
        }
        if (state == 3)
        {
            angle.y = Mathf.MoveTowards(angle.y, 0f, 4f);
            tr.eulerAngles = angle;
            if (angle.y == 0f)
            {
                state = 4;
            }
        }
    }
}
