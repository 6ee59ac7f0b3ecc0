/*
 * Turns a numbered button into a level launcher: the label number plus a page offset gives the
 * level, the button is enabled only once saved progress reaches that level, and a click loads the
 * level's scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levelButtonScr : MonoBehaviour
{
    private int level;
    public int step = 1;

    void Awake()
    {
        level = int.Parse(transform.GetChild(0).GetComponent<Text>().text);
        // Each page holds 16 buttons; label 3 with step 2 becomes level 19.
        level = level + 16*(step-1);
        transform.GetChild(0).GetComponent<Text>().text = level.ToString();
        GetComponent<Button>().onClick.AddListener(() => { click(); });
    }

    void OnEnable()
    {
        // Checked on every enable, so a reset or new progress shows when the panel reopens.
        if (PlayerPrefs.GetInt("level", 1) >= level)
        {
            GetComponent<Button>().interactable = true;
        }else
        {
            GetComponent<Button>().interactable = false;
        }
    }

    void Update()
    {

    }

    void click()
    {
        GameObject.Find("_Scriptor").GetComponent<menuScr>().playSound(0);
        // Level n is scene n + 1, since scene 1 is the menu.
        SceneManager.LoadScene(level + 1);
    }
}
