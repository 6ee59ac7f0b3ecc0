/*
 * Boot scene: picks the language (the saved choice, else Russian when the system language is
 * Russian, else English), puts the saved sound and music settings back (on by default), caps the
 * frame rate at 60 and loads the menu, scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class starterScr : MonoBehaviour
{
    void Awake()
    {
        int lang = 0;
        // The -1 default means no language was ever saved; menuScr.clkLang saves one.
        if (PlayerPrefs.GetInt("lang", -1) < 0)
        {
            if (Application.systemLanguage == SystemLanguage.Russian)
            {
                lang = 1;
            }
            else
            {
                lang = 0;
            }
        }
        else
        {
            lang = PlayerPrefs.GetInt("lang", 0);
        }
        LocScr.sound = PlayerPrefs.GetInt("sound", 1);
        LocScr.music = PlayerPrefs.GetInt("music", 1);

        // Frame-counting animations such as buttonAnim run at a speed tied to this rate.
        Application.targetFrameRate = 60;
        LocScr.setLang(lang);
    }

    void Start() {
        // Loading from Start means the language set in Awake is in place before the menu's Awake
        // reads it.
        SceneManager.LoadScene(1);
    }
}
