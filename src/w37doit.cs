/*
 * Works as a button. A press grows it to full scale, and leaving or releasing shrinks it to 0.9. A
 * release without leaving first sets LocScr.w35 to 2 and loads scene 36.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class w37doit : MonoBehaviour {
	bool exit=true;
	Transform tr;
	public Vector2 newPos;
	void Awake () {
		tr=transform;
	}
	void Start () {
	
	}

	void OnMouseDown(){
		exit=false;
		tr.localScale=new Vector3(1f,1f,1f);
	}
	void OnMouseExit () {
		exit=true;
		tr.localScale=new Vector3(0.9f,0.9f,1f);
	}
	void OnMouseUp () {
		tr.localScale=new Vector3(0.9f,0.9f,1f);
		if(!exit){
			LocScr.w35=2;
			SceneManager.LoadScene(36);
		}
	}
	void Update () {
	
	}
}
