// Stands in for the Unity engine: the player loop (Engine, for the host), Time, Input, Debug, Application, Resources, PlayerPrefs and SceneManager. Own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // What the host (play/, a test) calls: registers scenes, steps frames of 0.02 s and reads the screen.
    public static class Engine
    {
        /// <summary>
        /// Every frame lasts exactly this long here, whatever real time passes, where Unity's frame
        /// length follows the machine.
        /// </summary>
        public const float Step = 0.02f;
        public static Action<string> Output = Console.WriteLine;
        public static bool Quitting;
        public static readonly List<string> Labels = new List<string>();

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour b, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object o, float at)> destroys = new List<(Object, float)>();
        static bool building, makingPrefab;
        static float fixedTime;

        public static void Print(string line) => Output(line);

        public static IEnumerable<GameObject> Scene() => objects.Where(g => !g.Dead).ToArray();

        // Clears the world for a new run: no objects, time at the start, nothing held.
        public static void Reset()
        {
            foreach (GameObject g in objects) g.destroyed = true;
            objects.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear(); Labels.Clear();
            Time.timeScale = 1; Time.time = 0; fixedTime = 0; Quitting = false;
            Input.Clear(); SceneManager.pending = null; SceneManager.pendingAsync = null;
        }

        // A template outside the scene: Find does not see it and it gets no messages.
        public static GameObject Prefab(Func<GameObject> build)
        {
            bool was = makingPrefab;
            makingPrefab = true;
            try { return build(); } finally { makingPrefab = was; }
        }

        internal static void Created(GameObject g)
        {
            if (makingPrefab) g.prefab = true; else objects.Add(g);
        }

        internal static void Build(Action build)
        {
            building = true;
            try { build(); } finally { building = false; }
            foreach (GameObject g in Scene()) Wake(g);
        }

        internal static void Wake(GameObject g)
        {
            if (building || g.prefab || !g.activeInHierarchy) return;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
                if (!b.awoken && !b.Dead) { b.awoken = true; Messages.Call(b, "Awake"); }
            foreach (Transform c in g.transform.children.ToArray()) Wake(c.gameObject);
        }

        internal static GameObject Clone(GameObject original, Action<Transform> place)
        {
            var map = new Dictionary<Object, Object>();
            var made = new List<Component>();
            bool was = makingPrefab;
            makingPrefab = false;
            GameObject copy;
            try { copy = CopyTree(original, null, map, made); } finally { makingPrefab = was; }
            foreach (Component c in made)
            {
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(c);
                        if (v is Object o && map.TryGetValue(o, out Object m)) f.SetValue(c, m);
                    }
                c.Cloned();
            }
            place?.Invoke(copy.transform);
            Wake(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<Component> made)
        {
            var g = new GameObject(src.name) { tag = src.tag, activeSelf_ = src.activeSelf_ };
            g.transform.parent = parent;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            map[src] = g;
            map[src.transform] = g.transform;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                var k = (Component)c.ShallowCopy();
                k.gameObject = g;
                g.components.Add(k);
                map[c] = k;
                made.Add(k);
            }
            foreach (Transform child in src.transform.children) CopyTree(child.gameObject, g.transform, map, made);
            return g;
        }

        /// <summary>
        /// Only a GameObject is removed, with its children; any other Object passed here, such as a
        /// component, stays where it is, unlike Unity, which removes a destroyed component.
        /// </summary>
        internal static void Destroy(Object o)
        {
            if (o is GameObject g)
            {
                foreach (Transform c in g.transform.children.ToArray()) Destroy(c.gameObject);
                g.destroyed = true;
                g.transform.parent = null;
                objects.Remove(g);
            }
        }

        internal static void DestroyLater(Object o, float t) => destroys.Add((o, Time.time + t));

        internal static void Invoke(MonoBehaviour b, string method, float delay) => invokes.Add((b, method, Time.time + delay));

        internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine)
        {
            var c = new Coroutine { routine = routine, owner = b };
            if (Resume(c)) coroutines.Add(c);
            return c;
        }

        static bool Resume(Coroutine c)
        {
            if (!c.routine.MoveNext()) return false;
            // Only WaitForSeconds delays a coroutine here. Any other yielded value resumes it in
            // the next frame's timer pass, whether it is null, a nested IEnumerator, a Coroutine
            // or an AsyncOperation. Unity would wait for the nested routine or the operation to
            // finish.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
            return true;
        }

        static IEnumerable<MonoBehaviour> Live() =>
            Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();

        static bool Running(MonoBehaviour b) => !b.Dead && b.enabled && b.gameObject.activeInHierarchy;

        // As in Unity, every waiting Start runs before the message goes to any behaviour.
        static void Send(string message)
        {
            IEnumerable<MonoBehaviour> live = Live();
            foreach (MonoBehaviour b in live)
            {
                if (!Running(b) || b.started) continue;
                b.started = true;
                MethodInfo start = Messages.Find(b.GetType(), "Start");
                if (start != null && start.ReturnType == typeof(IEnumerator)) StartCoroutine(b, (IEnumerator)Messages.Call(b, "Start"));
                else Messages.Call(b, "Start");
            }
            foreach (MonoBehaviour b in live)
                if (Running(b) && b.started) Messages.Call(b, message);
        }

        // Sends a message to the enabled behaviours of one active object (OnTriggerEnter, OnMouseDrag...).
        public static void SendTo(GameObject g, string message, object arg = null)
        {
            if (g == null || !g.activeInHierarchy) return;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
                if (Running(b)) Messages.Call(b, message, arg);
        }

        // The scene loaded first: build index 0.
        public static void Begin()
        {
            Reset();
            SceneManager.LoadScene(0);
            SceneManager.LoadPending();
        }

        public static void Wait(float seconds)
        {
            int n = (int)Math.Round(seconds / Step);
            for (int i = 0; i < n && !Quitting; i++) Frame();
        }

        public static void Frame()
        {
            Time.frameDelta = Step * Time.timeScale;
            fixedTime += Time.frameDelta;
            while (fixedTime >= Step - 1e-5f)
            {
                fixedTime -= Step;
                Time.inFixed = true;
                Send("FixedUpdate");
                Physics.Simulate(Step);
                Time.inFixed = false;
            }
            Send("Update");
            Time.time += Time.frameDelta;
            RunTimers();
            foreach (GameObject g in Scene())
                foreach (Component c in g.components.ToArray())
                    if (c is Animation a && g.activeInHierarchy) a.Advance(Time.frameDelta);
                    else if (c is UI.Graphic gr) gr.canvasRenderer.Advance(Time.frameDelta);
            // OnGUI is sent once a frame here, where Unity sends it at least twice a frame, for
            // the layout and repaint events; each label drawn therefore appears once in Labels.
            Labels.Clear();
            Send("OnGUI");
            foreach (Camera cam in Scene().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).Where(c => c != null && c.enabled).OrderBy(c => c.depth).ToArray())
            {
                SendTo(cam.gameObject, "OnPreRender");
                cam.fogWhileRendering = RenderSettings.fog;
                SendTo(cam.gameObject, "OnPostRender");
            }
            Input.EndFrame();
            SceneManager.LoadPending();
        }

        static void RunTimers()
        {
            foreach (var i in invokes.Where(i => i.at <= Time.time + 1e-4f).ToArray())
            {
                invokes.Remove(i);
                if (!i.b.Dead) Messages.Call(i.b, i.method);
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner.Dead || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
                if (c.resumeAt <= Time.time + 1e-4f && !Resume(c)) coroutines.Remove(c);
            }
            foreach (var d in destroys.Where(d => d.at <= Time.time + 1e-4f).ToArray())
            {
                destroys.Remove(d);
                Destroy(d.o);
            }
        }

        internal static void Unload()
        {
            foreach (GameObject g in Scene().Where(g => g.transform.parent == null && !g.kept)) Destroy(g);
            invokes.RemoveAll(i => i.b.Dead);
            coroutines.RemoveAll(c => c.owner.Dead);
            Physics.contacts.Clear();
        }
    }

    public static class Time
    {
        internal static float frameDelta;
        internal static bool inFixed;
        public static float timeScale = 1;
        public static float time;
        /// <summary>
        /// Read-only and fixed at 0.02 s, where Unity lets a script set the fixed timestep.
        /// </summary>
        public static float fixedDeltaTime => Engine.Step;
        public static float deltaTime => inFixed ? Engine.Step : frameDelta;
        // A frame's time whatever timeScale is.
        public static float unscaledDeltaTime => Engine.Step;
    }

    /// <summary>
    /// Only these two keys exist here; Unity's KeyCode names every key.
    /// </summary>
    public enum KeyCode { Space, LeftShift }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;

        // For the host: the player's keys and mouse.
        public static void Press(KeyCode key) { if (held.Add(key)) down.Add(key); }
        public static void Release(KeyCode key) => held.Remove(key);
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void EndFrame() => down.Clear();
        internal static void Clear() { held.Clear(); down.Clear(); axes.Clear(); }
    }

    public static class Debug
    {
        /// <summary>
        /// Only the first line of the message is printed, and a null message throws here, where
        /// Unity logs the whole text and writes Null for null.
        /// </summary>
        public static void Log(object message) => Engine.Print("log: " + message.ToString().Split('\n')[0]);
    }

    /// <summary>
    /// Five values only; Unity's enum lists many more languages.
    /// </summary>
    public enum SystemLanguage { Arabic, English, Russian, Turkish, Unknown }

    public static class Application
    {
        public static void Quit() { Engine.Quitting = true; Engine.Print("quit"); }

        // There is no browser here: the address is printed.
        public static void OpenURL(string url) => Engine.Print("open: " + url);

        public static SystemLanguage systemLanguage
        {
            get
            {
                // Only four culture codes map to a language here, and every other culture gives
                // Unknown, where Unity recognises many more languages.
                switch (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
                {
                    case "tr": return SystemLanguage.Turkish;
                    case "en": return SystemLanguage.English;
                    case "ar": return SystemLanguage.Arabic;
                    case "ru": return SystemLanguage.Russian;
                    default: return SystemLanguage.Unknown;
                }
            }
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        // For the host: what a Resources folder would hold.
        public static void Add(string path, Object asset) => assets[path] = asset;

        public static T Load<T>(string path) where T : Object => assets.TryGetValue(path, out Object o) ? o as T : null;
    }

    // Kept in a file (PLAYERPREFS names it), so that progress lasts from one run to the next.
    public static class PlayerPrefs
    {
        static string loaded;
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS") ??
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "playerprefs.txt");

        static Dictionary<string, int> Values()
        {
            if (loaded != FilePath)
            {
                loaded = FilePath;
                values.Clear();
                if (File.Exists(loaded))
                    foreach (string line in File.ReadAllLines(loaded))
                    {
                        int eq = line.LastIndexOf('=');
                        if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int v)) values[line.Substring(0, eq)] = v;
                    }
            }
            return values;
        }

        public static bool HasKey(string key) => Values().ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => Values().TryGetValue(key, out int v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            // Each SetInt rewrites the whole file at once, where Unity writes its preferences on
            // PlayerPrefs.Save or when the application quits; only ints can be kept, since no
            // float or string methods exist here.
            File.WriteAllLines(loaded, values.Select(p => p.Key + "=" + p.Value));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static Scene active = new Scene { buildIndex = -1 };
        internal static int? pending;
        internal static AsyncOperation pendingAsync;

        // For the host: the scenes in build order, each with the code that makes its objects.
        public static void Add(string name, Action build)
        {
            scenes.RemoveAll(s => s.name == name);
            scenes.Add((name, build));
        }

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= scenes.Count) Engine.Print("error: no scene " + sceneBuildIndex + " in the build");
            else pending = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName) => LoadScene(Index(sceneName));

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { index = Index(sceneName) };
            if (op.index < 0) Engine.Print("error: no scene " + sceneName + " in the build");
            else pendingAsync = op;
            return op;
        }

        static int Index(string name) => scenes.FindIndex(s => s.name == name);

        // At the end of a frame: the objects that DontDestroyOnLoad did not keep go, the new scene is built.
        internal static void LoadPending()
        {
            int? index = pending;
            pending = null;
            AsyncOperation op = pendingAsync;
            if (index == null && op != null && op.allowSceneActivation)
            {
                index = op.index;
                pendingAsync = null;
                op.isDone = true;
            }
            if (index == null) return;
            Engine.Unload();
            active = new Scene { name = scenes[index.Value].name, buildIndex = index.Value };
            Engine.Print("scene: " + active.name);
            RenderSettings.fog = false;
            Engine.Build(scenes[index.Value].build);
        }
    }
}

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal int index;
        /// <summary>
        /// There is no progress value here. An allowed load completes at the end of the frame it
        /// was requested in, where Unity loads over several frames and reports progress.
        /// </summary>
        public bool allowSceneActivation = true;
        public bool isDone { get; internal set; }
    }
}
