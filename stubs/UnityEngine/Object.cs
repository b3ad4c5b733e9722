// Stands in for Unity's engine (UnityEngine): objects, game objects and their components. It
// renders nothing; Host runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Game objects keep their components in a list and register themselves as roots with Host,
    /// which runs the frames, gives Awake to scripts and carries out at the end of each frame the
    /// destroys queued here. Instantiate copies a whole tree and then has Host wake the copy's
    /// scripts.
    /// </summary>
    public class Object
    {
        static int lastId;
        internal int id = ++lastId;
        internal bool destroyed;

        public virtual string name { get; set; }

        // A destroyed object compares equal to null and converts to false, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        /// <summary>Destroys the object at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj)) Host.pendingDestroy.Add(obj);
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = Copy(original);
            copy.transform.Attach(parent, false);
            Host.Awaken(copy);
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            GameObject copy = Copy(original);
            copy.transform.Attach(parent, false);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Host.Awaken(copy);
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Host.ActiveObjects().SelectMany(go => go.components).OfType<T>().FirstOrDefault();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }

        /// <summary>
        /// Copies an object with its children and components; fields of the copies that point into
        /// the original are pointed at the copy's own parts.
        /// </summary>
        static GameObject Copy(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, map);
            copy.name = original.name + "(Clone)";
            foreach (Component c in map.Values.OfType<Component>())
            {
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(c);
                        if (value is Object o && map.TryGetValue(o, out Object mapped))
                        {
                            f.SetValue(c, mapped);
                        }
                        else if (value is Object[] array && f.FieldType.GetElementType() != null)
                        {
                            var mappedArray = Array.CreateInstance(f.FieldType.GetElementType(), array.Length);
                            for (int i = 0; i < array.Length; i++)
                            {
                                mappedArray.SetValue(array[i] != null && map.TryGetValue(array[i], out Object m) ? m : array[i], i);
                            }
                            f.SetValue(c, mappedArray);
                        }
                    }
                }
            }
            return copy;
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, activeSelfValue = source.activeSelfValue };
            RectTransform from = (RectTransform)source.transform, to = (RectTransform)copy.transform;
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            to.sizeDelta = from.sizeDelta;
            map[source] = copy;
            map[from] = to;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                // Every field is copied as it stands here, so lists and other references that are
                // not Unity objects stay shared with the original, and private fields keep their
                // values. Unity builds the copy from serialized fields only.
                var cc = (Component)c.MemberwiseClone();
                cc.id = ++lastId;
                cc.gameObject = copy;
                if (cc is MonoBehaviour mb) mb.awoken = mb.started = false;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children)
            {
                CopyTree(child.gameObject, map).transform.Attach(to, false);
            }
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool kept;

        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, unlike Unity, where a new GameObject
            // gets a plain Transform.
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            Host.roots.Add(transform);
        }

        public Transform transform { get; }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return activeSelfValue; } }

        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is sent here, unlike Unity, which sends them when the
            // object's active state in the hierarchy changes.
            activeSelfValue = value;
            if (value) Host.Awaken(this);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

        /// <summary>Skips inactive objects, but not disabled components.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            return activeInHierarchy ? Host.Tree(this, true).SelectMany(go => go.components).OfType<T>().ToArray() : new T[0];
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour) Host.Awaken(this);
            return c;
        }

        /// <summary>Finds an active object by name, or by a path of names with '/'.</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Trim('/').Split('/');
            IEnumerable<GameObject> starts = name.StartsWith("/")
                ? Host.roots.Select(t => t.gameObject).Where(go => go.activeInHierarchy)
                : Host.ActiveObjects();
            foreach (GameObject start in starts.Where(go => go.name == path[0]).ToList())
            {
                Transform t = start.transform;
                for (int i = 1; i < path.Length && t != null; i++)
                {
                    t = t.Find(path[i]);
                    if (t != null && !t.gameObject.activeInHierarchy) t = null;
                }
                if (t != null) return t.gameObject;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Host.Invocation(this, methodName, Host.Now + Host.Ms(time), 0));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.invokes.Add(new Host.Invocation(this, methodName, Host.Now + Host.Ms(time), Host.Ms(repeatRate)));
        }

        public void StartCoroutine(string methodName) { StartCoroutine(methodName, null); }

        public void StartCoroutine(string methodName, object value)
        {
            var routine = (IEnumerator)Host.Call(this, methodName, value == null ? new object[0] : new[] { value });
            if (routine != null) Host.Resume(new Host.Routine(this, routine, methodName));
        }

        /// <summary>Runs to the first yield at once.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine != null) Host.Resume(new Host.Routine(this, routine));
        }

        /// <summary>Stops only the coroutine that was started with this same enumerator.</summary>
        public void StopCoroutine(IEnumerator routine)
        {
            Host.routines.RemoveAll(r => r.steps == routine);
        }

        /// <summary>Stops the coroutines of this script that were started by this name.</summary>
        public void StopCoroutine(string methodName)
        {
            Host.routines.RemoveAll(r => r.owner == this && r.name == methodName);
        }

        public static void print(object message) { Debug.Log(message); }
    }
}
