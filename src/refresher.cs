/*
 * Base for per-level reset hooks; refresh does nothing unless overridden.
 */
using UnityEngine;

public class refresher : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public virtual void refresh() {
		
	}
}
