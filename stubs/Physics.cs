// A stand-in for the Unity engine: bodies and box colliders, moved and met by StandIn.Engine's plain physics step.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public bool simulated = true;
        [System.NonSerialized] internal List<Collider2D> touching = new List<Collider2D>();

        public bool IsTouchingLayers(int layerMask = -1)
        {
            return touching.Any(c => (layerMask & (1 << c.gameObject.layer)) != 0);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        /// <summary>
        /// Any other ForceMode value is ignored here, where Unity would apply the force according
        /// to its mode.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) { if (mode == ForceMode.VelocityChange) velocity += force; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        internal Rigidbody2D body
        {
            get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody2D b = t.GetComponent<Rigidbody2D>(); if (b != null) return b; } return null; }
        }
        internal virtual Vector2 Size { get { return Vector2.zero; } }
        internal virtual Vector2 Mid { get { return offset; } }
        internal Vector2 Min { get { return Center - Extent; } }
        internal Vector2 Max { get { return Center + Extent; } }
        Vector2 Scale { get { Vector3 s = transform.lossyScale; return new Vector2(Mathf.Abs(s.x), Mathf.Abs(s.y)); } }
        Vector2 Center { get { return (Vector2)transform.position + Mid * Scale; } }
        Vector2 Extent { get { return Size * Scale / 2f; } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        internal override Vector2 Size { get { return size; } }
    }

    /// <summary>Met as the box around its points.</summary>
    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = new Vector2[0];
        internal override Vector2 Size
        {
            get { return new Vector2(points.Max(p => p.x) - points.Min(p => p.x), points.Max(p => p.y) - points.Min(p => p.y)); }
        }
        internal override Vector2 Mid
        {
            get { return offset + new Vector2(points.Max(p => p.x) + points.Min(p => p.x), points.Max(p => p.y) + points.Min(p => p.y)) / 2f; }
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }
}
