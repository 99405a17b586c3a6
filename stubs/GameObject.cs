// Stand-in of the Unity engine's objects and scene (not Unity): only the members src/ calls,
// plus the engine's frame, Application.RunFrame.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        // As in Unity, an object of an unloaded scene counts as false.
        public static implicit operator bool(Object o) => o != null && !o.destroyed;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            eulerAngles = new Vector3(Degrees(Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z))), Degrees(Math.Atan2(d.x, d.z)), 0f);
        }

        static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the coroutine only up to its first yield and never resumes it, unlike Unity, which
        /// continues it on later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => routine.MoveNext();
    }

    public class WaitForSeconds
    {
        /// <summary>
        /// The seconds are ignored; in Unity this yield waits that long in scaled time.
        /// </summary>
        public WaitForSeconds(float seconds)
        {
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        internal bool started;
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unlike Unity, no OnEnable or OnDisable is sent here.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(o => o.activeSelf && o.tag == tag);

        public void SendMessage(string methodName, object value = null)
        {
            if (!Send(methodName, value))
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal bool Send(string methodName, object value)
        {
            bool received = false;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (method != null)
                {
                    method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
                    received = true;
                }
            }
            return received;
        }
    }
}
