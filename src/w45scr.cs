/*
 * Counts device tilts along the accelerometer y axis. Each swing past +0.3 or -0.3 alternately
 * adds one to count, and every second swing unfreezes the next object in gos. At the twelfth
 * swing, dor is hidden. refresh restores the starting positions, freezes everything and shows dor
 * again.
 */
using UnityEngine;

public class w45scr : refresher
{
    public GameObject[] gos;
    public GameObject dor;
    bool flag = false;
    Vector3 vec;
    /// <summary>
    /// Holds the starting positions. It has room for six, so gos must not have more than six
    /// entries.
    /// </summary>
    Vector3[] vects = new Vector3[6];
    public int count = 0;
    void Awake()
    {
        for (int i = 0; i < gos.Length; i++ )
        {
            vects[i] = gos[i].transform.position;
        }
    }

    // Update is called once per frame
    void Update()
    {
       
        
        vec = Input.acceleration;
        // flag remembers which direction was passed last. A swing is counted only after the
        // opposite threshold has been crossed.
        if (flag)
        {
            if (vec.y > 0.3f)
            {
                flag = false;
                count++;
            }
        }
        else
        {
            if (vec.y < -0.3f)
            {
                flag = true;
                count++;
            }
        }
        if (count == 2 || count == 4 || count == 6 || count == 8 || count == 10 || count == 12)
        {
            // Maps a swing count to an object. For example, count 4 gives gos[1].
            gos[count / 2 - 1].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
            if (count == 12)
            {
                dor.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Also resets rotation, so toppled objects start upright again.
    /// </summary>
    public override void refresh()
    {
        count = 0;
        for (int i = 0; i < gos.Length; i++)
        {
            gos[i].transform.position = vects[i];
            gos[i].transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            gos[i].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        }
        dor.SetActive(true);
    }
}
