/*
 * Sets the global 2D gravity to grav on start and to (0,-20) on destroy, because Physics2D.gravity
 * is global.
 */
using UnityEngine;

public class world3 : MonoBehaviour
{
	public float grav=-10;

	void Start () {		
		Physics2D.gravity=new Vector2(0,grav);
	}

	void OnDestroy () {		
		Physics2D.gravity=new Vector2(0,-20);
	}

	void Update () {		
	}
}
