// Stand-in for the Unity player's frame loop and its static services (Application,
// SceneManager, Input, Time, PlayerPrefs, Debug): Unity is the game's host and can't run
// here. The start (examples/Play) and the tests drive Host: they register a builder for each
// scene in build order, start scene 0, then run frames, hold keys and press buttons.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Every frame advances the clock by exactly this 1/60 s (times the time scale), whereas
        /// Unity's frame time varies from frame to frame.
        /// </summary>
        public const float FrameTime = 1f / 60;
        public static TextWriter Out = Console.Out, Log = Console.Error;
        public static bool Quitting { get; internal set; }

        internal static readonly List<GameObject> Live = new List<GameObject>();
        internal static double Clock;
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();
        static int active = -1;
        static int? pending;

        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal string method;
            internal double wake;
        }

        // Forgets every object, scene, pref and ad of the last run.
        public static void Reset()
        {
            foreach (GameObject g in Live)
            {
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
            }
            Live.Clear(); scenes.Clear(); doomed.Clear(); routines.Clear(); held.Clear(); heldBefore.Clear();
            active = -1; pending = null; Clock = 0; Quitting = false;
            Time.timeScale = 1;
            PlayerPrefs.prefs.Clear();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            RenderSettings.skybox = null;
            Gizmos.Drawn.Clear();
            Stubs.Ads.Reset();
        }

        public static void AddScene(string name, Action build) { scenes.Add((name, build)); }
        public static string SceneName { get { return active < 0 ? null : scenes[active].name; } }
        internal static int SceneIndex { get { return active; } }
        public static List<GameObject> Objects { get { return Live.ToList(); } }
        public static Dictionary<string, object> Prefs { get { return new Dictionary<string, object>(PlayerPrefs.prefs); } }

        // Loads scene 0, as the player does when the game starts.
        public static void Start()
        {
            pending = 0;
            EndOfFrame();
        }

        // Holds a key down through the next frame; held in frames in a row, it is pressed once.
        public static void Hold(KeyCode key) { held.Add(key); }
        internal static bool IsPressed(KeyCode key) { return held.Contains(key) && !heldBefore.Contains(key); }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime) && !Quitting; i++) Frame();
        }

        // One frame: every Start due, the player's input (a button, a key, a touch), every
        // Update, the Invokes and coroutines whose time has come (in scaled time), then the
        // destroys and the scene load asked for during the frame.
        public static void Frame(Action input = null)
        {
            Clock += FrameTime * Time.timeScale;
            List<MonoBehaviour> scripts = Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in scripts.Where(b => b.enabled && !b.started && !b.destroyed))
            {
                b.started = true;
                Call(b, "Start");
            }
            input?.Invoke();
            foreach (MonoBehaviour b in scripts.Where(b => b.enabled && b.started && b.gameObject.activeInHierarchy && !b.destroyed)) Call(b, "Update");
            foreach (Routine r in routines.Where(r => r.wake <= Clock).ToList())
            {
                routines.Remove(r);
                if (r.owner.destroyed) continue;
                if (r.method != null) Call(r.owner, r.method);
                else if (r.owner.gameObject.activeInHierarchy) Resume(r);
            }
            heldBefore.Clear();
            heldBefore.UnionWith(held);
            held.Clear();
            EndOfFrame();
        }

        // Calls a script's method as Unity does (a callback, a button, a message): what it throws
        // is written to the log and the game goes on.
        public static object Call(Component target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m == null) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Fail(target.GetType().Name + "." + method, e.InnerException); }
            catch (ArgumentException e) { Fail(target.GetType().Name + "." + method, e); }
            return null;
        }

        internal static void Fail(string where, Exception e)
        {
            Log.WriteLine("[exception] " + where + ": " + e.GetType().Name + ": " + e.Message);
        }

        internal static void Schedule(Routine r) { routines.Add(r); }

        // Whether an Invoke of the script's method is queued; cancel drops them.
        internal static bool Invoking(MonoBehaviour owner, string method, bool cancel)
        {
            Predicate<Routine> queued = r => r.owner == owner && r.method == method;
            return cancel ? routines.RemoveAll(queued) > 0 : routines.Exists(queued);
        }

        internal static void Resume(Routine r)
        {
            try
            {
                if (!r.steps.MoveNext()) return;
                // Only WaitForSeconds delays a coroutine here; any other yielded value, including
                // a nested IEnumerator or Coroutine, just waits one frame, unlike Unity, which
                // runs a yielded routine to its end before going on.
                r.wake = Clock + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
                routines.Add(r);
            }
            catch (Exception e) { Fail(r.owner.GetType().Name + " coroutine", e); }
        }

        internal static void AwakeAll(GameObject g)
        {
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList().Where(b => !b.awoken))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (Transform child in g.transform.children.ToList())
                if (child.gameObject.activeInHierarchy) AwakeAll(child.gameObject);
        }

        internal static void Destroy(Object o) { doomed.Add(o); }

        internal static void RequestLoad(int index)
        {
            if (index >= 0 && index < scenes.Count) pending = index;
            else Debug.LogError("Scene with build index " + index + " couldn't be loaded");
        }

        internal static void RequestLoad(string name) { RequestLoad(scenes.FindIndex(s => s.name == name)); }

        static void EndOfFrame()
        {
            Flush();
            if (pending is int next)
            {
                pending = null;
                foreach (GameObject g in Live.ToList())
                {
                    GameObject root = g;
                    while (root.transform.parent != null) root = root.transform.parent.gameObject;
                    if (!root.kept) doomed.Add(g);
                }
                Flush();
                active = next;
                Out.WriteLine("[scene] " + scenes[next].name);
                try { scenes[next].build(); }
                catch (Exception e) { Fail("building " + scenes[next].name, e); }
                Flush();
            }
        }

        static void Flush()
        {
            foreach (Object o in doomed.ToList()) Kill(o);
            doomed.Clear();
        }

        static void Kill(Object o)
        {
            if (o.destroyed) return;
            GameObject g = o as GameObject;
            foreach (Component c in g != null ? g.components.ToList() : new List<Component> { (Component)o })
            {
                if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            if (g == null) return;
            foreach (Transform child in g.transform.children.ToList()) Kill(child.gameObject);
            g.destroyed = true;
            g.transform.parent = null;
            Live.Remove(g);
        }
    }

    public static class Application
    {
        /// <summary>
        /// Settable so the start and the tests can take the network away; Unity's property is
        /// read-only and reports the device's state.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int loadedLevel { get { return Host.SceneIndex; } }
        public static void LoadLevel(int index) { Host.RequestLoad(index); }
        /// <summary>
        /// An unknown name becomes index -1, so the error that RequestLoad logs names index -1
        /// instead of the scene.
        /// </summary>
        public static void LoadLevel(string name) { Host.RequestLoad(name); }

        public static void Quit()
        {
            Host.Out.WriteLine("[app] quit");
            // Only raises Quitting, which stops Run and the start's command loop; Unity shuts the
            // player down instead.
            Host.Quitting = true;
        }

        /// <summary>
        /// Only prints the address; Unity hands it to the device to open.
        /// </summary>
        public static void OpenURL(string url) { Host.Out.WriteLine("[app] open " + url); }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Host.IsPressed(key); }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held in memory only and emptied by Reset, unlike Unity's PlayerPrefs, which are saved on
        /// the device between runs.
        /// </summary>
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static string GetString(string key) { return prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetString(string key, string value) { prefs[key] = value; }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Log.WriteLine("[log] " + message); }
        public static void LogError(object message) { Host.Log.WriteLine("[error] " + message); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { buildIndex = Host.SceneIndex }; }
        public static void LoadScene(int sceneBuildIndex) { Host.RequestLoad(sceneBuildIndex); }
    }
}
