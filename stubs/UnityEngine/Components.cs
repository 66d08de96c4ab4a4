// Stand-in for the Unity engine: the components that src/ uses, with no physics or rendering.
using System;

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1, 1);
        public bool flipX;
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    /// <summary>A box of size centred on the transform's position.</summary>
    public class BoxCollider2D : Collider2D
    {
        /// <summary>
        /// Scale and rotation of the transform are ignored here; Unity's box follows them.
        /// </summary>
        public Vector2 size = new Vector2(1, 1);

        public bool OverlapPoint(Vector2 point)
        {
            Vector2 c = transform.position;
            return Math.Abs(point.x - c.x) <= size.x / 2 && Math.Abs(point.y - c.y) <= size.y / 2;
        }

        internal bool Overlaps(BoxCollider2D other)
        {
            Vector2 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Only stored: no body falls here, unlike Unity.
        /// </summary>
        public float gravityScale = 1;
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}
