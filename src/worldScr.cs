/*
 * Runs one level scene: it titles the level from the localization table, relays on-screen and
 * virtual-keyboard input to the hero, and handles death, room switching, hints, ads and level
 * completion. Other scripts reach it through the static instance set in Awake. A death sends the
 * hero back to the position captured in Start, leaves a corpse in the room where he died and shows
 * room1 again. switchRoom toggles between the two rooms, with rid tracking which one is shown.
 * Completing a level goes through goNext, which saves progress and loads the next scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class worldScr : MonoBehaviour
{
    /// <summary>
    /// Zero-based: the title and LocScr.nowLevel use level + 1, and goNext loads scene level + 3,
    /// so level 0 is scene 2 (scene 1 is the menu).
    /// </summary>
    public int level;
    /// <summary>
    /// Selects the title and subtitle strings (textId * 2 and textId * 2 + 1) and the hint text; 0
    /// means Awake derives it from level.
    /// </summary>
    public int textId;
    public PlayerScr ps;
    public GameObject room1;
    public GameObject room2;
    public GameObject corpse;
    public GameObject key;
    public TextMesh text1;
    public TextMesh text2;
    public refresher refr;
    public doorScr door;
    /// <summary>
    /// When true, die() closes the door again; keyApear likewise makes die() reactivate the key at
    /// its start position.
    /// </summary>
    public bool closeDoor = true;
    public bool keyApear = true;
    public AudioSource sClick;
    public AudioSource sDie;
    public AudioSource sTake;
    public AudioSource sPortal;
    public AudioSource sDoor;
    public AudioSource sJump;

    public static worldScr instance;
    /// <summary>
    /// Captured once in Start from the scene layout; every death returns the hero, and the key, to
    /// these positions.
    /// </summary>
    private Vector3 restartPosition;
    private Vector3 restartKeyPos;
    /// <summary>
    /// Blocks repeated die() calls until doDie clears it 0.2 s later.
    /// </summary>
    private bool dieFlag = false;
    /// <summary>
    /// 1 while room1 is shown and 2 while room2 is; die() resets it to 1 because it reactivates
    /// room1.
    /// </summary>
    private int rid = 1;

    void Awake()
    {
        instance = this;
        // Hint dialogs set timeScale to 0, and timeScale persists across scene loads, so every
        // level starts unpaused.
        Time.timeScale = 1;
        // If no text table is loaded yet, English (0) is loaded so the lookups below return
        // strings.
        if (LocScr.getText(0) == null)
        {
            LocScr.setLang(0);
        }
        // Example: level 10 gives textId 10 (texts 20 and 21); level 63 gives textId 100 (texts
        // 200 and 201).
        if (textId == 0)
        {
            textId = level;
            if (level > 62)
            {
                textId = 37 + level;
            }
        }
        text1.text = (level + 1).ToString() + ". " + LocScr.getText(textId * 2);
        text2.text = LocScr.getText(textId * 2 + 1);

        text1.fontSize = 25;
        text2.fontSize = 25;

        if (musicScr.instance != null)
        {
            musicScr.instance.setGameMusic();
            musicScr.instance.Play2();
        }
        LocScr.nowLevel = level + 1;
    }

    void Start()
    {
        restartPosition = ps.transform.position;
        if (key != null)
        {
            restartKeyPos = key.transform.position;
        }
        // goNext raises LocScr.fac once per finished level, so after 8 levels an interstitial
        // plays unless noads is set; the counter then restarts and goStop halts the hero.
        if (PlayerPrefs.GetInt("noads", 0) == 0 && LocScr.fac > 7)
        {
            showAdsVid();
            LocScr.fac = 0;
            upRight();
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // On level 76, back first leaves room2; passing the hero's own position keeps him in
            // place and only zeroes his velocity in switchRoom.
            if (level == 76)
            {
                if (room2.activeSelf)
                {
                    switchRoom(ps.transform.position);
                }
                else
                {
                    KeyboardScene.instance.hide();
                    clkMenu();
                }
            }
            else
            {
                KeyboardScene.instance.hide();
                clkMenu();
            }
        }
    }

    public void getKey()
    {
        ps.getKey();
        playSound(1);
    }

    public void downLeft()
    {
        ps.goLeft();
    }

    public void downRight()
    {
        ps.goRight();
    }

    public void downUp()
    {
        ps.jump();
    }

    public void upLeft()
    {
        ps.goStop();
    }

    public void upRight()
    {
        ps.goStop();
    }

    public void clkKeyboard()
    {
        playSound(0);
        if (KeyboardScene.instance.isShow)
        {
            KeyboardScene.instance.hide();
        }
        else
        {
            KeyboardScene.instance.show();
        }
    }

    public GameObject pause;
    public void clkPause()
    {
        if (KeyboardScene.instance != null)
        {
            KeyboardScene.instance.hide();
        }
        playSound(0);
        pause.SetActive(true);
    }

    public void clkResume()
    {
        playSound(0);
    }

    public void clkMenu()
    {
        playSound(0);
        Time.timeScale = 1;
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// The corpse copies the hero's position and velocity and is parented to the room that was
    /// showing, so it stays in that room while the hero restarts in room1.
    /// </summary>
    public void die()
    {
        if (dieFlag)
        {
            return;
        }
        if (room1.activeSelf)
        {
            corpse.transform.parent = room1.transform;
        }
        else
        {
            corpse.transform.parent = room2.transform;
        }
        rid = 1;
        dieFlag = true;
        playSound(2);
        corpse.SetActive(true);
        corpse.transform.position = ps.transform.position;
        corpse.GetComponent<Rigidbody2D>().velocity = ps.GetComponent<Rigidbody2D>().velocity;
        ps.restart(restartPosition);
        ps.removeKey();
        // Re-arms die() after 0.2 s, so overlapping hazards can only kill once.
        Invoke("doDie", 0.2f);
        room1.SetActive(true);
        room2.SetActive(false);
        if (key != null && keyApear)
        {
            key.SetActive(true);
            key.transform.position = restartKeyPos;
        }
        // Level 63 keeps the door's state and skips the refresher.
        if (level == 63)
        {
            return;
        }
        if (closeDoor)
        {
            door.close();
        }
        if (refr != null)
        {
            refr.refresh();
        }
    }

    public void doDie()
    {
        dieFlag = false;
    }

    public void playSound(int sid)
    {
        // LocScr.sound 0 mutes every level sound. The ids are 0 click, 1 key pickup, 2 death, 3
        // portal, 4 door and 5 jump; other ids play nothing.
        if (LocScr.sound == 0)
        {
            return;
        }
        switch (sid)
        {
            case 0:
                sClick.Play();
                break;
            case 1:
                sTake.volume = 0.7f;
                sTake.Play();
                break;
            case 2:
                sDie.Play();
                break;
            case 3:
                sPortal.Play();
                break;
            case 4:
                sDoor.Play();
                break;
            case 5:
                sJump.Play();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Only levels 18, 21, 39 and 41 react, by making the key appear; on other levels the signal
    /// does nothing.
    /// </summary>
    public void keyboardSignal()
    {
        if (level == 18)
        {
            key.SetActive(true);
        }
        if (level == 21)
        {
            key.SetActive(true);
        }
        if (level == 39)
        {
            key.SetActive(true);
        }
        if (level == 41)
        {
            key.SetActive(true);
        }
    }

    /// <summary>
    /// On level 16, A, D and W drive the press handlers, as do Ф, В and Ц, the letters on the same
    /// keys of the Russian layout; keyboardSignal3 drives the matching release handlers.
    /// </summary>
    public void keyboardSignal2(char simb)
    {
        if (level == 16)
        {
            if (simb == 'A' || simb == 'Ф')
            {
                downLeft();
            }
            if (simb == 'D' || simb == 'В')
            {
                downRight();
            }
            if (simb == 'W' || simb == 'Ц')
            {
                downUp();
            }
        }
        // Re-read on every call, so it follows the current language. Each typed character that
        // matches the next letter is appended to the title and advances l70c; wrong ones are
        // ignored without losing progress. Example: with a 5-letter word, the fifth correct letter
        // makes l70c 5 and lets the door open.
        level70word = LocScr.getText(0).ToUpper();
        if (level == 70)
        {
            if (l70c < level70word.Length)
            {
                if (simb == level70word[l70c])
                {
                    text1.text = text1.text + simb;
                    l70c++;
                    if (l70c >= level70word.Length)
                    {
                        door.neverOpen = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Progress in the level 70 word; it is only reset by reloading the scene.
    /// </summary>
    private int l70c = 0;
    private string level70word;

    public void keyboardSignal3(char simb)
    {
        if (level == 16)
        {
            if (simb == 'A' || simb == 'Ф')
            {
                upLeft();
            }
            if (simb == 'D' || simb == 'В')
            {
                upRight();
            }
        }
        if (level == 63)
        {
            if (simb == ' ')
            {
                // On level 63, releasing space sets the velocity to 4 to the right and drops any
                // vertical speed.
                ps.GetComponent<Rigidbody2D>().velocity = new Vector2(4f, 0);
            }
        }
    }

    /// <summary>
    /// A zero newPos keeps the hero where he is; any other position teleports him and clears his
    /// velocity.
    /// </summary>
    public void switchRoom(Vector2 newPos)
    {
        playSound(3);
        if (level == 57)
        {
            // On level 57, taking the portal while holding the key completes the level.
            if (ps.isKey())
            {
                goNext();
            }
        }
        if (newPos.x != 0 || newPos.y != 0)
        {
            ps.Set(newPos.x, newPos.y);
            ps.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        }
        if (rid == 1)
        {
            room1.SetActive(false);
            room2.SetActive(true);
            rid = 2;
        }
        else
        {
            rid = 1;
            room2.SetActive(false);
            room1.SetActive(true);
        }
    }

    /// <summary>
    /// Saved progress only grows. Example: finishing level 4 (titled "5.") stores 6 if the saved
    /// value is lower, then loads scene 7, which is level 6. The ww27 and w35 menu flags are
    /// cleared here too.
    /// </summary>
    public void goNext()
    {
        LocScr.fac++;
        LocScr.ww27 = 0;
        LocScr.w35 = 0;
        if (level + 2 > PlayerPrefs.GetInt("level", 1))
        {
            PlayerPrefs.SetInt("level", level + 2);
        }
        SceneManager.LoadScene(level + 3);
    }

    public GameObject ask;
    public GameObject help;
    public GameObject skipButton;
    public Text helpText;
    public void clkSkip()
    {
        playSound(0);
        Time.timeScale = 1;
        goNext();
    }

    /// <summary>
    /// Closes the hint and unpauses the game, which clkHint paused.
    /// </summary>
    public void clkOk()
    {
        Time.timeScale = 1;
        help.SetActive(false);
    }

    public void clkAskYes()
    {
        ask.SetActive(false);
        help.SetActive(true);
        showAdsRev();
    }

    public void clkAskNo()
    {
        Time.timeScale = 1;
        playSound(0);
        ask.SetActive(false);
    }

    public void clkHint()
    {
        playSound(0);
        // Pauses the game while the hint flow runs. Without noads, the first request shows the ask
        // dialog; showHelp stores "ask" = 1, so later requests go straight to the ad.
        Time.timeScale = 0;
        // Hidden until showHelp shows it again; level 79 never offers a skip.
        skipButton.SetActive(false);
        KeyboardScene.instance.hide();
        if (PlayerPrefs.GetInt("noads", 0) == 1)
        {
            showHelp();
        }
        else
        {
            if (PlayerPrefs.GetInt("ask", 0) == 0)
            {
                ask.SetActive(true);
            }
            else
            {
                showAdsRev();
            }
        }
    }

    public void clkRestart()
    {
        // Reloading resets all scene state, including the death flag and the level 70 progress.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void showHelp()
    {
        help.SetActive(true);
        PlayerPrefs.SetInt("ask", 1);
        if (level != 79)
        {
            skipButton.SetActive(true);
        }
        helpText.text = LocScr.getHelpText(textId);
    }

    /// <summary>
    /// Replaces the hint with text 70.
    /// </summary>
    public void sorryHelp()
    {
        helpText.text = LocScr.getHelpText(70);
    }

    public void showAdsRev()
    {
        MyAdsScr.instance.showHintAd();
    }

    public void showAdsVid()
    {
        MyAdsScr.instance.showAd();
    }
}
