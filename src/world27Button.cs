/*
 * When enabled with LocScr.ww27 equal to 1, shows the chin sprite; otherwise it keeps the current
 * one.
 */
using UnityEngine;
using UnityEngine.UI;

public class world27Button : MonoBehaviour
{
	public Sprite chin;

	void OnEnable () {			
				if(LocScr.ww27==1)
				{
					GetComponent<Image>().sprite=chin;
				}			
	}
}
