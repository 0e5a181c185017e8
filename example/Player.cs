// The player: does the Unity engine's host part and no more. It holds the scene table (the build
// settings), builds a scene from blank placeholders when one is loaded, runs frames of 0.02 s and
// feeds the typed commands in as input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Drives the run one command at a time. Each command returns only after the frames it asked for
/// have run, and it writes straight into the engine's internal input, screen and preference state.
/// </summary>
public static class Player
{
    /// <summary>
    /// The scenes in build order, index 0 first.
    /// </summary>
    static readonly string[] scenes = new[] { "MenuPage", "BribeviaLoading", "EVREREL", "FlightMove_old", "GameWinPage", "LevelCompletPage", "LevelFailedPage", "Loading" }
        .Concat(Enumerable.Range(1, 20).Select(n => "level" + n)).ToArray();

    /// <summary>
    /// These result pages are built alike: the page's own script goes on an object named after the
    /// scene, plus a MoreGames object carrying NewMoregames.
    /// </summary>
    static readonly Dictionary<string, Type> pages = new Dictionary<string, Type>
    {
        { "GameWinPage", typeof(GameWinPage) }, { "LevelCompletPage", typeof(LevelCompletPage) }, { "LevelFailedPage", typeof(LevelFailedPage) }
    };

    public static void Main(string[] args)
    {
        // Without an argument the run starts at scenes[0], MenuPage; a name outside the table is
        // reported by LoadLevel and no scene is built.
        Start(args.Length > 0 ? args[0] : scenes[0]);
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Command(line);
        }
    }

    /// <summary>
    /// Loads the first scene and runs the frame in which its scripts start.
    /// </summary>
    public static void Start(string scene)
    {
        // Both must be set before LoadLevel: it checks the name against Engine.scenes, and the
        // load queued for the frame's end calls buildScene.
        Engine.scenes = scenes;
        Engine.buildScene = Build;
        Application.LoadLevel(scene);
        // LoadLevel only queues the scene. The first frame builds it at its end and wakes its
        // scripts; the second calls their Start, then their first FixedUpdate and Update.
        Run(2);
    }

    /// <summary>
    /// Each scene is a fixed set of placeholder objects with the scripts it needs. A name matched
    /// by no branch, which in the table means level1 to level20, gets the flight and crash scripts.
    /// </summary>
    static void Build(string scene)
    {
        Console.WriteLine("scene " + scene);
        if (scene == "MenuPage")
        {
            Add("MenuPage", typeof(MenuPage), typeof(StorePage));
            Add("MenuMg", typeof(NewMoregames));
        }
        else if (scene == "BribeviaLoading") { Add(scene, typeof(BribeviaLoading)); }
        else if (scene == "EVREREL")
        {
            Add("Lit", typeof(EVREREL_LightingMaterialController), typeof(Renderer));
            Add("Shadow", typeof(EVREREL_ShadowOpacityController), typeof(Renderer));
            // The field is set before the script wakes: during a build, Awaken only queues
            // scripts, so Awake and Start already see a speed of 5.
            Add("Mover", typeof(MoveAlongSide)).GetComponent<MoveAlongSide>()._speed = 5;
            Add("Rotator", typeof(RotatePlaneOnPress)).GetComponent<RotatePlaneOnPress>()._degreesPerSecond = 90;
            Add("SceneKeys", typeof(LoadSceneFromInput));
        }
        else if (scene == "FlightMove_old") { Add("Plane", typeof(FlightMove_old), typeof(Rigidbody)); }
        else if (pages.ContainsKey(scene))
        {
            Add(scene, pages[scene]);
            Add("MoreGames", typeof(NewMoregames));
        }
        else if (scene == "Loading") { Add(scene, typeof(Loading)); }
        else
        {
            Add("Plane", typeof(FlightMove));
            Add("CrashPage", typeof(CrashPage));
        }
    }

    /// <summary>
    /// The placeholder already holds a Transform and a GUITexture, so the listed components follow
    /// those two and the object can be clicked by name.
    /// </summary>
    static GameObject Add(string name, params Type[] components)
    {
        GameObject go = Engine.Placeholder(name);
        foreach (Type type in components)
        {
            go.AddComponent(type);
        }
        return go;
    }

    /// <summary>
    /// Runs one typed command; a wrong one is reported in one line.
    /// </summary>
    public static void Command(string line)
    {
        // A null separator splits on any whitespace and RemoveEmptyEntries drops the gaps, so "
        // key  Space  3 " gives key, Space and 3.
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) { return; }
        try
        {
            switch (words[0])
            {
                // Runs the same two frames as Start, so the new scene's scripts have started
                // before the next command runs.
                case "load": Application.LoadLevel(words[1]); Run(2); break;
                case "click": Click(words[1]); break;
                case "key": Key(words[1], words.Length > 2 ? int.Parse(words[2]) : 1); break;
                // Seconds become whole frames of 0.02 s, read with a dot as decimal sign: "wait 1"
                // runs 50 frames and "wait 0.5" runs 25.
                case "wait": Run((int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Engine.fixedStep)); break;
                case "show": Show(words[1]); break;
                case "pref": Pref(words[1]); break;
                case "gui": Console.WriteLine(string.Join(" | ", GUI.labels)); break;
                case "screen": Screen.width = int.Parse(words[1]); Screen.height = int.Parse(words[2]); break;
                default: Console.WriteLine("unknown command: " + line); break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is OverflowException)
        {
            Console.WriteLine("bad command: " + line);
        }
    }

    static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>
    /// An object of the loaded scene by name, active ones first; null when there is none.
    /// </summary>
    public static GameObject Find(string name)
    {
        // Unlike GameObject.Find, this never makes a placeholder and can return an inactive
        // object; OrderBy is stable, so among equals the object added first wins.
        return Engine.objects.Where(go => go.name == name).OrderBy(go => go.activeSelf ? 0 : 1).FirstOrDefault();
    }

    /// <summary>
    /// Presses mouse button 0 at the centre of the object's screen rect for one frame.
    /// </summary>
    static void Click(string name)
    {
        GameObject go = Find(name);
        if (go == null || go.guiTexture == null)
        {
            Console.WriteLine("no object to click: " + name);
            return;
        }
        Rect r = go.guiTexture.GetScreenRect();
        // Presses the rect's centre. The first placeholder of a scene, at x 0.01 and y 0.5 with an
        // 8 x 8 inset from -4 on 1280 x 720, is pressed at (12.8, 360).
        Input.mouse = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
        Input.mouseDown = true;
        Run(1);
        // The button reads as down for exactly one frame, so GetMouseButtonDown fires once per
        // click.
        Input.mouseDown = false;
    }

    /// <summary>
    /// Holds a key for some frames, pressed on the first.
    /// </summary>
    static void Key(string name, int frames)
    {
        KeyCode key;
        if (!Enum.TryParse(name, out key))
        {
            Console.WriteLine("unknown key: " + name);
            return;
        }
        Input.held.Add(key);
        // Pressed is cleared after the first frame, so GetKeyDown is true only then, while GetKey
        // stays true for every frame of the hold.
        Input.pressed.Add(key);
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
            Input.pressed.Clear();
        }
        Input.held.Remove(key);
    }

    static void Show(string name)
    {
        GameObject go = Find(name);
        if (go == null)
        {
            Console.WriteLine("no object: " + name);
            return;
        }
        // The angles are read back from the rotation, so each lies in 0..360: an angle set as -90
        // shows as 270.
        Vector3 p = go.transform.position, e = go.transform.localEulerAngles;
        string line = string.Format(CultureInfo.InvariantCulture, "{0} {1} position ({2:0.###}, {3:0.###}, {4:0.###}) euler ({5:0.###}, {6:0.###}, {7:0.###})",
            go.name, go.activeSelf ? "active" : "inactive", p.x, p.y, p.z, e.x, e.y, e.z);
        foreach (Component c in go.components)
        {
            if (c is GUITexture t)
            {
                Rect r = t.GetScreenRect();
                line += string.Format(CultureInfo.InvariantCulture, " | guiTexture {0} alpha {1:0.###} rect ({2:0.##}, {3:0.##}, {4:0.##}, {5:0.##})", t.enabled ? "enabled" : "disabled", t.color.a, r.x, r.y, r.width, r.height);
            }
            if (c is GUIText text) { line += " | text \"" + text.text + "\" fontSize " + text.fontSize; }
            if (c is TextMesh mesh) { line += " | text \"" + mesh.text + "\""; }
            if (c is Renderer renderer) { line += " | material " + string.Join(" ", renderer.material.floats.Select(f => f.Key + "=" + f.Value.ToString("0.###", CultureInfo.InvariantCulture))); }
            if (c is WheelCollider wheel) { line += " | motorTorque " + wheel.motorTorque.ToString(CultureInfo.InvariantCulture); }
            if (c is Rigidbody body) { line += string.Format(CultureInfo.InvariantCulture, " | velocity ({0:0.###}, {1:0.###}, {2:0.###}) gravity {3}", body.velocity.x, body.velocity.y, body.velocity.z, body.useGravity ? "on" : "off"); }
        }
        Console.WriteLine(line);
    }

    static void Pref(string key)
    {
        // A key set with SetString prints quoted, such as Noads "true"; any other value prints
        // through GetInt.
        if (!PlayerPrefs.HasKey(key)) { Console.WriteLine(key + " not set"); }
        else if (PlayerPrefs.values[key] is string s) { Console.WriteLine(key + " \"" + s + "\""); }
        else { Console.WriteLine(key + " " + PlayerPrefs.GetInt(key)); }
    }
}
