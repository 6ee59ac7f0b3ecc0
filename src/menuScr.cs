/*
 * Runs the main menu. It hands menu music to the persistent music player and localizes the
 * animated main buttons by swapping their sprite arrays. It switches between the menu, level,
 * options and donate panels, with isMenu telling the back key whether to quit or return. It also
 * changes and saves the language, erases progress, and starts play at the current or saved level;
 * level n is scene n + 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class menuScr : MonoBehaviour
{
    public AudioSource music;
    public AudioSource sclick;
    public buttonAnim bastart;
    public buttonAnim balevel;
    public buttonAnim baopt;
    public GameObject menu;
    public GameObject options;
    public GameObject level;
    public GameObject donate;
    public bool isMenu = true;
    public LocButton2 lbLang;
    public LocButton2 lbRateMe;
    public GameObject w35;
    public GameObject sureAsk;

    public Sprite[] startRus;
    public Sprite[] startEng;
    public Sprite[] contRus;
    public Sprite[] contEng;
    public Sprite[] optRus;
    public Sprite[] optEng;
    public Sprite[] levRus;
    public Sprite[] levEng;

    public AudioSource openDoorSound;

    void Awake()
    {
        if (musicScr.instance != null)
        {
            musicScr.menu = true;
            musicScr.instance.Stop2();
            musicScr.instance.setMusic(music);
            musicScr.instance.Play(music);
        }
        isMenu = true;
        // "level" defaults to 0 here, so a missing key means no progress and the start sprites are
        // used, while any saved level shows continue. In English without progress, the sprites set
        // in the inspector are kept.
        if (LocScr.lang == 1)
        {
            if (PlayerPrefs.GetInt("level", 0) != 0)
            {
                bastart.sprites = contRus;
            }
            else
            {
                bastart.sprites = startRus;
            }
            balevel.sprites = levRus;
            baopt.sprites = optRus;
        }
        else
        {
            if (PlayerPrefs.GetInt("level", 0) != 0)
            {
                bastart.sprites = contEng;
            }
        }
        // While w35 is 1 the prefab is spawned each time the menu loads; goNext clears the flag.
        if (LocScr.w35 == 1)
        {
            Instantiate(w35);
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (isMenu)
            {
                Application.Quit();
            }
            else
            {
                clkBack();
            }
        }
    }

    public void playSound (int sid)
    {
        if (sid == 0)
        {
            sclick.Play();
        }
    }

    public void clkStart()
    {
        playSound(0);
        // nowLevel stays 0 until a level has run this session (worldScr sets it), and then falls
        // back to saved progress. Example: a saved 6 loads scene 7.
        if (LocScr.nowLevel == 0)
        {
            LocScr.nowLevel = PlayerPrefs.GetInt("level", 1);
        }
        SceneManager.LoadScene(LocScr.nowLevel + 1);
    }

    public void clkLevel()
    {
        playSound(0);
        isMenu = false;
        menu.SetActive(false);
        level.SetActive(true);
    }

    public void clkOptions()
    {
        playSound(0);
        menu.SetActive(false);
        options.SetActive(true);
        isMenu = false;
    }

    public void clkDonate()
    {
        print("clkDonate");
        playSound(0);
        menu.SetActive(false);
        donate.SetActive(true);
        isMenu = false;
        // Opening the donate panel while w13 is 1 and the last level was 13 moves w13 to 2 and
        // plays the door sound when sound is on.
        if (LocScr.w13 == 1 && LocScr.nowLevel == 13)
        {
            LocScr.w13 = 2;
            if (LocScr.sound == 1)
            {
                openDoorSound.Play();
            }
        }
    }

    public void clkBack()
    {
        playSound(0);
        donate.SetActive(false);
        level.SetActive(false);
        options.SetActive(false);
        menu.SetActive(true);
        isMenu = true;
    }

    public void clkLang()
    {
        // A language change moves ww27 from 1 to 2; goNext resets it to 0.
        if (LocScr.ww27 == 1)
        {
            LocScr.ww27 = 2;
        }
        playSound(0);
        if (LocScr.lang == 1)
        {
            LocScr.setLang(0);
            if (PlayerPrefs.GetInt("level", 0) != 0)
            {
                bastart.sprites = contEng;
            }
            else
            {
                bastart.sprites = startEng;
            }
            balevel.sprites = levEng;
            baopt.sprites = optEng;
            PlayerPrefs.SetInt("lang", 0);
        }
        else
        {
            LocScr.setLang(1);
            if (PlayerPrefs.GetInt("level", 0) != 0)
            {
                bastart.sprites = contRus;
            }
            else
            {
                bastart.sprites = startRus;
            }
            balevel.sprites = levRus;
            baopt.sprites = optRus;
            PlayerPrefs.SetInt("lang", 1);
        }
        // These buttons are already enabled, so they are refreshed by hand; the virtual keyboard
        // switches its layout too.
        lbLang.refresh();
        lbRateMe.refresh();
        KeyboardScene.instance.changeLang();
    }

    public void clkErase()
    {
        sureAsk.SetActive(true);
    }

    public void clkYesSure()
    {
        // Erases progress, as if none was ever saved, and sets nowLevel to 1, so Start then loads
        // scene 2, the first level, in this run and after the next boot.
        PlayerPrefs.DeleteKey("level");
        LocScr.nowLevel = 1;
        sureAsk.SetActive(false);
        clkBack();
    }

    public void clkNoSure()
    {
        sureAsk.SetActive(false);
    }

    public void clkRateMe()
    {
        playSound(0);
        // Opens the game's store page for rating.
        Application.OpenURL("http://play.google.com/store/apps/details?id=ru.mivonor.thatlevelagain2.android");
    }

    public void clkBuy()
    {
        // With noads set, worldScr skips interstitials and shows hints without an ad.
        PlayerPrefs.SetInt("noads", 1);
    }
}
