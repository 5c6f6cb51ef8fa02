// The example program: it plays Unity's part. It builds the objects of a level (2 and 3 are the
// repair levels, 4 the car wash), then reads the player's moves from standard input, a line each:
//   click NAME              press and release the mouse on NAME
//   drag NAME X Y FRAMES    press on NAME, move the mouse to X Y, hold it there FRAMES frames, release
//   wait SECONDS            let that much game time pass
//   show NAME               print NAME's position, scale, z angle and its sprite's alpha
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    /// <summary>The level loaded last, or asked for last where it is not part of this build.</summary>
    public static int Level;
    /// <summary>True once a level that this build does not hold was asked for: the run ends.</summary>
    public static bool Ended;

    static Program()
    {
        Engine.LoadLevel = Load;
    }

    public static int Main(string[] args)
    {
        if (args.Length < 1 || args.Length > 2 || !int.TryParse(args[0], out int level)
            || args.Length == 2 && !int.TryParse(args[1], out GameManager.Instance.selection))
        {
            Console.WriteLine("usage: dotnet run --project example -- LEVEL [CAR]");
            return 1;
        }
        Load(level);
        string line;
        while (!Ended && (line = Console.ReadLine()) != null) Do(line);
        return 0;
    }

    public static void Load(int level)
    {
        Level = level;
        Ended = level < 2 || level > 4;
        if (Ended)
        {
            Console.WriteLine("level " + level + " is not part of this build");
            return;
        }
        Engine.Clear();
        if (level == 4) Wash();
        else Repair(level);
        Console.WriteLine("level " + level + " loaded");
    }

    static void Repair(int level)
    {
        GameObject scene = level == 2 ? Make("S2_repair", 0, 0, new S2_repair()) : Make("S3_repair", 0, 0, new S3_repair());
        Button("weldingbtn", -4.5f, 2f, scene, "movewelder").AddComponent(new ScaleBtnEffect());
        Button("scratcherbtn", -4.5f, 0.8f, scene, "movescratcher");
        Button("hammerbtn", -4.5f, -0.4f, scene, "moveHammer");
        Button("pumpbtn", -4.5f, -1.6f, scene, "movePump");
        Button("nextarrow", 7.5f, -2.36f, scene, "nextbtn");
        // The tools wait off screen to the right, where they slide in from.
        foreach (string tool in new[] { "welder", "scratcher", "hammer", "airpump1", "airpump" }) Make(tool, 7.5f, 0, new tk2dSprite());
        Make("Arrow", -3.7f, 2f, new tk2dSprite(), new LeftArrowEffect());
        foreach (string mark in new[] { "Arrow1", "Arrow2", "Arrow3", "Arrow4", "scratch1", "scratch2" }) Make(mark, 0, 0, new tk2dSprite());
        for (int crack = 1; crack <= (level == 2 ? 6 : 4); crack++) Make("crack" + crack, 0, 0, new tk2dSprite());
        // The flat tyres are filled in by the pump.
        foreach (string tyre in new[] { "tyre3", "tyre4" }) Make(tyre, 0, -1.5f, new tk2dSprite { color = new Color(1, 1, 1, 0) });
        foreach (string sound in new[] { "clicksound", "weldingsound", "tasksound", "hammersound", "scenesound" }) Make(sound, 0, 0, new AudioSource());
        foreach (string particles in new[] { "Flare", "shiningstars", "shiningstars2" }) Make(particles, 0, 0, new ParticleSystem());
    }

    static void Wash()
    {
        GameObject scene = Make("S4_AutoWash", 0, 0, new S4_AutoWash());
        Make("brush", 0, 1, new tk2dSpriteAnimator());
        Make("water", 0, 1, new ParticleSystem());
        Make("shiningstars", 0, 0, new ParticleSystem());
        Make("jeep1", -8.8f, -0.49f, new tk2dSprite());
        Make("jeep2", -8.8f, -0.54f, new tk2dSprite());
        foreach (string tyre in new[] { "tyre1", "tyre12", "tyre2", "tyre22" }) Make(tyre, -8.8f, -1.3f, new tk2dSprite());
        Make("dryer", 2, 2, new LoopRotate());
        foreach (string sound in new[] { "machinesound", "showersound", "scenesound" }) Make(sound, 0, 0, new AudioSource());
        Button("nextarrow", 7.5f, -2.06f, scene, "nextbtn");
    }

    static GameObject Make(string name, float x, float y, params Component[] parts)
    {
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        foreach (Component part in parts) made.AddComponent(part);
        return made;
    }

    static GameObject Button(string name, float x, float y, GameObject target, string message)
    {
        return Make(name, x, y, new tk2dSprite(), new tk2dButton { targetObject = target, messageName = message }, new BoxCollider());
    }

    /// <summary>Plays one of the player's moves.</summary>
    public static void Do(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float x = 0, y = 0;
        int frames = 0;
        if (word.Length == 2 && word[0] == "wait" && Number(word[1], out float seconds))
        {
            Engine.Run(seconds);
            return;
        }
        if (!(word.Length == 2 && (word[0] == "click" || word[0] == "show")
            || word.Length == 5 && word[0] == "drag" && Number(word[2], out x) && Number(word[3], out y) && int.TryParse(word[4], out frames)))
        {
            Console.WriteLine("cannot read: " + line);
            return;
        }
        GameObject target = GameObject.Find(word[1]);
        if (target == null)
        {
            Console.WriteLine("no " + word[1] + " in this level");
            return;
        }
        if (word[0] == "show")
        {
            Show(target);
            return;
        }
        Input.mousePosition = target.transform.position;
        Engine.Press(target);
        if (word[0] == "drag")
        {
            Engine.Frame();
            Input.mousePosition = new Vector3(x, y, 0);
            for (int i = 0; i < frames; i++) Engine.Frame();
        }
        Engine.Release();
        Engine.Frame();
    }

    static bool Number(string text, out float value)
    {
        return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    static void Show(GameObject target)
    {
        Transform shown = target.transform;
        tk2dSprite sprite = target.GetComponent<tk2dSprite>();
        Console.WriteLine(FormattableString.Invariant($"{target.name}: position ({shown.position.x:0.00}, {shown.position.y:0.00}) scale ({shown.localScale.x:0.00}, {shown.localScale.y:0.00}) angle {shown.eulerAngles.z:0.0}")
            + (sprite == null ? "" : FormattableString.Invariant($" alpha {sprite.color.a:0.00}")));
    }
}
