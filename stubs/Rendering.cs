/*
 * Engine stand-in for what draws and plays: nothing is rendered and no sound is heard. Each part
 * keeps the state the scripts set (sprite, colour, text, line points, animation state, playing)
 * so that the host can read it.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Orthographic, as in this game.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>Pixels map to world units through orthographicSize around the camera's position;
        /// z is the camera's z plus the given distance.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
        }

        internal Vector2 WorldToScreenPoint(Vector3 w)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector2((w.x - c.x) / unit + Screen.width / 2f, (w.y - c.y) / unit + Screen.height / 2f);
        }
    }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
        public int fontSize;
    }

    public class LineRenderer : Renderer
    {
        readonly List<Vector3> points = new List<Vector3>();

        public int positionCount
        {
            get => points.Count;
            set
            {
                while (points.Count < value) points.Add(Vector3.zero);
                if (points.Count > value) points.RemoveRange(value, points.Count - value);
            }
        }

        public void SetVertexCount(int count) => positionCount = count;
        public void SetPosition(int index, Vector3 position) => points[index] = position;
        public Vector3 GetPosition(int index) => points[index];
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        /// <summary>The state last played.</summary>
        public string state { get; private set; }
        public void Play(string stateName) => state = stateName;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}
