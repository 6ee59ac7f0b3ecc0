/*
 * Breaks when the hero enters while falling faster than 16.5. It then moves the key here and shows
 * it, sets the velocity of worldScr's ps to (0, 3), plays a sound if sound is on, and hides
 * itself.
 */
using UnityEngine;

public class w18chess : MonoBehaviour {
	public GameObject key;
	public AudioSource aus;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D coll){
		if(coll.gameObject.name=="hero"){
			if(coll.gameObject.GetComponent<Rigidbody2D>().velocity.y<-16.5f){
				key.transform.position=transform.position;
				key.SetActive(true);
				worldScr.instance.ps.GetComponent<Rigidbody2D>().velocity=new Vector2(0,3);
				if(LocScr.sound==1){
					aus.Play();
				}
				gameObject.SetActive(false);
			}
		}
	}
}
