/*
 * Gives the key to an object named Player that enters this trigger, then hides this pickup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class w37key : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.name=="Player"){
			other.GetComponent<PlayerScr>().getKey();
			gameObject.SetActive(false);
		}
	}
}
