// Stand-in for the Unity engine: the scene, the frame loop, input, time and the save folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public enum KeyCode { Space, K, LeftArrow, RightArrow }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static bool GetKey(KeyCode key) => pressed.Contains(key) || held.Contains(key);
    }

    public static class Application
    {
        static string path = Path.Combine(Path.GetTempPath(), "unity-persistent");
        /// <summary>Set by the host; like Unity's, the folder exists when it is read.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(path); return path; }
            // Unity's property has no setter; this one lets the host pick the folder.
            set => path = value;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        /// <summary>
        /// Public properties are written too, unlike Unity's JsonUtility, which writes fields only.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    /// <summary>
    /// The engine's part: the scene of GameObjects, and frames that call Start and Update on the
    /// active objects' scripts and then deliver contacts between BoxCollider2D.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        public static void Clear()
        {
            scene.Clear();
            touching.Clear();
            SceneManagement.SceneManager.loadedScene = null;
        }

        /// <summary>
        /// Only Start and Update run; Unity's FixedUpdate and LateUpdate are never called here.
        /// </summary>
        public static void Frame(float deltaTime, KeyCode[] pressed = null, KeyCode[] held = null)
        {
            Time.deltaTime = deltaTime;
            Input.pressed = new HashSet<KeyCode>(pressed ?? new KeyCode[0]);
            Input.held = new HashSet<KeyCode>(held ?? new KeyCode[0]);
            var scripts = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started && Live(s)))
            {
                script.started = true;
                Invoke(script, "Start");
            }
            foreach (var script in scripts.Where(s => s.started))
                if (Live(script)) Invoke(script, "Update");
            Contacts();
        }

        static bool Live(Component c) => c && c.gameObject.activeSelf;

        /// <summary>
        /// Unlike Unity, contacts here need no Rigidbody2D, and a collision that ends sends no
        /// OnCollisionExit2D.
        /// </summary>
        static void Contacts()
        {
            var boxes = scene.Where(o => o.activeSelf).Select(o => o.GetComponent<BoxCollider2D>()).Where(b => b != null).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].Overlaps(boxes[j])) now.Add((boxes[i], boxes[j]));
            foreach (var (a, b) in now.Where(p => !touching.Contains(p)))
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Send(a, "OnTriggerEnter2D", b);
                    Send(b, "OnTriggerEnter2D", a);
                }
                else
                {
                    Send(a, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                    Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                }
            }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p) && (p.Item1.isTrigger || p.Item2.isTrigger)))
            {
                Send(a, "OnTriggerExit2D", b);
                Send(b, "OnTriggerExit2D", a);
            }
            touching = now;
        }

        static void Send(Component target, string message, object arg)
        {
            if (!Live(target)) return;
            foreach (var script in target.gameObject.components.OfType<MonoBehaviour>().ToList())
                Invoke(script, message, arg);
        }

        internal static void Invoke(Component component, string message, params object[] args)
        {
            var method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && method.GetParameters().Length == args.Length) method.Invoke(component, args);
        }
    }
}
