// Stand-in for the Unity engine: vectors and 2D physics, written from what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 right => new Vector3(1, 0);

        public static Vector3 left => new Vector3(-1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    /// <summary>
    /// An upright box in the plane, as colliders and camera views take up.
    /// </summary>
    internal struct Box
    {
        public Vector2 min, max;

        public Box(Vector2 center, Vector2 size)
        {
            min = new Vector2(center.x - size.x / 2, center.y - size.y / 2);
            max = new Vector2(center.x + size.x / 2, center.y + size.y / 2);
        }

        /// <summary>
        /// True when the two share more than a touch of eps.
        /// </summary>
        public bool Overlaps(Box other, float eps = 1e-4f) =>
            min.x < other.max.x - eps && other.min.x < max.x - eps && min.y < other.max.y - eps && other.min.y < max.y - eps;

        /// <summary>
        /// True when the segment from a to b meets the box.
        /// </summary>
        public bool Meets(Vector2 a, Vector2 b)
        {
            float enter = 0, leave = 1;
            return Slab(a.x, b.x - a.x, min.x, max.x, ref enter, ref leave) && Slab(a.y, b.y - a.y, min.y, max.y, ref enter, ref leave);
        }

        static bool Slab(float from, float along, float low, float high, ref float enter, ref float leave)
        {
            if (Math.Abs(along) < 1e-9f)
                return from >= low && from <= high;
            var (t0, t1) = ((low - from) / along, (high - from) / along);
            enter = Math.Max(enter, Math.Min(t0, t1));
            leave = Math.Min(leave, Math.Max(t0, t1));
            return enter <= leave;
        }
    }

    /// <summary>
    /// Mass 1; falls by gravityScale each physics step and moves by its velocity.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public Vector2 velocity;

        /// <summary>
        /// The force acts for one physics step.
        /// </summary>
        public void AddForce(Vector2 force) => velocity = velocity + force * Time.deltaTime;
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    /// <summary>
    /// Centred on its object.
    /// </summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal Box Box() => new Box(transform.position, size);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        internal Collision2D(GameObject other) => gameObject = other;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        public static Vector2 gravity => new Vector2(0, -9.81f);

        /// <summary>
        /// The first collider on a layer of the mask that the segment from start to end meets.
        /// </summary>
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask) => new RaycastHit2D
        {
            collider = Engine.Live().Select(o => o.GetComponent<BoxCollider2D>())
                .FirstOrDefault(c => c != null && (layerMask & 1 << c.gameObject.layer) != 0 && c.Box().Meets(start, end))
        };
    }

    public struct LayerMask
    {
        static readonly Dictionary<string, int> layers = new Dictionary<string, int>
        {
            ["Default"] = 0, ["TransparentFX"] = 1, ["Ignore Raycast"] = 2, ["Water"] = 4, ["UI"] = 5, ["Ground"] = 8
        };

        public static int NameToLayer(string layerName) => layers.TryGetValue(layerName, out var layer) ? layer : -1;
    }
}
