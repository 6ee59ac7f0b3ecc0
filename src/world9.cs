/*
 * Records timed left and right input for LocScr, measuring each entry as seconds since startTime,
 * and forwards every press and release to worldScr.instance. refresh restarts the clock, clears
 * the flag and calls LocScr.refreshMas. A release is recorded only after a press since the last
 * reset. Destroying the object records one final entry.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class world9 : refresher
{
    private float startTime;
    public Button bright;
    /// <summary>
    /// Set by any press; lets upLeft and upRight record only releases that follow a press.
    /// </summary>
    bool flag;

    private void Awake()

    {
        LocScr.refreshMas();
        startTime = Time.time;
    }

    private void Start()
    {
        worldScr.instance.upRight();
    }


    public override void refresh()
    {

        startTime = Time.time;
        flag = false;

        worldScr.instance.upRight();

        LocScr.refreshMas();
    }

    public void dRight()
    {
        flag = true;
        LocScr.pushMas(false, Time.time-startTime);
        worldScr.instance.downRight();
    }
    public void dLeft()
    {
        flag = true;
        LocScr.pushMas(true, Time.time - startTime);
        worldScr.instance.downLeft();
    }
    public void upLeft()
    {
        if (flag)
        {
            LocScr.pushMas(true, Time.time - startTime);
        }

        worldScr.instance.upLeft();
    }
    public void upRight()
    {
        if (flag)
        {
            LocScr.pushMas(false, Time.time - startTime);
        }

        worldScr.instance.upRight();
    }

    void OnDestroy()
    {
        // Closes the record with one last entry at the elapsed time.
        LocScr.pushMas(false, Time.time-startTime);
    }
}
