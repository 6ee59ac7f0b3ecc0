/*
 * Sets its Text to string 172 while LocScr.w13 is 1 and to string 173 otherwise, checked each time
 * the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class lvl13TextSCr : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnEnable()
    {
        // menuScr.clkDonate moves w13 from 1 to 2.
        if (LocScr.w13 == 1)
        {
            GetComponent<Text>().text = LocScr.getText(172);
        }
        else
        {
            GetComponent<Text>().text = LocScr.getText(173);
        }
    }
}
