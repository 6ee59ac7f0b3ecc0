/*
 * Shows the sprite for the current language (rus for 1, eng for 0) on each enable and whenever
 * refresh is called; l remembers the language last applied, so the sprite is set only on a change,
 * and its initial -1 forces the first assignment.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocButton2 : MonoBehaviour
{
    public Sprite rus;
    public Sprite eng;
    private int l = -1;

    private void OnEnable()
    {
        if (LocScr.lang == 1)
        {
            if (l != 1)
            {
                GetComponent<Image>().sprite = rus;
                l = 1;
            }
        }
        if (LocScr.lang == 0)
        {
            if (l != 0)
            {
                GetComponent<Image>().sprite = eng;
                l = 0;
            }
        }
    }

    /// <summary>
    /// menuScr.clkLang calls this because it switches language while the button stays enabled, so
    /// OnEnable would not run.
    /// </summary>
    public void refresh()
    {
        if (LocScr.lang == 1)
        {
            if (l != 1)
            {
                GetComponent<Image>().sprite = rus;
                l = 1;
            }
        }
        if (LocScr.lang == 0)
        {
            if (l != 0)
            {
                GetComponent<Image>().sprite = eng;
                l = 0;
            }
        }
    }
}
