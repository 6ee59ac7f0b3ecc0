/*
 * Each click inside the box from (mix, miy) to (max, may) places a block while cou is above zero,
 * and the text shows how many are left. refresh destroys the placed blocks and sets the count back
 * to 15.
 */
using UnityEngine;

public class w23scr : refresher {
	public GameObject block;
	public int cou=15;
	public float max;
	public float mix;
	public float may;
	public float miy;
	public TextMesh text;
	Vector3 vec;
	GameObject[] al=new GameObject[15];
	void OnEnable(){
		text.text=cou.ToString();
	}
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if(cou>0){
				vec=Camera.main.ScreenToWorldPoint(Input.mousePosition);
				vec.z=0;
				if(vec.x>=mix){
					if(vec.x<=max){
						if(vec.y>=miy){
							if(vec.y<=may){
								
								cou--;
								
								text.text=cou.ToString();
								// Slots fill in placement order: the first click takes cou from 15
								// to 14 and fills slot 0, and the fifteenth takes it from 1 to 0
								// and fills slot 14.
								al[14-cou]=Instantiate(block,vec,Quaternion.identity);
								al[14-cou].transform.parent=transform;
								
							}
						}
					}
				}
			}
		}
	}
	public override void refresh(){
		cou=15;
		text.text=cou.ToString();
		for(int g=0;g<15;g++){
			if(al[g]!=null){
				Destroy(al[g]);
				al[g]=null;
			}
		}
	}
}
