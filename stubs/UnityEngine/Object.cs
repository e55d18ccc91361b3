// Stand-in of the Unity engine, not Unity itself: objects, components and scripts of the one loaded scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Destroys at once, so the object leaves Engine.Objects and reads as null immediately;
        /// Unity delays the actual destruction until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
                go.Destroy();
            obj.destroyed = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }

        // As in Unity, a destroyed object equals null and converts to false.
        public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null) && !obj.destroyed; }
        public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (!a && !b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return this == other as Object; }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        /// <summary>
        /// Only deactivation reaches scripts, and OnDisable goes only to scripts that have started;
        /// Unity calls OnEnable when an object is reactivated and OnDisable on enabled scripts
        /// whether or not they started.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (was && !value)
                Disable();
        }

        void Disable()
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().Where(m => m.started))
                script.Call("OnDisable");
            foreach (Transform child in transform.children.Where(c => c.gameObject.activeSelf))
                child.gameObject.Disable();
        }

        internal void Destroy()
        {
            SetActive(false);
            transform.parent?.children.Remove(transform);
            Forget();
        }

        void Forget()
        {
            destroyed = true;
            Engine.Objects.Remove(this);
            components.ForEach(c => c.destroyed = true);
            transform.children.ForEach(c => c.gameObject.Forget());
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(System.Type type)
        {
            Component component = (Component)System.Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Any tag string is accepted and an unmatched one gives null; Unity throws for a tag that
        /// is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            return Engine.Objects.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
                script.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }

        // Calls a script's method by name, whatever its access, as Unity calls Start, Update and messages.
        internal void Call(string method, params object[] args)
        {
            MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            info?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class ExecuteInEditMode : System.Attribute { }
}
