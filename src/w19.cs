/*
 * Sets the keyboard scene's preset text when this object wakes, picked by id, and refreshes that
 * scene when the object is destroyed.
 */
using UnityEngine;

public class w19 : MonoBehaviour
{
    public int id = 1;
    
    private void Awake()
    {
        // An id other than 1 to 4 leaves nowText unchanged.
        if (id == 1) KeyboardScene.instance.nowText = LocScr.getText(162);
        if (id == 2) KeyboardScene.instance.nowText = LocScr.getText(163);
        if (id == 3) KeyboardScene.instance.nowText = LocScr.getText(167);
        if (id == 4) KeyboardScene.instance.nowText = "42";
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnDestroy()
    {
        KeyboardScene.instance.refresh();
    }
}
