/*
 * Laser that toggles its sprite and collider by counting frames, flipping after fps * delay
 * frames: 30 at the 60 fps target with the default 0.5.
 */
using UnityEngine;

public class laser2 : MonoBehaviour {

    SpriteRenderer sr;

    BoxCollider2D bc;

    int cadr;
    int fps;

    public float delay = 0.5f;
	// Use this for initialization
	void Awake () {
        sr = GetComponent<SpriteRenderer>();
        bc = GetComponent<BoxCollider2D>();
        // Sets the target frame rate for the whole application; because timing counts frames, a
        // lower actual rate slows the blinking.
        Application.targetFrameRate = 60;
        fps = Application.targetFrameRate;
	}


    bool enable = true;
    public void change()
    {
        enable = !enable;
        sr.enabled = enable;
        bc.enabled = enable;
    }

    // Update is called once per frame
    void Update () {
        cadr++;
        if(cadr>=fps*delay)
        {
            cadr = 0;
            change();
        }
	}
}
