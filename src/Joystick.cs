/*
 * Base of the on-screen joysticks: the event system hands them the pointer's press, drag and
 * release. The background's width gives the reach, the handle shows the input vector scaled by
 * handleLimit, and ClampJoystick keeps that vector within the unit circle.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public abstract class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float handleLimit = 1f;
    public RectTransform background;
    public RectTransform handle;
    protected Vector2 inputVector = Vector2.zero;

    public abstract void OnDrag(PointerEventData eventData);

    public abstract void OnPointerDown(PointerEventData eventData);

    public abstract void OnPointerUp(PointerEventData eventData);

    protected void ClampJoystick()
    {
        if (inputVector.magnitude > 1f)
        {
            inputVector = inputVector.normalized;
        }
    }
}
