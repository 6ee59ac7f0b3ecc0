/*
 * Turns a touch on a joystick fixed in place into an input vector. Offsets are measured from the
 * background's screen point, which Start caches. Pointer down is handled as a drag, and release
 * zeroes both the vector and the handle.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;

public class FixedJoystick : Joystick
{
    Vector2 joystickPosition = Vector2.zero;
    Camera cam = new Camera();

    void Start()
    {
        joystickPosition = RectTransformUtility.WorldToScreenPoint(cam, background.position);
    }

    public override void OnDrag(PointerEventData eventData)
    {
        Vector2 direction = eventData.position - joystickPosition;
        // The radius is half the background width: with width 200, a 50-pixel offset gives
        // magnitude 0.5, and anything beyond 100 pixels gives a unit vector.
        inputVector = (direction.magnitude > background.sizeDelta.x / 2f) ? direction.normalized : direction / (background.sizeDelta.x / 2f);
        ClampJoystick();
        handle.anchoredPosition = (inputVector * background.sizeDelta.x / 2f) * handleLimit;
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        inputVector = Vector2.zero;
        handle.anchoredPosition = Vector2.zero;
    }
}
