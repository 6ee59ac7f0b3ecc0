/*
 * Sets the orthographic size to needWidth times screen height over width, keeping the visible
 * width at twice needWidth: 16 on 1920×1080 gives 9.
 */
using UnityEngine;

public class CameraScr : MonoBehaviour
{
    public float needWidth = 16;

    void Awake()
    {
        Camera.main.orthographicSize = needWidth / Screen.width * Screen.height;

        transform.position = new Vector3(0f, 0.5f, -10f);
    }

    public void setSize(float size)
    {
        Camera.main.orthographicSize = size / Screen.width * Screen.height;
    }
}
