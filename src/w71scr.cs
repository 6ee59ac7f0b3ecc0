/*
 * clk toggles the first child: showing it places it at the world point under
 * KeyboardScene.instance.top's position, read as screen coordinates.
 */
using UnityEngine;

public class w71scr : MonoBehaviour
{	
	bool flag=false;
	Vector3 vec;
	Transform tr;
	 void Awake () {
		tr=transform.GetChild(0);
	}

	void Start () {

	}
	
	public void clk () {
		if(flag==false)
		{
			vec=Camera.main.ScreenToWorldPoint(KeyboardScene.instance.top.transform.position);
			tr.position=vec;
			tr.gameObject.SetActive(true);
		}else
		{
			tr.gameObject.SetActive(false);
		}
		flag=!flag;
	}
}
