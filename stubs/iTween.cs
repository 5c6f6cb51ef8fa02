// Small working replacement for iTween (the real one is not served by any registry here), written
// from the scripts' calls: MoveTo, RotateTo and ScaleTo with time or speed, delay, five ease curves,
// loop and pingPong, oncomplete sent by SendMessage, Stop and Hash. Each tween is a component on
// the object it moves, run by the engine's Update; a new tween of a kind replaces the one of that
// kind running there. With no easetype given, a tween is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce, easeInBack, easeOutSine, easeOutElastic }
    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    float delay, elapsed, duration = -1;
    Vector3 from, to;
    bool halted;

    /// <summary>Keys are read without regard to case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

    /// <summary>Stops every tween on target where it is.</summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>()) tween.Halt();
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            if (tween.kind == kind) tween.Halt();
        }
        target.AddComponent(new iTween { kind = kind, args = args });
    }

    void Halt()
    {
        halted = true;
        Destroy(this);
    }

    float Number(string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

    /// <summary>Position, Euler angles or scale, as the kind of tween says.</summary>
    Vector3 Value
    {
        get => kind == "move" ? transform.position : kind == "rotate" ? transform.eulerAngles : transform.localScale;
        set
        {
            if (kind == "move") transform.position = value;
            else if (kind == "rotate") transform.eulerAngles = value;
            else transform.localScale = value;
        }
    }

    void Start()
    {
        delay = Number("delay", 0);
    }

    void Update()
    {
        if (halted) return;
        if (delay > 0)
        {
            delay -= Time.deltaTime;
            return;
        }
        if (duration < 0)
        {
            // A tween starts from where the object is when it starts; an axis not named stays.
            from = to = Value;
            if (args["position"] is Vector3 position) to = position;
            to = new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z));
            duration = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1) : Number("time", 1);
        }
        elapsed += Time.deltaTime;
        float t = duration > 0 ? elapsed / duration : 1;
        LoopType loop = args["looptype"] is LoopType type ? type : LoopType.none;
        if (loop == LoopType.none && t >= 1)
        {
            Value = to;
            Halt();
            string complete = args["oncomplete"] as string;
            if (!string.IsNullOrEmpty(complete)) (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(complete);
            return;
        }
        t = loop == LoopType.pingPong && (int)t % 2 == 1 ? 1 - t % 1 : t % 1;
        Value = from + (to - from) * Ease(t);
    }

    float Ease(float t)
    {
        switch (args["easetype"] is EaseType ease ? ease : EaseType.linear)
        {
            case EaseType.easeOutSine:
                return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeInBack:
                return t * t * (2.70158f * t - 1.70158f);
            case EaseType.easeOutElastic:
                return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
            case EaseType.easeOutBounce:
                if (t < 1 / 2.75f) return Bounce(t, 0);
                if (t < 2 / 2.75f) return Bounce(t - 1.5f / 2.75f, 0.75f);
                if (t < 2.5f / 2.75f) return Bounce(t - 2.25f / 2.75f, 0.9375f);
                return Bounce(t - 2.625f / 2.75f, 0.984375f);
            default:
                return t;
        }
    }

    static float Bounce(float t, float floor) => 7.5625f * t * t + floor;
}
