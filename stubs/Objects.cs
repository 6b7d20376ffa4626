// Stand-in for the Unity engine, which can't run here: the scene's objects, their components and
// the player loop, with only the members the game's scripts call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed or missing Object tests false.
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        // Clones the object with its components; they wake and start as new ones.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components.Where(c => c is not Transform))
            {
                Component copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                if (copy is MonoBehaviour m) m.awoken = m.started = false;
                clone.components.Add(copy);
            }
            return clone;
        }

        /// <summary>
        /// Destroy acts at once here, removing the object from every search; Unity destroys at the
        /// end of the current frame.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            if (obj is null) return;
            GameObject.live.Remove(obj);
            obj.components.ForEach(c => c.destroyed = true);
            obj.destroyed = true;
        }

        public static void DestroyObject(GameObject obj) => Destroy(obj);

        public static void DontDestroyOnLoad(Component target) => target.gameObject.kept = true;

        public static T[] FindObjectsOfType<T>() => GameObject.live.SelectMany(g => g.components).OfType<T>().ToArray();

        public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => live.Find(g => g.name == name);

        public static GameObject FindWithTag(string tag) => live.Find(g => g.tag == tag);

        // Calls the method on the object's scripts: how the host delivers trigger and collision events.
        public void SendMessage(string methodName, object value = null)
        {
            // A method no script has is skipped silently here; Unity's default SendMessage logs an
            // error when no receiver is found.
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList()) m.Call(methodName, value);
        }

        // A scene load drops every object that DontDestroyOnLoad does not keep.
        internal static void Unload()
        {
            foreach (GameObject g in live.Where(g => !g.kept).ToList()) Destroy(g);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void Call(string method, params object[] args)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
        }
    }

    // The stand-in keeps no hierarchy of positions: rotation and localRotation are the same angles.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }

        public Quaternion rotation { get => new Quaternion(eulerAngles); set => eulerAngles = value.eulerAngles; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        // Facing in the plane, from the angle about z.
        public Vector3 up => new Vector3(-Mathf.Sin(eulerAngles.z * Mathf.Deg2Rad), Mathf.Cos(eulerAngles.z * Mathf.Deg2Rad), 0);

        public void SetParent(Transform parent, bool worldPositionStays) => this.parent = parent;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    // The engine's player loop, which the host calls once a frame.
    public static class Engine
    {
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> scripts = Object.FindObjectsOfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour m in scripts.Where(m => m && !m.awoken))
            {
                m.awoken = true;
                m.Call("Awake");
            }
            foreach (MonoBehaviour m in scripts.Where(m => m && m.enabled && !m.started))
            {
                m.started = true;
                m.Call("Start");
            }
            foreach (MonoBehaviour m in scripts.Where(m => m && m.enabled && m.started)) m.Call("Update");
            // Physics here only moves each Rigidbody2D by velocity times deltaTime after Update;
            // Unity steps physics at a fixed rate and detects collisions and triggers, which this
            // never does.
            foreach (Rigidbody2D rb in Object.FindObjectsOfType<Rigidbody2D>()) rb.transform.position += (Vector3)rb.velocity * Time.deltaTime;
            GUI.labels.Clear();
            // OnGUI runs once a frame here; Unity can call it several times a frame, for layout
            // and repaint events.
            foreach (MonoBehaviour m in scripts.Where(m => m && m.enabled && m.started)) m.Call("OnGUI");
        }

        // Empties the world, as a fresh start of the game.
        public static void Clear()
        {
            GameObject.live.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            AudioListener.volume = 1;
            GUI.labels.Clear();
        }
    }
}
