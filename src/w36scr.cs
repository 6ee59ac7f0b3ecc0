/*
 * Judges the run when the hero reaches this trigger, using the shared count w36checker.isc. A
 * count of 3 calls goNext. A count of 0, 1 or 2 moves tr back to its Awake position and shows text
 * 166, 164 or 165. It then re-arms the three checkers and shows worldScr's key.
 */
using UnityEngine;

public class w36scr : refresher {
	public TextMesh tex;
	public Transform tr;
	Vector3 vec;
	bool flag=true;
	public GameObject go1;
	public GameObject go2;
	public GameObject go3;
	void Awake () {
		vec=tr.position;
		w36checker.isc=0;
		w36checker.fail=false;
	}

	// Update is called once per frame
	void Update () {
		// flag re-arms on the next frame, so the trigger acts at most once per frame while the
		// hero stays inside.
		if(!flag){
			flag=true;
		}
	}
	void OnTriggerStay2D(Collider2D other){
		if(other.name=="hero"){
			if(flag){
				flag=false;
				if(w36checker.isc==3){
					worldScr.instance.goNext();
				}
				if(w36checker.isc==2){
					tr.position=vec;
					w36checker.isc=0;
					tex.text=LocScr.getText(165);
					refresh();
					worldScr.instance.key.SetActive(true);
				}else if(w36checker.isc==1){
					tr.position=vec;
					w36checker.isc=0;
					tex.text=LocScr.getText(164);
					refresh();
					worldScr.instance.key.SetActive(true);
				}else if(w36checker.isc==0){
					tr.position=vec;
					w36checker.isc=0;
					tex.text=LocScr.getText(166);
					refresh();
					worldScr.instance.key.SetActive(true);
				}
			}
		}
	}
	public override void refresh(){
		w36checker.isc=0;
		w36checker.fail=false;
		go1.GetComponent<w36checker>().flag=true;
		go2.GetComponent<w36checker>().flag=true;
		go3.GetComponent<w36checker>().flag=true;
		go1.SetActive(true);
		go2.SetActive(true);
		go3.SetActive(true);
	}
}
