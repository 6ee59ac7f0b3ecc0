/*
 * Moves hero2 in one of two modes chosen by is51. When is51 is set, goLeft, goRight and goStop
 * pick a turning direction that FixedUpdate applies each physics step to hero2's Z rotation, and
 * goJump launches the body along that angle. Otherwise goLeft and goRight set a horizontal
 * velocity and mirror the key object, and goJump starts a grow-then-shrink scale animation that
 * FixedUpdate plays. Awake caches the components and starting values that the other methods later
 * change in place, so it must run before any input method.
 */
using UnityEngine;


public class world8 : MonoBehaviour
{
    public GameObject hero;
    public GameObject hero2;
    public GameObject key;
	Rigidbody2D rb;
    /// <summary>
    /// Jump phase: 0 idle, 1 growing, 2 shrinking.
    /// </summary>
    int isJ;
    Transform pt;

    Vector3 vect;
    Vector3 veck;
    Vector3 vec;
    public bool is51;
    /// <summary>
    /// Turning direction: 0 holds, 1 increases ang (goLeft), 2 decreases it (goRight).
    /// </summary>
    int ist = 0;
    float ang;
    private float sped = 2f;
    /// <summary>
    /// Scale change per physics step, so growing from 1 to 1.3 takes about 30 steps, and shrinking
    /// back takes about as many.
    /// </summary>
    private float tfj = 0.01f;

    void Awake()
    {
        // vect, veck and vec are working copies: the jump animation overwrites vect, and goLeft
        // and goRight flip veck and vec.
        pt = hero2.transform;
        rb = hero2.GetComponent<Rigidbody2D>();
        vect = pt.localScale;
        veck = key.transform.localScale;
        vec = key.transform.localPosition;
    }

    void OnEnable()
    {
    }
	
	void FixedUpdate () {
        if (is51)
        {
            if (ist==0)
            { }
            else if(ist == 1)
            {
                ang += sped;
            }
            else if(ist == 2)
            {
                ang -= sped;
            }
            // The rotation is written every step, even while ist is 0.
            pt.rotation = Quaternion.Euler(new Vector3(0, 0, ang));
        }
		else
        {
            if (isJ == 1)
            {
                vect.x += tfj;
                vect.y += tfj;
                // Clamping to exactly 1.3 keeps overshoot from carrying into the shrink phase.
                if (vect.y > 1.3f)
                {
                    vect.x = 1.3f;
                    vect.y = 1.3f;
                    isJ = 2;
                }
                pt.localScale = vect;
            }
            if (isJ == 2)
            {
                vect.x -= tfj;
                vect.y -= tfj;
                // At scale 1 the jump ends: the heroTop flag is cleared and the name set back from
                // "noh" before check runs.
                if (vect.y < 1)
                {
                    vect.x = 1;
                    vect.y = 1;
                    isJ = 0;
                    hero2.GetComponent<heroTop>().isJump = false;
                    hero2.name = "hero";
                    hero2.GetComponent<heroTop>().check();
                }
                pt.localScale = vect;
            }
            
          
        }
    }

    public void goLeft()
    {
        if (is51)
        {
            if (hero2.activeInHierarchy)
            {
                ist = 1;
            }
        }
        else
        {
            rb.velocity = new Vector2(-7, 0);
            hero2.GetComponent<SpriteRenderer>().flipX = true;
            // Flipping only when the sign is wrong keeps repeated goLeft calls from toggling the
            // key back; negating vec.x moves it to the opposite side.
            if (veck.x > 0)
            {
                veck.x *= -1f;
                vec.x *= -1f;
            }
            key.transform.localScale = veck;
            key.transform.localPosition = vec;
        }
    }

    public void goRight()
    {
        if (is51)
        {
            if (hero2.activeInHierarchy)
            {
                ist = 2;
            }
        }
        else
        {
            rb.velocity = new Vector2(7, 0);
            hero2.GetComponent<SpriteRenderer>().flipX = false;
            if (veck.x < 0)
            {
                veck.x *= -1f;
                vec.x *= -1f;
            }
            key.transform.localScale = veck;
            key.transform.localPosition = vec;
        }
    }

    public void goStop()
    {
        if (is51)
        {
            ist = 0;
        }
        else
        {
            rb.velocity = new Vector2(0, 0);
        }
       
    }

    public void goJump()
    {
        if (is51)
        {
            if (hero2.activeInHierarchy)
            {
                // Speed 10 along ang, e.g. ang 90 gives (0, 10) and ang 0 gives (10, 0).
                rb.velocity = new Vector2(Mathf.Cos(Mathf.Deg2Rad*ang) * 10, Mathf.Sin(Mathf.Deg2Rad * ang) * 10);
            }
        }
        else
        {
            // goJump does not check isJ, so a call during the shrink phase restarts growth from
            // the current scale.
            isJ = 1;
            hero2.name = "noh";
        }
		
	}
    /// <summary>
    /// Only zeroes velocity in is51 mode; otherwise it has no effect.
    /// </summary>
    public void stopJump()
    {
        if (is51)
        {
            if (hero2.activeInHierarchy)
            {
                rb.velocity = new Vector2(0,0);
            }
        }
        
    }
}
