// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a transform tree with components, tags and activation, run by
// EngineHost. Not Unity's code; only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string _name;

        public virtual string name { get { return _name; } set { _name = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public static Object Instantiate(Object original)
        {
            return EngineHost.Instantiate(original);
        }

        public static void Destroy(Object obj)
        {
            EngineHost.QueueDestroy(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            EngineHost.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            // Marks the root of the hierarchy, so passing a child also works. Unity applies
            // DontDestroyOnLoad only to root objects and warns when given a child.
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        /// <summary>
        /// Returns the bare name. Unity's Object.ToString adds the type in parentheses after the
        /// name.
        /// </summary>
        public override string ToString() { return name; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool keepOnLoad;
        internal bool isPrefab;
        internal string sourcePath;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            AddComponentInternal(typeof(Transform));
            EngineHost.AddRoot(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfFlag; } }

        public bool activeInHierarchy
        {
            get
            {
                if (isPrefab || destroyed) return false;
                for (Transform t = transform; t != null; t = t.parent)
                    if (!t.gameObject.activeSelfFlag) return false;
                return true;
            }
        }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public T GetComponentInChildren<T>() where T : class
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public void SetActive(bool value)
        {
            activeSelfFlag = value;
            // Turning off only clears the flag, and turning on only calls Wake. Unity also sends
            // OnEnable and OnDisable to the object's scripts.
            if (value && activeInHierarchy) EngineHost.Wake(this);
        }

        internal Component AddComponentInternal(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = AddComponentInternal(type);
            if (activeInHierarchy) EngineHost.Wake(this);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T t) return t;
            return null;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
        {
            List<T> found = new List<T>();
            Collect(transform, found, includeInactive);
            return found.ToArray();
        }

        private static void Collect<T>(Transform t, List<T> found, bool includeInactive) where T : class
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy && !t.gameObject.isPrefab) return;
            foreach (Component c in t.gameObject.components)
                if (!c.destroyed && c is T x) found.Add(x);
            foreach (Transform child in t.children.ToArray()) Collect(child, found, includeInactive);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && !c.destroyed) EngineHost.CallMessage(c, methodName, value);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>
        /// A tag that is not defined gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in EngineHost.AllObjects())
                if (go.tag == tag && go.activeInHierarchy) found.Add(go);
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public AudioSource audio { get { return owner.GetComponent<AudioSource>(); } }
        public Renderer renderer { get { return owner.GetComponent<Renderer>(); } }
        public Camera camera { get { return owner.GetComponent<Camera>(); } }

        public T GetComponentInChildren<T>() where T : class { return owner.GetComponentInChildren<T>(); }
        public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class { return owner.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            // Only stores the flag. In Unity, changing enabled on a MonoBehaviour calls its
            // OnEnable or OnDisable.
            set { _enabled = value; }
        }
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal object waiting;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineHost.StartCoroutine(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            EngineHost.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineHost.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke() { EngineHost.CancelInvoke(this, null); }

        public void CancelInvoke(string methodName) { EngineHost.CancelInvoke(this, methodName); }

        public bool IsInvoking(string methodName) { return EngineHost.IsInvoking(this, methodName); }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform _parent;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get { return _parent; }
            set
            {
                if (_parent != null) _parent.children.Remove(this);
                else EngineHost.RemoveRoot(gameObject);
                // The local position is kept as it is, so the world position moves with the new
                // parent. Unity's parent setter keeps the world position instead.
                _parent = value;
                if (value != null) value.children.Add(this);
                else EngineHost.AddRoot(gameObject);
            }
        }

        internal void SetParentQuiet(Transform value)
        {
            _parent = value;
            if (value != null) value.children.Add(this);
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t._parent != null) t = t._parent;
                return t;
            }
        }

        public Vector3 position
        {
            // Rotation is ignored: the world position is the parent's position plus the local
            // position scaled per axis. Unity also rotates it by the parent's rotation.
            get { return _parent == null ? localPosition : _parent.position + Vector3.Scale(localPosition, _parent.lossyScale); }
            set { localPosition = _parent == null ? value : Vector3.Divide(value - _parent.position, _parent.lossyScale); }
        }

        public Vector3 lossyScale
        {
            get { return _parent == null ? localScale : Vector3.Scale(localScale, _parent.lossyScale); }
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children)
                    if (c.gameObject.name == part && !c.gameObject.destroyed) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }
}
