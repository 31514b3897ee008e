// Stand-in for Unity's Input, Time, Screen, Application, PlayerPrefs, Debug, Resources,
// HideInInspector, WaitForSeconds and Coroutine. The host side (SceneRunner) sets the mouse and the
// clock each frame and fills the Resources registry. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Input
    {
        internal static bool held, heldBefore;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button) { return button == 0 && held; }

        public static bool GetMouseButtonDown(int button) { return button == 0 && held && !heldBefore; }

        public static bool GetMouseButtonUp(int button) { return button == 0 && !held && heldBefore; }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get { return SceneRunner.FrameTime; } }
    }

    public static class Screen
    {
        public static int width { get { return 1024; } }
    }

    public static class Application
    {
        /// <summary>The folder the program runs in.</summary>
        public static string dataPath { get { return Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory); } }
    }

    /// <summary>No preference is ever saved here, so every key is unset and reads 0, as in Unity.</summary>
    public static class PlayerPrefs
    {
        public static float GetFloat(string key) { return 0f; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            SceneRunner.log.Add(message == null ? "Null" : message.ToString());
        }
    }

    public static class Resources
    {
        static readonly List<KeyValuePair<string, Object>> assets = new List<KeyValuePair<string, Object>>();

        /// <summary>Host side: makes a prefab of the object (it leaves the scene) under that path.</summary>
        public static void Register(string path, GameObject prefab)
        {
            SceneRunner.Prefab(prefab);
            assets.Add(new KeyValuePair<string, Object>(path, prefab));
        }

        internal static void Clear() { assets.Clear(); }

        public static Object Load(string path)
        {
            foreach (var asset in assets)
                if (asset.Key == path) return asset.Value;
            return null;
        }

        public static Object[] LoadAll(string path)
        {
            var found = new List<Object>();
            foreach (var asset in assets)
                if (asset.Key.StartsWith(path + "/")) found.Add(asset.Value);
            return found.ToArray();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine
    {
        internal readonly IEnumerator routine;
        internal bool done;
        internal object waitFor;
        internal float resumeAt;
        internal int steppedInFrame = -1;

        internal Coroutine(IEnumerator routine) { this.routine = routine; }
    }
}
