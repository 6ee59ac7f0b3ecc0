/*
 * Shows the doit prompt while this box collider touches the player collider, which defaults to the
 * hero's, and hides it otherwise; isShow makes each change happen once rather than every frame.
 */
using UnityEngine;

public class portalScr : MonoBehaviour {

	public GameObject doit;
	bool isShow;
	public Collider2D player;

	BoxCollider2D bdc;

    // Use this for initialization
    void Awake () {
		if (player == null)
			player = GameObject.Find ("hero").GetComponent<BoxCollider2D> ();
		bdc = GetComponent<BoxCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
        if (bdc.IsTouching (player)) {
			if (!isShow) {
				isShow = true;
				doit.SetActive (true);
			}
		} else
        {
			if (isShow) {
				doit.SetActive (false);
				isShow = false;
			}
		}
	}
}
