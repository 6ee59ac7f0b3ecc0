/*
 * Pinch gesture drives an orthographic zoom. Each frame with two touches, the finger distance is
 * compared with the previous frame's. Pinching inward enlarges the camera size and spreading the
 * fingers shrinks it. As the visible half-width crosses three bands, the sprites in atoms, then
 * dnk, then klet fade in or out. Once the size reaches needSize, zooming locks and l, r and u are
 * shown.
 */
using UnityEngine;

public class w43scr : MonoBehaviour
{
    public GameObject l, r, u;
    Vector3 vec1,vec2;    
    public GameObject atm, go2, go3;
    public SpriteRenderer[] atoms;
    public SpriteRenderer dnk, klet;
    float dist1, dist2;
    float needSize;
    float size;
    /// <summary>
    /// While true, pinches change the zoom. It turns false only when size reaches needSize, and
    /// after that the zoom no longer changes.
    /// </summary>
    bool flag = true;
    float alp=1;
    Color clr = Color.white;
    float speed = 0.001f;
    void Awake()
    {
        l.SetActive(false);
        r.SetActive(false);
        u.SetActive(false);
        dist1 = 0;
        dist2 = 0;
        // This is the camera size whose half-width equals 16 world units. On a 1920x1080 screen,
        // 16 / 1920 * 1080 gives 9.
        needSize = 16.0f/Screen.width *Screen.height;
    }
    // Start is called before the first frame update
    void Start()
    {
      size = Camera.main.orthographicSize;
    }
    void Update()
    {
        // Returning here also skips the dist2 update below, so the next pinch is compared with the
        // distance from the last two-finger frame.
        if (Input.touchCount < 2)
        {
            return;
        }
        vec1 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
        vec2 = Camera.main.ScreenToWorldPoint(Input.GetTouch(1).position);
        dist1 = Mathf.Sqrt((vec1.x - vec2.x) * (vec1.x - vec2.x) + (vec1.y - vec2.y) * (vec1.y - vec2.y));
        if (flag)
        {
            // The fingers moved closer, so the camera size grows and the view zooms out.
            if (dist1 < dist2)
            {
                size += speed;
                if (size >= needSize)
                {
                    size = needSize;
                    flag = false;
                    l.SetActive(true);
                    r.SetActive(true);
                    u.SetActive(true);
                }
                // orthographicSize is the half-height, so multiplying by the aspect ratio gives
                // the half-width.
                float halfWidth = size * Screen.width / Screen.height;
                if (halfWidth > 0.2f && halfWidth < 0.45f) {
                    // Alpha falls linearly from 1 to 0 across the band. For example, a halfWidth
                    // of 0.325 gives 1 - 0.125 / 0.25 = 0.5.
                    alp = 1 - (halfWidth-0.2f)/(0.25f);
                    clr.a = alp;
                    for (int i = 0; i < atoms.Length; i++)
                    {
                        atoms[i].color = clr;
                    }
                }
                if (halfWidth > 1f && halfWidth < 2.4f)
                {
                    alp = 1-(halfWidth -1f)/(1.4f);
                    clr.a = alp;
                    dnk.color = clr;
                }
                if (halfWidth > 5f && halfWidth < 9f)
                {
                    alp = 1-(halfWidth - 5f) / (4f);
                    clr.a = alp;
                    klet.color = clr;
                }
                Camera.main.orthographicSize = size;
            }
            else if (dist1 > dist2)
            {
                size -= speed;
                if (size >= needSize)
                {
                    size = needSize;
                    flag = false;
                    l.SetActive(true);
                    r.SetActive(true);
                    u.SetActive(true);
                }
                // Clamps the zoom-in so the half-width never drops below 0.1 world units.
                if (size < 0.1f / Screen.width * Screen.height)
                {
                    size = 0.1f / Screen.width * Screen.height;
                }
                float halfWidth = size * Screen.width / Screen.height;
                if (halfWidth > 0.2f && halfWidth < 0.45f)
                {
                    alp = 1 - (halfWidth - 0.2f) / (0.25f);
                    clr.a = alp;
                    for (int i = 0; i < atoms.Length; i++)
                    {
                        atoms[i].color = clr;
                    }
                }
                if (halfWidth > 1f && halfWidth < 2.4f)
                {
                    alp = 1 - (halfWidth - 1f) / (1.4f);
                    clr.a = alp;
                    dnk.color = clr;
                }
                if (halfWidth > 5f && halfWidth < 9f)
                {
                    alp = 1 - (halfWidth - 5f) / (4f);
                    clr.a = alp;
                    klet.color = clr;
                }
                Camera.main.orthographicSize = size;
            }
            // Each step is a fixed fraction of the current size, so zooming feels equally fast at
            // every scale. At size 9 the step is 0.15.
            speed = size / 60;
        }
        // On the first two-finger frame dist2 is still 0, so that frame falls into the spreading
        // branch.
        dist2 = dist1;
    }
}
