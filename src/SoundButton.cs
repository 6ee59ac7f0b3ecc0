/*
 * Toggle button for either sound effects or music, chosen by isSound. OnEnable matches the sprite
 * to the shared LocScr flag, and click flips that flag, saves it to PlayerPrefs and, for music,
 * stops or starts musicScr.instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundButton : MonoBehaviour {

	public Sprite On, Off;

	public bool isSound;
	public AudioSource sClick;

	/// <summary>
	/// Last state shown on the button, 1 for on and 0 for off; starting at 1 means an on setting
	/// needs no sprite change when first enabled.
	/// </summary>
	int l = 1;

	// Use this for initialization
	void OnEnable () {
		if (isSound)
        {
			if(LocScr.sound==1 && l != 1) {
				GetComponent<Image> ().sprite = On;
				l = 1;
			}
			if (LocScr.sound == 0 && l != 0) {
				GetComponent<Image> ().sprite = Off;
				l = 0;
			}
		}
        else
        {
			if (LocScr.music == 1 && l != 1) {
				GetComponent<Image> ().sprite = On;
				l = 1;
			}
			if (LocScr.music == 0 && l != 0) {
				GetComponent<Image> ().sprite = Off;
				l = 0;
			}
		}
	}

    private void Start()
    {
        if(sClick == null)
        {
            sClick = GameObject.Find("buttonUI (1)").GetComponent<AudioSource>();
        }
    }

    /// <summary>
    /// Branches on l rather than on LocScr, so l must match the setting; the click sound plays only
    /// when turning off.
    /// </summary>
    public void click() {
        if(l == 1) {
			sClick.Play ();
			l = 0;
			if (isSound) {
				LocScr.sound = 0;
				PlayerPrefs.SetInt ("sound", 0);
			} else {
				LocScr.music = 0;
				PlayerPrefs.SetInt ("music", 0);
				musicScr.instance.Stop ();
			}
			GetComponent<Image>().sprite = Off;
		} else {
			l = 1;
			GetComponent<Image>().sprite = On;
			if(isSound) {
				LocScr.sound = 1;
				PlayerPrefs.SetInt ("sound", 1);
			} else {
				LocScr.music = 1;
				PlayerPrefs.SetInt("music",1);
				musicScr.instance.Play ();
			}
		}
	}
}
