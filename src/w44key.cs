/*
 * Each time the object is enabled, it hides its sprite if worldScr.instance.ps.isKey() returns
 * true and shows it otherwise.
 */
using UnityEngine;

public class w44key : MonoBehaviour
{
    void OnEnable()
    {
        if (worldScr.instance.ps.isKey() == true)
        {
            this.GetComponent<SpriteRenderer>().enabled = false;
        }
        else
        {
            this.GetComponent<SpriteRenderer>().enabled = true;
        }
    }
    void Update()
    { }
}
