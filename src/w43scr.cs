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
    float shelf;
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
        needSize = 16.0f/Screen.width *Screen.height;
    }
    // Start is called before the first frame update
    void Start()
    {
      shelf = Camera.main.orthographicSize;
    }
    void Update()
    {
        if (Input.touchCount < 2)
        {
            return;
        }
        vec1 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
        vec2 = Camera.main.ScreenToWorldPoint(Input.GetTouch(1).position);
        dist1 = Mathf.Sqrt((vec1.x - vec2.x) * (vec1.x - vec2.x) + (vec1.y - vec2.y) * (vec1.y - vec2.y));
        if (flag)
        {
            if (dist1 < dist2)
            {
                shelf += speed;
                if (shelf >= needSize)
                {
                    shelf = needSize;
                    flag = false;
                    l.SetActive(true);
                    r.SetActive(true);
                    u.SetActive(true);
                }
                float dist1024 = shelf * Screen.width / Screen.height;
                if (dist1024 > 0.2f && dist1024 < 0.45f) {
                    alp = 1 - (dist1024-0.2f)/(0.25f);
                    clr.a = alp;
                    for (int i = 0; i < atoms.Length; i++)
                    {
                        atoms[i].color = clr;
                    }
                }
                if (dist1024 > 1f && dist1024 < 2.4f)
                {
                    alp = 1-(dist1024 -1f)/(1.4f);
                    clr.a = alp;
                    dnk.color = clr;
                }
                if (dist1024 > 5f && dist1024 < 9f)
                {
                    alp = 1-(dist1024 - 5f) / (4f);
                    clr.a = alp;
                    klet.color = clr;
                }
                Camera.main.orthographicSize = shelf;
            }
            else if (dist1 > dist2)
            {
                shelf -= speed;
                if (shelf >= needSize)
                {
                    shelf = needSize;
                    flag = false;
                    l.SetActive(true);
                    r.SetActive(true);
                    u.SetActive(true);
                }
                if (shelf < 0.1f / Screen.width * Screen.height)
                {
                    shelf = 0.1f / Screen.width * Screen.height;
                }
                float dist1024 = shelf * Screen.width / Screen.height;
                if (dist1024 > 0.2f && dist1024 < 0.45f)
                {
                    alp = 1 - (dist1024 - 0.2f) / (0.25f);
                    clr.a = alp;
                    for (int i = 0; i < atoms.Length; i++)
                    {
                        atoms[i].color = clr;
                    }
                }
                if (dist1024 > 1f && dist1024 < 2.4f)
                {
                    alp = 1 - (dist1024 - 1f) / (1.4f);
                    clr.a = alp;
                    dnk.color = clr;
                }
                if (dist1024 > 5f && dist1024 < 9f)
                {
                    alp = 1 - (dist1024 - 5f) / (4f);
                    clr.a = alp;
                    klet.color = clr;
                }
                Camera.main.orthographicSize = shelf;
            }
            speed = shelf / 60;
        }
        dist2 = dist1;
    }
}
