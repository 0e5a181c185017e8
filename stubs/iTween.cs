// Stands in for iTween, the tweening library: a small working tween. MoveTo (x, y, z), RotateTo
// (x, y, z euler angles, the short way round), FadeTo (alpha or a, on the GUITexture colour) and
// FadeFrom, with the keys time and delay, linear over scaled time; the ease type is ignored. A new
// tween of one kind on an object replaces the older one of that kind.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    string kind;
    Hashtable args;
    double elapsed, delay, time;
    bool running;
    Vector3 from;
    float fromAlpha;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "move", args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, "rotate", args);
    }

    public static void FadeTo(GameObject target, Hashtable args)
    {
        Launch(target, "fade", args);
    }

    /// <summary>
    /// Sets the given alpha at once and tweens back to the alpha the texture had.
    /// </summary>
    public static void FadeFrom(GameObject target, Hashtable args)
    {
        Color color = target.guiTexture.color;
        Hashtable back = (Hashtable)args.Clone();
        back.Remove("a");
        back["alpha"] = color.a;
        color.a = Number(args, args.ContainsKey("alpha") ? "alpha" : "a");
        target.guiTexture.color = color;
        Launch(target, "fade", back);
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween older in target.GetComponentsInChildren<iTween>())
        {
            if (older.kind == kind)
            {
                older.enabled = false;
                Destroy(older);
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.delay = args.ContainsKey("delay") ? Number(args, "delay") : 0;
        tween.time = args.ContainsKey("time") ? Number(args, "time") : 1;
    }

    static float Number(Hashtable args, string key)
    {
        return Convert.ToSingle(args[key]);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed + 1e-5 < delay) { return; }
        if (!running)
        {
            running = true;
            from = kind == "rotate" ? transform.localEulerAngles : transform.position;
            fromAlpha = guiTexture.color.a;
        }
        float t = elapsed + 1e-5 >= delay + time ? 1 : (float)((elapsed - delay) / time);
        if (kind == "move")
        {
            Vector3 p = transform.position;
            transform.position = new Vector3(Step("x", from.x, p.x, t), Step("y", from.y, p.y, t), Step("z", from.z, p.z, t));
        }
        else if (kind == "rotate")
        {
            Vector3 e = transform.localEulerAngles;
            transform.localEulerAngles = new Vector3(Turn("x", from.x, e.x, t), Turn("y", from.y, e.y, t), Turn("z", from.z, e.z, t));
        }
        else
        {
            Color color = guiTexture.color;
            color.a = fromAlpha + (Number(args, args.ContainsKey("alpha") ? "alpha" : "a") - fromAlpha) * t;
            guiTexture.color = color;
        }
        if (t >= 1) { Destroy(this); }
    }

    float Step(string key, float start, float current, float t)
    {
        return args.ContainsKey(key) ? start + (Number(args, key) - start) * t : current;
    }

    float Turn(string key, float start, float current, float t)
    {
        if (!args.ContainsKey(key)) { return current; }
        float delta = ((Number(args, key) - start) % 360 + 540) % 360 - 180;
        return start + delta * t;
    }
}
