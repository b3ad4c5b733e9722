// Stands in for Unity's engine (UnityEngine): the player loop that runs scenes frame by frame, and
// the host's controls, which are outside Unity's own API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The host's controls: register the build settings' scenes and load the first, run frames or
    /// seconds, move, press and release the pointer, press a key for one frame, send a message by
    /// name, and reset everything between tests.
    /// </summary>
    public static class Host
    {
        internal const int FrameMs = 20;
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static string[] buildScenes = new string[0];
        internal static string sceneToLoad;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static Dictionary<(int, int), Contact> contacts = new Dictionary<(int, int), Contact>();
        static int frame = -1;
        static long invokeCount;

        /// <summary>Every line the game printed since the last reset.</summary>
        public static readonly List<string> Lines = new List<string>();

        internal static long Now { get { return Math.Max(frame, 0) * (long)FrameMs; } }

        internal static long Ms(float seconds) { return (long)Math.Round(seconds * 1000); }

        internal static void Print(string line)
        {
            Lines.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>Registers the build settings' scenes, loads and starts the first and runs its first frame.</summary>
        public static void Start(params string[] scenes)
        {
            buildScenes = scenes;
            Load(scenes[0]);
            Frame();
        }

        /// <summary>Runs the frames of the given seconds, at least one.</summary>
        public static void Run(float seconds)
        {
            for (long i = Math.Max(1, Ms(seconds) / FrameMs); i > 0; i--) Frame();
        }

        public static void MovePointer(Vector2 position) { Input.pointer = position; }

        public static void Press() { Input.pressed = true; }

        public static void Release() { Input.pressed = false; }

        /// <summary>Holds the key down for one frame.</summary>
        public static void PressKey(KeyCode key)
        {
            Input.keyDown = key;
            Frame();
            Input.keyDown = KeyCode.None;
        }

        /// <summary>
        /// Sends a message by name to the scripts on an active object, as the engine does for an
        /// animation event: private methods too, with the arguments where the method takes them.
        /// </summary>
        public static void Send(GameObject target, string method, params object[] args)
        {
            if (!target.activeInHierarchy) return;
            foreach (MonoBehaviour mb in target.components.OfType<MonoBehaviour>().ToList())
            {
                Call(mb, method, args);
            }
        }

        /// <summary>Clears objects, scenes, time, timers, input and prefs.</summary>
        public static void Reset()
        {
            foreach (Transform t in roots.ToList()) DestroyNow(t.gameObject);
            pendingDestroy.Clear();
            invokes.Clear();
            routines.Clear();
            contacts.Clear();
            frame = -1;
            buildScenes = new string[0];
            sceneToLoad = null;
            Input.pointer = Vector3.zero;
            Input.pressed = false;
            Input.keyDown = KeyCode.None;
            PlayerPrefs.DeleteAll();
            SceneManager.Forget();
            SceneManager.active = default(Scene);
            Lines.Clear();
        }

        /// <summary>
        /// One frame of 0.02 s: Start, FixedUpdate, physics, Update and OnMouseOver, the due Invoke
        /// calls, the due coroutines, then the destroys and a scene load asked for in the frame.
        /// </summary>
        public static void Frame()
        {
            frame++;
            StartScripts();
            foreach (MonoBehaviour mb in Behaviours()) if (Ready(mb)) Call(mb, "FixedUpdate");
            Physics();
            foreach (MonoBehaviour mb in Behaviours()) if (Ready(mb)) Call(mb, "Update");
            // The pointer is a finger: it is over an object only while it is down.
            if (Input.pressed)
            {
                foreach (GameObject go in Colliders().Where(c => c.Holds(Input.pointer)).Select(c => c.gameObject).Distinct().ToList())
                {
                    Send(go, "OnMouseOver");
                }
            }
            foreach (Invocation due in invokes.Where(i => i.due <= Now).OrderBy(i => i.due).ThenBy(i => i.order).ToList())
            {
                if (due.repeat > 0) due.due += due.repeat; else invokes.Remove(due);
                if (due.owner.destroyed) invokes.Remove(due);
                else if (due.owner.gameObject.activeInHierarchy) Call(due.owner, due.method);
            }
            foreach (Routine due in routines.Where(r => r.due <= Now).ToList())
            {
                if (!routines.Contains(due)) continue;
                if (due.owner.destroyed || !due.owner.gameObject.activeInHierarchy) routines.Remove(due);
                else Resume(due);
            }
            foreach (Object o in pendingDestroy.ToList())
            {
                if (o is GameObject go) DestroyNow(go);
                else if (o is Component c && !c.destroyed)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            pendingDestroy.Clear();
            if (sceneToLoad != null)
            {
                string next = sceneToLoad;
                sceneToLoad = null;
                Load(next);
            }
        }

        static void Load(string scene)
        {
            foreach (Transform t in roots.ToList()) if (!t.gameObject.kept) DestroyNow(t.gameObject);
            SceneManager.active = new Scene(scene);
            Debug.Log("Loaded scene " + scene);
            SceneManager.Loaded();
            // A loaded scene starts before any input or message of the next frame.
            StartScripts();
        }

        static void StartScripts()
        {
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.awoken && !mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            }
        }

        static void DestroyNow(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
            foreach (Component c in go.components) c.destroyed = true;
            go.destroyed = true;
            (go.transform.parent == null ? roots : go.transform.parent.children).Remove(go.transform);
        }

        /// <summary>An object and its children, depth first, skipping inactive ones where asked.</summary>
        internal static IEnumerable<GameObject> Tree(GameObject go, bool activeOnly)
        {
            if (activeOnly && !go.activeSelf) yield break;
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
            {
                foreach (GameObject d in Tree(child.gameObject, activeOnly)) yield return d;
            }
        }

        /// <summary>Active objects in hierarchy order: later ones are drawn on top.</summary>
        internal static IEnumerable<GameObject> ActiveObjects()
        {
            return roots.ToList().SelectMany(t => Tree(t.gameObject, true));
        }

        static List<MonoBehaviour> Behaviours()
        {
            return ActiveObjects().SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
        }

        static bool Ready(MonoBehaviour mb)
        {
            return mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy;
        }

        /// <summary>Gives Awake to the scripts of an active object and its children that have not had it.</summary>
        internal static void Awaken(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (MonoBehaviour mb in Tree(go, true).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
            {
                if (mb.awoken) continue;
                mb.awoken = true;
                Call(mb, "Awake");
            }
        }

        /// <summary>Enabled boxes on active objects, but for those of a body that is not simulated.</summary>
        internal static List<BoxCollider2D> Colliders()
        {
            return ActiveObjects().SelectMany(go => go.components).OfType<BoxCollider2D>()
                .Where(c => c.enabled && (c.GetComponentInParent<Rigidbody2D>()?.simulated ?? true)).ToList();
        }

        /// <summary>
        /// Pairs of overlapping boxes where at least one side has a body: trigger messages where
        /// either is a trigger, else a collision. Each side's message goes to its own object.
        /// </summary>
        static void Physics()
        {
            List<BoxCollider2D> boxes = Colliders();
            List<Rigidbody2D> bodies = boxes.Select(c => c.GetComponentInParent<Rigidbody2D>()).ToList();
            var current = new Dictionary<(int, int), Contact>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if ((bodies[i] == null && bodies[j] == null) || (bodies[i] != null && bodies[i] == bodies[j])) continue;
                    if (!boxes[i].Overlaps(boxes[j])) continue;
                    var key = boxes[i].id < boxes[j].id ? (boxes[i].id, boxes[j].id) : (boxes[j].id, boxes[i].id);
                    current[key] = new Contact(boxes[i], boxes[j], boxes[i].isTrigger || boxes[j].isTrigger);
                }
            }
            Dictionary<(int, int), Contact> previous = contacts;
            contacts = current;
            foreach (KeyValuePair<(int, int), Contact> pair in current)
            {
                Contact c = pair.Value;
                if (previous.TryGetValue(pair.Key, out Contact old) && old.trigger == c.trigger)
                {
                    if (c.trigger) c.Send("OnTriggerStay2D");
                    continue;
                }
                if (old != null && old.trigger) old.Send("OnTriggerExit2D");
                c.Send(c.trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D");
            }
            foreach (KeyValuePair<(int, int), Contact> pair in previous)
            {
                if (!current.ContainsKey(pair.Key) && pair.Value.trigger) pair.Value.Send("OnTriggerExit2D");
            }
        }

        internal static object Call(MonoBehaviour mb, string name, params object[] args)
        {
            if (!methods.TryGetValue((mb.GetType(), name), out MethodInfo m))
            {
                for (Type t = mb.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name);
                }
                methods[(mb.GetType(), name)] = m;
            }
            if (m == null) return null;
            try
            {
                return m.Invoke(mb, m.GetParameters().Select((p, i) => i < args.Length ? Convert(args[i], p.ParameterType) : null).ToArray());
            }
            catch (Exception e)
            {
                Exception cause = e is TargetInvocationException ? e.InnerException : e;
                Debug.LogError(cause.GetType().Name + ": " + cause.Message);
                return null;
            }
        }

        static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value) || !(value is IConvertible)) return value;
            try
            {
                return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return value;
            }
        }

        /// <summary>Runs a coroutine to its next yield and schedules the step after it.</summary>
        internal static void Resume(Routine r)
        {
            routines.Remove(r);
            try
            {
                if (!r.steps.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.LogError(e.GetType().Name + ": " + e.Message);
                return;
            }
            r.due = r.steps.Current is WaitForSeconds wait ? Now + Ms(wait.seconds) : Now + 1;
            routines.Add(r);
        }

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly long repeat, order = ++invokeCount;
            internal long due;

            internal Invocation(MonoBehaviour owner, string method, long due, long repeat)
            {
                this.owner = owner;
                this.method = method;
                this.due = due;
                this.repeat = repeat;
            }
        }

        internal sealed class Routine
        {
            internal readonly MonoBehaviour owner;
            internal readonly IEnumerator steps;
            /// <summary>The method it was started by name from, else null.</summary>
            internal readonly string name;
            internal long due;

            internal Routine(MonoBehaviour owner, IEnumerator steps, string name = null)
            {
                this.owner = owner;
                this.steps = steps;
                this.name = name;
            }
        }

        sealed class Contact
        {
            internal readonly BoxCollider2D a, b;
            internal readonly bool trigger;

            internal Contact(BoxCollider2D a, BoxCollider2D b, bool trigger)
            {
                this.a = a;
                this.b = b;
                this.trigger = trigger;
            }

            internal void Send(string message)
            {
                Host.Send(a.gameObject, message, trigger ? b : (object)new Collision2D(b));
                Host.Send(b.gameObject, message, trigger ? a : (object)new Collision2D(a));
            }
        }
    }
}
