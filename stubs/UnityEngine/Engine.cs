// Stand-in for the Unity engine, which can't be had here: the frame loop, scene loading and the
// engine's services (time, input, screen, prefs, log). The host program plays the engine's part
// through the members of Engine.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FixedStep = 0.02f;
        // Where print, Debug.Log, OpenURL and scene loads are written; tests may read it.
        public static System.Action<string> Log = System.Console.WriteLine;
        // The scene list in build order: a name and what builds the scene.
        public static readonly List<(string Name, System.Action Build)> Scenes = new List<(string, System.Action)>();
        public static bool quit;
        public static int frame;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        public static IReadOnlyList<GameObject> Objects => objects;
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<Object, double> destroys = new Dictionary<Object, double>();
        internal static double clock;
        static float fixedTime;
        static int requested = -1;
        internal static AsyncOperation loading;
        static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

        internal class Pending
        {
            public MonoBehaviour owner; public string method; public double due;
            public Pending(MonoBehaviour owner, string method, double due) { this.owner = owner; this.method = method; this.due = due; }
        }

        internal class Routine
        {
            public MonoBehaviour owner; public IEnumerator body; public int frame; public double due; public AsyncOperation waiting;
            public Routine(MonoBehaviour owner, IEnumerator body) { this.owner = owner; this.body = body; }
        }

        // Clears the whole engine: no scene, prefs in memory and empty, time running.
        public static void Reset()
        {
            Unload();
            PlayerPrefs.Use(null);
            Time.timeScale = 1; AudioListener.volume = 1; Random.Seed();
            GUI.Drawn.Clear(); Input.keys.Clear(); Input.acceleration = new Vector3(0, 0, 0);
            quit = false; requested = -1; frame = 0; clock = 0; fixedTime = 0;
        }

        public static void LoadScene(int index)
        {
            Unload();
            Application.loadedLevel = index;
            Log("scene " + index + " " + Scenes[index].Name);
            Scenes[index].Build();
        }

        static void Unload()
        {
            foreach (var o in objects.ToArray()) Kill(o);
            invokes.Clear(); routines.Clear(); destroys.Clear();
        }

        internal static int Request(int index) => requested = index;

        public static void Press(KeyCode key) => Input.keys.Add(key);

        public static void Click(float x, float y) => GUI.click = (x * Screen.width, y * Screen.height);

        public static void Frame()
        {
            frame++;
            clock += Time.deltaTime;
            foreach (var b in Behaviours())
                if (!b.started && Live(b, false))
                {
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
                }
            fixedTime += Time.deltaTime;
            while (fixedTime >= FixedStep - 1e-6f)
            {
                fixedTime -= FixedStep;
                foreach (var b in Behaviours()) if (Live(b)) Call(b, "FixedUpdate");
                foreach (var o in objects.ToArray()) o.GetComponent<Rigidbody>()?.Step();
            }
            foreach (var b in Behaviours()) if (Live(b)) Call(b, "Update");
            foreach (var i in invokes.ToArray())
                if (i.due <= clock + 1e-6 && invokes.Remove(i) && !i.owner.destroyed) Call(i.owner, i.method);
            foreach (var r in routines.ToArray())
                if (r.frame < frame && r.due <= clock + 1e-6 && (r.waiting == null || r.waiting.isDone) && routines.Remove(r) && !r.owner.destroyed) Resume(r);
            GUI.Drawn.Clear();
            // OnGUI runs once per frame here, after the coroutines, unlike Unity, which calls it
            // once for each GUI event, often several times a frame.
            foreach (var b in Behaviours()) if (Live(b)) Call(b, "OnGUI");
            GUI.click = null;
            foreach (var d in new List<KeyValuePair<Object, double>>(destroys))
                if (d.Value <= clock + 1e-6) { destroys.Remove(d.Key); Kill(d.Key); }
            Input.keys.Clear();
            if (requested >= 0)
            {
                int index = requested;
                requested = -1;
                LoadScene(index);
                if (loading != null) loading.isDone = true;
                loading = null;
            }
        }

        public static void Run(float seconds)
        {
            for (int n = (int)System.Math.Round(seconds / FixedStep); n > 0 && !quit; n--) Frame();
        }

        internal static void Resume(Routine r)
        {
            if (!r.body.MoveNext()) return;
            r.frame = frame;
            r.due = r.body.Current is WaitForSeconds w ? clock + w.seconds : 0;
            r.waiting = r.body.Current as AsyncOperation;
            routines.Add(r);
        }

        internal static void DestroyLater(Object obj, float seconds)
        {
            if (obj is null || obj.destroyed) return;
            double due = clock + seconds;
            if (!destroys.TryGetValue(obj, out var earlier) || due < earlier) destroys[obj] = due;
        }

        static void Kill(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                foreach (var c in go.components) c.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var o in objects.ToArray())
                foreach (var c in o.components.ToArray())
                    if (c is MonoBehaviour b) list.Add(b);
            return list;
        }

        // Enabled on an active object, and started unless it is being started.
        static bool Live(MonoBehaviour b, bool started = true) => !b.destroyed && b.enabled && b.gameObject.activeSelf && b.started == started;

        // Finds a message or invoked method by name on the class or its bases, whatever its access.
        static object Call(MonoBehaviour target, string name)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
            {
                for (var t = target.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                methods[key] = method;
            }
            try
            {
                return method?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is logged and the frame goes on.
                Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + target.GetType().Name + "." + name);
                return null;
            }
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        // A player on a device, never the editor.
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static void LoadLevel(int index) => Engine.Request(index);
        public static AsyncOperation LoadLevelAsync(string name)
        {
            Engine.Request(Engine.Scenes.FindIndex(s => s.Name == name));
            return Engine.loading = new AsyncOperation();
        }
        // No browser here: the address is written out.
        public static void OpenURL(string url) => Engine.Log("open " + url);
        public static void Quit() => Engine.quit = true;
    }

    public enum RuntimePlatform { Android, WindowsEditor }
    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        // A device's spinner: nothing to show here.
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() { }
    }

    public class AsyncOperation
    {
        public bool isDone;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// deltaTime is always 0.02 times timeScale here, unlike Unity, where it is the real time
        /// the last frame took.
        /// </summary>
        public static float deltaTime => Engine.FixedStep * timeScale;
    }

    public static class Screen
    {
        /// <summary>
        /// Screen size is a settable field here, 1000 by 500 unless changed, unlike Unity, where it
        /// is read-only and reports the actual display.
        /// </summary>
        public static int width = 1000;
        public static int height = 500;
    }

    public enum KeyCode { A, D, F, N, R, Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 acceleration;
        /// <summary>
        /// Both key checks are true only in the frame a key was pressed, since Frame clears the
        /// keys at its end, unlike Unity's GetKey, which stays true while the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static bool GetKeyDown(string name) => System.Enum.TryParse(name, true, out KeyCode key) && keys.Contains(key);
    }

    public static class Random
    {
        static System.Random source;
        internal static void Seed() => source = new System.Random(1);
        /// <summary>
        /// Random is seeded with 1 before first use and on Reset, so every run repeats the same
        /// numbers, unlike Unity, which seeds it from a varying value at startup.
        /// </summary>
        public static int Range(int min, int max) => (source ??= new System.Random(1)).Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message?.ToString());
        // Editor drawing: nothing to draw here.
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
    }

    public static class Resources
    {
        /// <summary>
        /// Load never fails here and returns a new Texture named after the path, whatever type is
        /// asked for, unlike Unity, which returns null when no such resource exists.
        /// </summary>
        public static Object Load(string name, System.Type type) => new Texture { name = name };
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        // Keeps the prefs in this file between runs (null: in memory only), reading what it holds.
        public static void Use(string path)
        {
            file = path;
            values.Clear();
            if (path == null || !File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split('\t');
                values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
            }
        }

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;

        public static void Save()
        {
            if (file == null) return;
            var lines = new List<string>();
            foreach (var v in values) lines.Add(v.Key + "\t" + (v.Value is int ? "int" : "string") + "\t" + v.Value);
            File.WriteAllLines(file, lines);
        }
    }
}
