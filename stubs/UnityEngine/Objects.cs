// Stand-in for the Unity engine (UnityEngine): the scene objects and components that the game's
// scripts call, written from those calls. Not Unity's code; nothing here renders.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original)
        {
            return Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity);
        }

        /// <summary>Puts a copy of a placeholder into the scene as "name(Clone)".</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            // The copy takes only the name plus (Clone), the tag and the position; no components
            // are copied, unlike Unity, which clones every component and child.
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            return copy;
        }

        /// <summary>The object goes at the end of the frame; null does nothing.</summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject is queued; a component passed here stays in place, whereas Unity
            // would remove that component.
            if (obj is GameObject target) EngineHost.doomed.Add(target);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept, gone;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = Attach(new Transform());
            if (inScene) EngineHost.scene.Add(this);
        }

        public bool activeSelf => active;
        internal bool Live => active && !gone;

        public static GameObject Find(string name)
        {
            return EngineHost.scene.FirstOrDefault(g => g.Live && g.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineHost.scene.Where(g => g.Live && g.tag == tag).ToArray();
        }

        /// <summary>Behaviours get Main and Awake when their object is first active.</summary>
        public void SetActive(bool value)
        {
            active = value;
            foreach (var c in components.ToArray()) Wake(c);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = Attach(new T());
            Wake(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName)
        {
            EngineHost.Send(this, methodName, null);
        }

        T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        void Wake(Component c)
        {
            if (!active || c.awake) return;
            c.awake = true;
            EngineHost.Call(c, "Main", null);
            EngineHost.Call(c, "Awake", null);
        }
    }

    public class Component : Object
    {
        internal bool awake, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine at once up to its first yield.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            EngineHost.StartRoutine(this, routine);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineHost.repeats.Add(new EngineHost.Repeat { owner = this, method = methodName, due = EngineHost.clock + time, rate = repeatRate });
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }
    }
}
