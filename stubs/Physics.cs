/*
 * Engine stand-in for 2D physics, which is not simulated: bodies keep the velocity, gravity scale
 * and constraints that are set; colliders are compared by their bounds (box size and offset,
 * circle radius, taken through their transforms) for IsTouching and the overlap queries. Contacts
 * are delivered by the host with SendMessage.
 */
using System.Linq;

namespace UnityEngine
{
    [System.Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezeAll = 7 }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public float gravityScale = 1;
        public float mass = 1;
        public RigidbodyConstraints2D constraints;

        /// <summary>A force acts for one fixed step of 0.02 s.</summary>
        public void AddForce(Vector2 force) => velocity += force * 0.02f / mass;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal Vector2 centre
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y);
            }
        }

        /// <summary>Half extents of the box that bounds it, or null where it has no area.</summary>
        internal abstract Vector2? half { get; }
        internal virtual bool round => false;
        internal bool live => enabled && gameObject.activeInHierarchy && half.HasValue;

        /// <summary>Whether a circle at p with radius r meets this collider.</summary>
        internal bool meets(Vector2 p, float r)
        {
            Vector2 c = centre, h = half.Value;
            if (round) return (p - c).magnitude <= h.x + r;
            float dx = System.Math.Max(System.Math.Abs(p.x - c.x) - h.x, 0), dy = System.Math.Max(System.Math.Abs(p.y - c.y) - h.y, 0);
            return dx * dx + dy * dy <= r * r;
        }

        public bool IsTouching(Collider2D collider)
        {
            if (collider == null || !live || !collider.live) return false;
            if (round) return collider.meets(centre, half.Value.x);
            if (collider.round) return meets(collider.centre, collider.half.Value.x);
            Vector2 a = centre, b = collider.centre, ha = half.Value, hb = collider.half.Value;
            return System.Math.Abs(a.x - b.x) <= ha.x + hb.x && System.Math.Abs(a.y - b.y) <= ha.y + hb.y;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2? half
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Vector2(System.Math.Abs(size.x * s.x) / 2, System.Math.Abs(size.y * s.y) / 2);
            }
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override bool round => true;
        internal override Vector2? half
        {
            get
            {
                Vector3 s = transform.lossyScale;
                float r = radius * System.Math.Max(System.Math.Abs(s.x), System.Math.Abs(s.y));
                return new Vector2(r, r);
            }
        }
    }

    /// <summary>Its points are never set by the scripts, so it has no area here.</summary>
    public class PolygonCollider2D : Collider2D
    {
        internal override Vector2? half => null;
    }

    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) => OverlapCircleAll(point, radius, ~0);

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask) =>
            Engine.objects.Where(o => o.activeInHierarchy && (layerMask & (1 << o.layer)) != 0)
                .SelectMany(o => o.GetComponents<Collider2D>()).Where(c => c.live && c.meets(point, radius)).ToArray();

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
            OverlapCircleAll(point, radius, layerMask).FirstOrDefault();
    }
}
