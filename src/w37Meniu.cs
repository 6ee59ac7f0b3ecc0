using UnityEngine;

public class w37Meniu : MonoBehaviour {
	void Awake () {
		GameObject.Find("menuheroBg").SetActive(false);
	}
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

	}
}
