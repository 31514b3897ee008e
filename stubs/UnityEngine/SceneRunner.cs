// Host side of the engine stand-in, called only by the start (player/) and the tests: it runs the
// scene as Unity does (Awake on every component, then Start, then each frame FixedUpdate, Update,
// the coroutines and OnGUI, on active objects only), sets the mouse and the GUI input per frame, and
// keeps the log and a journal of the sounds, animations and panels started. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class SceneRunner
    {
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static Vector2? click, typedAt;
        internal static string typed;
        static int frame;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>What Debug.Log and the exceptions caught in messages wrote, oldest first.</summary>
        public static readonly List<string> log = new List<string>();

        /// <summary>The sounds, animations and panels started, oldest first.</summary>
        public static readonly List<string> journal = new List<string>();

        /// <summary>The IMGUI controls that the last frame's OnGUI pass drew, in drawing order.</summary>
        public static readonly List<GuiControl> controls = new List<GuiControl>();

        /// <summary>An empty scene at time 0, with no prefabs and nothing logged.</summary>
        public static void Reset()
        {
            objects.Clear();
            Resources.Clear();
            log.Clear();
            journal.Clear();
            controls.Clear();
            click = typedAt = null;
            Input.held = Input.heldBefore = false;
            Input.mousePosition = new Vector3();
            Time.time = 0f;
            frame = 0;
        }

        /// <summary>Takes the object and its children out of the scene, as a prefab asset.</summary>
        public static GameObject Prefab(GameObject go)
        {
            objects.Remove(go);
            foreach (Transform child in go.transform.children) Prefab(child.gameObject);
            return go;
        }

        /// <summary>The scene's objects that are active, in the order they were made.</summary>
        public static List<GameObject> ActiveObjects()
        {
            return objects.FindAll(go => go.activeInHierarchy);
        }

        static List<MonoBehaviour> Behaviours()
        {
            var found = new List<MonoBehaviour>();
            foreach (GameObject go in ActiveObjects())
                foreach (Component component in go.components)
                    if (component is MonoBehaviour behaviour) found.Add(behaviour);
            return found;
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return !behaviour.IsDestroyed && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>Calls Awake on each active component that has not woken yet.</summary>
        public static void Awake()
        {
            foreach (MonoBehaviour behaviour in Behaviours())
                if (!behaviour.awoken && Live(behaviour))
                {
                    behaviour.awoken = true;
                    Invoke(behaviour, "Awake");
                }
        }

        /// <summary>Calls Start on each active component that has woken and not started yet.</summary>
        public static void Start()
        {
            foreach (MonoBehaviour behaviour in Behaviours())
                if (behaviour.awoken && !behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    Invoke(behaviour, "Start");
                }
        }

        /// <summary>The mouse for the frames to come: its screen position and whether the left button is held.</summary>
        public static void Mouse(Vector3 position, bool held)
        {
            Input.mousePosition = position;
            Input.held = held;
        }

        /// <summary>A GUI click at that GUI point, given to the next frame.</summary>
        public static void Click(Vector2 point)
        {
            click = point;
        }

        /// <summary>Text typed into the text field at that GUI point in the next frame.</summary>
        public static void Type(Vector2 point, string text)
        {
            typedAt = point;
            typed = text;
        }

        public static void Frame()
        {
            Awake();
            Start();
            Send("FixedUpdate");
            Send("Update");
            foreach (MonoBehaviour behaviour in Behaviours())
                foreach (Coroutine coroutine in behaviour.coroutines.ToArray())
                    if (Live(behaviour) && Ready(coroutine)) Step(behaviour, coroutine);
            GUI.BeginPass();
            Send("OnGUI");
            click = typedAt = null;
            Input.heldBefore = Input.held;
            Time.time += FrameTime;
            frame++;
        }

        /// <summary>Whether any coroutine of the component is still running.</summary>
        public static bool Running(MonoBehaviour behaviour)
        {
            return behaviour.coroutines.Count > 0;
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
                if (Live(behaviour)) Invoke(behaviour, message);
        }

        /// <summary>The message as declared by the most-derived class that has it, private ones included.</summary>
        internal static void Invoke(MonoBehaviour behaviour, string message)
        {
            Type type = behaviour.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                messages[(type, message)] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
        }

        static void LogException(Exception e)
        {
            log.Add(e.GetType().Name + ": " + e.Message);
        }

        static bool Ready(Coroutine coroutine)
        {
            if (coroutine.done || coroutine.steppedInFrame == frame) return false;
            if (coroutine.waitFor is Coroutine inner) return inner.done;
            if (coroutine.waitFor is WaitForSeconds) return Time.time >= coroutine.resumeAt;
            return true;
        }

        internal static void Step(MonoBehaviour behaviour, Coroutine coroutine)
        {
            coroutine.steppedInFrame = frame;
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                LogException(e);
                more = false;
            }
            if (!more)
            {
                coroutine.done = true;
                behaviour.coroutines.Remove(coroutine);
                return;
            }
            coroutine.waitFor = coroutine.routine.Current;
            if (coroutine.waitFor is WaitForSeconds wait) coroutine.resumeAt = Time.time + wait.seconds;
        }
    }
}
