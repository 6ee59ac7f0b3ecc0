/*
 * Window that is clicked through sprites s1 to s4, playing aus on each of the first three clicks
 * when sound is on. After the third click, the doit prompt follows contact with the player, and
 * refresh starts everything over.
 */
using UnityEngine;

public class refr7 : refresher {

	public SpriteRenderer window;
	public Sprite s1, s2, s3, s4;
	public AudioSource aus;
	int i;

	public GameObject doit;
	public BoxCollider2D player;

	bool isShow;

	void Start () {
	
	}

	public override void refresh() {
		i = 0;
		window.sprite = s1;
		isShow = false;
		doit.SetActive (false);
	}
	
	void OnMouseDown() {
		i++;
		if (i == 1)
			window.sprite = s2;
		if (i == 2) {
			window.sprite = s3;
		}
		if (i == 3) {
            window.sprite = s4;
                }
        // Clicks past the third only keep s4 and stay silent.
        if (i > 3) {
			window.sprite = s4;
		} else if (LocScr.sound == 1) {
			aus.Play ();
		}
	}

	// Update is called once per frame
	void Update () {
		if (i > 2) {
			if (GetComponent<BoxCollider2D> ().IsTouching (player)) {
				if (!isShow) {
					isShow = true;
					doit.SetActive (true);
				} 
			} else {
				if (isShow) {
					doit.SetActive (false);
					isShow = false;
				}
			}
		}
	}
}
