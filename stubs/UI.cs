/*
 * Engine stand-in for the UI: buttons with their click event, images, texts, rect transforms and
 * the pointer event data that the event system hands to the pointer handlers. Nothing is drawn.
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        /// <summary>The position from the anchors, which sit at the parent's centre here.</summary>
        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>A camera that is on no object renders nothing, so the point is taken as
        /// already on the screen (an overlay canvas).</summary>
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) =>
            cam == null || cam.gameObject == null ? (Vector2)worldPoint : cam.WorldToScreenPoint(worldPoint);
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke()
        {
            foreach (var c in calls.ToArray()) c();
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public struct ColorBlock
    {
        public Color normalColor { get; set; }
        public Color pressedColor { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
        public ColorBlock colors = new ColorBlock { normalColor = Color.white, pressedColor = new Color(0.78f, 0.78f, 0.78f) };
        public Image image => GetComponent<Image>();
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
}
