/*
 * Plays the assigned audio source whenever a collider tagged Player starts touching this one, but
 * only while LocScr.sound equals 1.
 */
using UnityEngine;

public class playOnColScr : MonoBehaviour
{
    public AudioSource aus;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if ((collision.gameObject.tag == "Player") && (LocScr.sound == 1))
        {
            aus.Play();
        }
    }

}
