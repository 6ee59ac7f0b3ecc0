/*
 * Records both doors' positions in Start and moves the doors back there whenever refresh is
 * called.
 */
using UnityEngine;

public class refr12 : refresher {

    public Transform door1, door2;

    Vector3 vec, vec2;
	// Use this for initialization
	void Start () {
        vec = door1.position;
        vec2 = door2.position;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void refresh()
    {
        door1.position = vec;
        door2.position = vec2;
    }
}
