/*
 * The on-screen keyboard, from the boot scene on and kept across scene loads; a second copy
 * removes itself. Its letter keys are laid out in English (QWERTY) or Russian (ЙЦУКЕН) on the same
 * positions by LocScr.lang, followed by the digits and the space bar. Key button id's press goes to
 * worldScr.keyboardSignal2 and its release to keyboardSignal3 while a level runs; when the letters
 * typed end with nowText, the level gets keyboardSignal. top marks the keyboard's top edge on the
 * screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class KeyboardScene : MonoBehaviour
{
    public static KeyboardScene instance;

    public GameObject panel;
    public GameObject top;
    /// <summary>
    /// The key labels, in the order of the layouts below.
    /// </summary>
    public Text[] keys;
    public bool isShow;
    public string nowText = "";

    private string typed = "";
    private const string eng = "QWERTYUIOP[]ASDFGHJKL;'ZXCVBNM,.`1234567890 ";
    private const string rus = "ЙЦУКЕНГШЩЗХЪФЫВАПРОЛДЖЭЯЧСМИТЬБЮЁ1234567890 ";

    void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        changeLang();
        hide();
    }

    private string layout()
    {
        return LocScr.lang == 1 ? rus : eng;
    }

    public void show()
    {
        isShow = true;
        panel.SetActive(true);
    }

    public void hide()
    {
        isShow = false;
        panel.SetActive(false);
    }

    public void changeLang()
    {
        for (int i = 0; i < keys.Length; i++)
        {
            keys[i].text = layout()[i].ToString();
        }
    }

    public void keyDown(int id)
    {
        char c = layout()[id];
        typed += c;
        if (worldScr.instance == null)
        {
            return;
        }
        worldScr.instance.keyboardSignal2(c);
        if (nowText != "" && typed.EndsWith(nowText))
        {
            worldScr.instance.keyboardSignal();
        }
    }

    public void keyUp(int id)
    {
        if (worldScr.instance != null)
        {
            worldScr.instance.keyboardSignal3(layout()[id]);
        }
    }

    public void refresh()
    {
        nowText = "";
        typed = "";
    }
}
