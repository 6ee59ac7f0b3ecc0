/*
 * Runs a stage driven by UI buttons. The first press of a direction opens its confirmation panel.
 * Only after the matching Yes sets that direction's flag do presses and releases reach worldScr's
 * movement calls. The Yes button can be clicked only while the checkbox toggled by clkCheck is
 * ticked. clkYesKey gives the key, hides worldScr's key and sets ds to never open. refresh clears
 * every flag, the click count and the checkbox.
 */
using UnityEngine;
using UnityEngine.UI;

public class w30scr : refresher {
	public GameObject left;
	public GameObject right;
	public GameObject up;
	public GameObject key;
	public Button btn;
	public Button yesBtn;
	public Sprite yc;
	public Sprite nc;
	bool isl;
	bool isr;
	bool isu;
	bool isk;
	bool isc;
	public doorScr ds;
	int co;
	public void dLeft(){
		if(isl){
			worldScr.instance.downLeft();
		}else{
			left.SetActive(true);
		}
	}
	public void dRight(){
		if(isr){
			worldScr.instance.downRight();
		}else{
			right.SetActive(true);
		}
	}
	public void dUp(){
		if(isu){
			worldScr.instance.downUp();
		}else{
			up.SetActive(true);
		}
	}

	public void uLeft(){
		if(isl){
			worldScr.instance.upLeft();
		}
	}
	public void uRight(){
		if(isr){
			worldScr.instance.upRight();
		}
	}
	public void takeKey(){
		worldScr.instance.upRight();
		if(!key.activeSelf){
			key.SetActive(true);
		}
	}
	public void clkNo(){
		left.SetActive(false);
		right.SetActive(false);
		up.SetActive(false);
		key.SetActive(false);
	}
	public void clkCheck(){
		isc=!isc;
		if(isc){
			btn.image.sprite=yc;
		}else{
			btn.image.sprite=nc;
		}
		yesBtn.interactable=isc;
	}
	public void clkYesLeft(){
		isl=true;
		left.SetActive(false);
	}
	public void clkYesRight(){
		isr=true;
		right.SetActive(false);
	}
	public void clkYesUp(){
		isu=true;
		up.SetActive(false);
	}
	public void clkYesKey(){
		isk=isc;
		key.SetActive(false);
		worldScr.instance.getKey();
		worldScr.instance.key.SetActive(false);
		ds.neverOpen=true;
	}
	void Awake () {
		yesBtn.interactable=false;
	}

	// Update is called once per frame
	void Update () {
	
	}
	public override void refresh(){
		isk=false;
		isu=false;
		isr=false;
		isl=false;
		isc=false;
		co=0;
		ds.neverOpen=false;
		yesBtn.interactable=false;
		btn.image.sprite=nc;
	}
	/// <summary>
	/// Two clicks on this object open the door unless the key was accepted. co keeps counting
	/// across clicks until refresh sets it back to zero.
	/// </summary>
	void OnMouseDown(){
		if(!isk){
			co++;
			if(co>=2){
				worldScr.instance.door.open();
			}
		}
	}
}
