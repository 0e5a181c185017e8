// Stands in for the Unity engine (UnityEngine): time, input, screen, saved preferences, scene
// loading and the frame loop that runs the scripts. The host (the player) builds the scenes, runs
// the frames and sets the input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// 0.02 s of game time a frame, scaled; the same inside FixedUpdate.
        /// </summary>
        public static float deltaTime { get { return Engine.fixedStep * timeScale; } }

        public static int frameCount { get { return Engine.frame; } }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only these keys exist here, numbered from 0 in this order, whereas Unity's KeyCode gives
        /// letters their character codes (A is 97).
        /// </summary>
        A, B, C, D, I, J, K, L, M, N, S, V, W, X, Z,
        Alpha1, Alpha2, Alpha3, Alpha4, Alpha5,
        UpArrow, DownArrow, RightArrow, LeftArrow, Space
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
        internal static Vector3 mouse;
        internal static bool mouseDown;

        public static Vector3 mousePosition { get { return mouse; } }

        public static bool GetMouseButtonDown(int button)
        {
            // Only button 0 can ever read as down here; any other button always gives false, where
            // Unity reports that button's own state.
            return button == 0 && mouseDown;
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        /// <summary>
        /// The keyboard axes of a new project, without smoothing: -1, 0 or 1.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            switch (axisName)
            {
                case "Horizontal": return Axis(KeyCode.RightArrow, KeyCode.D) - Axis(KeyCode.LeftArrow, KeyCode.A);
                case "Vertical": return Axis(KeyCode.UpArrow, KeyCode.W) - Axis(KeyCode.DownArrow, KeyCode.S);
                case "Jump": return Axis(KeyCode.Space, KeyCode.Space);
            }
            throw new ArgumentException("Input Axis " + axisName + " is not setup.");
        }

        public static bool GetButton(string buttonName)
        {
            return GetAxis(buttonName) != 0;
        }

        static float Axis(KeyCode key, KeyCode alternative)
        {
            return GetKey(key) || GetKey(alternative) ? 1 : 0;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 x 720 that only the host changes; Unity reports the real screen or window
        /// size.
        /// </summary>
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static string GetString(string key)
        {
            object value;
            return values.TryGetValue(key, out value) ? value as string ?? "" : "";
        }
    }

    public static class Application
    {
        /// <summary>
        /// Loads the scene at the end of the frame; a name that is not in the build is reported and
        /// nothing loads.
        /// </summary>
        public static void LoadLevel(string name)
        {
            if (Array.IndexOf(Engine.scenes, name) < 0)
            {
                Console.WriteLine("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            Engine.pendingScene = name;
        }

        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= Engine.scenes.Length)
            {
                Console.WriteLine("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            Engine.pendingScene = Engine.scenes[index];
        }
    }

    /// <summary>
    /// The engine's player loop, for the host: one call to Frame runs 0.02 s of game time.
    /// </summary>
    internal static class Engine
    {
        internal const float fixedStep = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly List<Routine> routines = new List<Routine>();
        static readonly List<MonoBehaviour> sleeping = new List<MonoBehaviour>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>
        /// The scene names in build order, and the host's builder of a scene's objects.
        /// </summary>
        internal static string[] scenes = new string[0];
        internal static Action<string> buildScene;
        internal static string pendingScene;
        internal static int frame;
        internal static double time;
        static bool building;
        static int placeholders;

        internal class Call
        {
            internal readonly MonoBehaviour target;
            internal readonly string method;
            internal readonly double repeatRate;
            internal double due;

            internal Call(MonoBehaviour target, string method, double delay, double repeatRate)
            {
                this.target = target;
                this.method = method;
                this.repeatRate = repeatRate;
                due = time + delay;
            }
        }

        internal class Routine
        {
            internal MonoBehaviour owner;
            internal string method;
            internal IEnumerator body;
            internal int frame;
            internal double due;
        }

        /// <summary>
        /// A blank object standing in for a piece of a scene's art: a GUITexture with an 8 x 8 inset at
        /// its own x (y 0.5), so that no two placeholders' screen rects overlap.
        /// </summary>
        internal static GameObject Placeholder(string name)
        {
            GameObject go = new GameObject(name);
            go.transform.position = new Vector3(++placeholders * 0.01f, 0.5f, 0);
            go.AddComponent<GUITexture>().pixelInset = new Rect(-4, -4, 8, 8);
            return go;
        }

        internal static void Awaken(MonoBehaviour script)
        {
            if (building)
            {
                sleeping.Add(script);
            }
            else if (script.gameObject.activeSelf)
            {
                Send(script, "Awake");
                if (script.enabled) { Send(script, "OnEnable"); }
            }
        }

        internal static void Frame()
        {
            frame++;
            time += Time.deltaTime;
            List<MonoBehaviour> scripts = objects.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts)
            {
                if (Runs(script) && !script.started)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            // Exactly one FixedUpdate and one physics step run per frame while timeScale is above
            // 0, and none at 0. Unity instead runs as many fixed steps as the scaled elapsed time
            // needs.
            if (Time.timeScale > 0)
            {
                Phase(scripts, "FixedUpdate");
                foreach (Rigidbody body in objects.Where(go => go.activeSelf).SelectMany(go => go.components.OfType<Rigidbody>()).ToList())
                {
                    body.Step();
                }
            }
            Phase(scripts, "Update");
            foreach (Call call in invokes.ToList())
            {
                if (!call.target) { invokes.Remove(call); }
                else if (call.due <= time + 1e-5)
                {
                    if (call.repeatRate < 0) { invokes.Remove(call); } else { call.due += call.repeatRate; }
                    Send(call.target, call.method);
                }
            }
            foreach (Routine routine in routines.ToList())
            {
                if (!routine.owner) { routines.Remove(routine); }
                else if (routines.Contains(routine) && frame > routine.frame && routine.due <= time + 1e-5) { Step(routine); }
            }
            Phase(scripts, "LateUpdate");
            GUI.labels.Clear();
            Phase(scripts, "OnGUI");
            foreach (Object o in destroyed)
            {
                Remove(o);
            }
            destroyed.Clear();
            if (pendingScene != null) { Load(); }
        }

        /// <summary>
        /// Back to a new run with nothing loaded: for tests, which share this state.
        /// </summary>
        internal static void Reset()
        {
            foreach (GameObject go in objects.ToList()) { Remove(go); }
            destroyed.Clear();
            invokes.Clear();
            routines.Clear();
            PlayerPrefs.values.Clear();
            GUI.labels.Clear();
            Input.held.Clear();
            Input.pressed.Clear();
            Input.mouseDown = false;
            Time.timeScale = 1;
            Screen.width = 1280;
            Screen.height = 720;
            pendingScene = null;
            placeholders = 0;
        }

        internal static void StartRoutine(MonoBehaviour owner, string method)
        {
            // A name the script does not declare leaves Find with null and this call throws, where
            // Unity only logs an error.
            Routine routine = new Routine { owner = owner, method = method, body = (IEnumerator)Find(owner.GetType(), method).Invoke(owner, null) };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            // Only WaitForSeconds delays a routine; any other yielded value resumes it in the next
            // frame, while Unity also honours its other yield instructions.
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.frame = frame;
            routine.due = time + (wait == null ? 0 : wait.seconds);
        }

        /// <summary>
        /// Every object not kept by DontDestroyOnLoad goes, then the host builds the scene; its scripts
        /// wake once all its objects and their blank placeholders stand.
        /// </summary>
        static void Load()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject go in objects.Where(o => !o.kept).ToList()) { Remove(go); }
            placeholders = 0;
            building = true;
            buildScene(name);
            foreach (MonoBehaviour script in sleeping.ToList())
            {
                FillFields(script);
            }
            building = false;
            List<MonoBehaviour> waking = sleeping.ToList();
            sleeping.Clear();
            foreach (MonoBehaviour script in waking)
            {
                Awaken(script);
            }
        }

        /// <summary>
        /// A scene's script whose public reference is left empty gets a placeholder named after the
        /// field, carrying the component the field asks for.
        /// </summary>
        static void FillFields(MonoBehaviour script)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type type = field.FieldType;
                // Unity leaves an unassigned reference null; here the script finds a blank
                // placeholder there instead, so a missing link in a scene never reads as null.
                if ((type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) && field.GetValue(script) == null)
                {
                    GameObject go = Placeholder(field.Name);
                    field.SetValue(script, type == typeof(GameObject) ? go : (object)go.components.FirstOrDefault(type.IsInstanceOfType) ?? go.AddComponent(type));
                }
            }
        }

        static void Remove(Object o)
        {
            GameObject go = o as GameObject;
            if (go != null)
            {
                objects.Remove(go);
                go.components.ForEach(c => c.destroyed = true);
            }
            else
            {
                ((Component)o).gameObject.components.Remove((Component)o);
            }
            o.destroyed = true;
        }

        static bool Runs(MonoBehaviour script)
        {
            return script && script.enabled && script.gameObject.activeSelf;
        }

        static void Phase(List<MonoBehaviour> scripts, string message)
        {
            foreach (MonoBehaviour script in scripts)
            {
                if (Runs(script) && script.started) { Send(script, message); }
            }
        }

        /// <summary>
        /// Calls a message the script declares, private or public; an exception is printed and the
        /// frame goes on, as in Unity.
        /// </summary>
        static void Send(MonoBehaviour script, string message)
        {
            MethodInfo method = Find(script.GetType(), message);
            if (method == null) { return; }
            try
            {
                // A Start written as a coroutine returns an iterator that is dropped here, so none
                // of its body runs; Unity would run it as a coroutine.
                method.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[key] = method;
            }
            return method;
        }
    }
}
