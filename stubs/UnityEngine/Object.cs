// Stand-in for the Unity engine: objects, components and transforms, kept plain.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static implicit operator bool(Object obj) => (object)obj != null && !obj.destroyed;

        /// <summary>A copy of the object and its components, put in the scene.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.position = original.transform.position;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            // Children are not copied and fields pointing into the original are not redirected,
            // unlike Unity's Instantiate.
            foreach (var component in original.components)
                if (!(component is Transform)) copy.Add(component.Clone());
            return copy;
        }

        public static void Destroy(GameObject obj)
        {
            // Takes effect at once and leaves children alone; Unity destroys at the end of the
            // frame, children included.
            obj.destroyed = true;
            foreach (var component in obj.components) component.destroyed = true;
            Engine.scene.Remove(obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject()
        {
            Add(new Transform());
            Engine.scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public Transform transform => GetComponent<Transform>();
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            Engine.Invoke(component, "Awake");
            return component;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal bool started;

        internal Component Clone()
        {
            var copy = (Component)MemberwiseClone();
            copy.started = false;
            return copy;
        }
    }

    public class Behaviour : Component { }
    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        Vector3 _position;
        Transform _parent;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>Plain angles in degrees, each kept in [0, 360).</summary>
        public Vector3 eulerAngles;

        /// <summary>Moving a transform moves its children by the same amount.</summary>
        public Vector3 position
        {
            get => _position;
            set
            {
                Vector3 delta = value - _position;
                _position = value;
                foreach (var child in children) child.position += delta;
            }
        }

        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                _parent?.children.Add(this);
            }
        }

        public void Rotate(Vector3 axis, float angle)
        {
            // Adds to each angle on its own; Unity turns by a quaternion, so turns about two axes
            // can give other angles.
            Vector3 e = eulerAngles + axis * angle;
            eulerAngles = new Vector3(Wrap(e.x), Wrap(e.y), Wrap(e.z));
        }

        static float Wrap(float angle) => ((angle % 360) + 360) % 360;
    }
}
