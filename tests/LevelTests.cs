/*
 * Plays whole levels through Program's text moves and checks positions, sprite alpha, sound state
 * and the loaded level. A move is a click on a named object, a wait in seconds, or a drag to x and
 * y with one more number. Start resets the GameManager singleton, sets the car pick and loads a
 * level; Play then feeds moves in order, and At and Alpha look objects up by name. Positions
 * compared without tolerance are where objects come to rest, so a change to any speed or timing
 * shows here.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The levels as the example program builds them, played with the player's moves.</summary>
public class LevelTests
{
    /// <summary>
    /// Welds two spots, scratches two and opens the hammer in level 3. Two tests continue from here
    /// with the hammer.
    /// </summary>
    static readonly string[] Level3ToHammer =
    {
        "click weldingbtn", "wait 2", "drag welder 1.5 -1.0 110", "drag welder -2.2 -1.0 110", "wait 2",
        "click scratcherbtn", "wait 2", "drag scratcher 2.2 -0.9 120", "drag scratcher 0.5 -1.6 120", "wait 2",
        "click hammerbtn", "wait 2",
    };

    /// <summary>GameManager lives for the whole process: each test starts from a fresh one.</summary>
    static void Start(int level, int car = 0)
    {
        // The private static field must be named instance; otherwise GetField returns null and
        // SetValue throws.
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // Set before Load, so the pick is in place while the level is built.
        GameManager.Instance.selection = car;
        Program.Load(level);
    }

    static void Play(params string[] moves)
    {
        foreach (string move in moves) Program.Do(move);
    }

    static Vector3 At(string name) => GameObject.Find(name).transform.position;
    static float Alpha(string name) => GameObject.Find(name).GetComponent<tk2dSprite>().color.a;

    [Fact]
    public void Level2PlayedThroughLoadsTheWash()
    {
        Start(2);
        Play("click weldingbtn", "wait 2", "drag welder -1.7 0.75 110", "drag welder -0.45 -0.4 110", "wait 2",
            "click scratcherbtn", "wait 2", "drag scratcher 2.8 -0.6 120", "drag scratcher 0.5 -1.5 120",
            "drag scratcher -2.0 0.0 120", "drag scratcher 0.4 1.4 120", "wait 2",
            "click hammerbtn", "wait 2", "drag hammer 0.8 -0.5 1", "wait 2.5", "drag hammer -1.3 1.5 1", "wait 2.5");
        // A mark that has been worked ends with alpha below zero. The mark's name is the assertion
        // message.
        foreach (string mark in new[] { "scratch1", "scratch2", "crack1", "crack2", "crack3", "crack4", "crack5", "crack6" }) Assert.True(Alpha(mark) < 0, mark);
        // After its second dent the hammer leaves and is not made draggable again.
        Assert.Equal(7.56f, At("hammer").x);
        Assert.Null(GameObject.Find("hammer").GetComponent<Drag_S2_Repair>());
        Play("click pumpbtn", "wait 2", "drag airpump1 2.5 -2.2 1", "wait 9", "drag airpump1 -1.5 -1.9 1", "wait 11");
        Assert.True(Alpha("tyre3") > 1 && Alpha("tyre4") > 1);
        // The arrow waits at x 7.5 and has moved in to 4.205996 once the level is done.
        Assert.Equal(4.205996f, At("nextarrow").x);
        Play("click nextarrow");
        Assert.Equal(4, Program.Level);
        Assert.NotNull(GameObject.Find("S4_AutoWash"));
    }

    [Fact]
    public void Level3PlayedThroughLoadsTheWash()
    {
        Start(3);
        Play(Level3ToHammer);
        Play("drag hammer -0.4 -1.2 1", "wait 2.5", "drag hammer -2.6 -1.0 1", "wait 2.5",
            "click pumpbtn", "wait 2", "drag airpump1 2.4 -1.8 1", "wait 9", "drag airpump1 -1.5 -1.9 1", "wait 11");
        foreach (string mark in new[] { "scratch1", "scratch2", "crack1", "crack2", "crack3", "crack4" }) Assert.True(Alpha(mark) < 0, mark);
        Assert.True(Alpha("tyre3") > 1 && Alpha("tyre4") > 1);
        Play("click nextarrow");
        Assert.Equal(4, Program.Level);
    }

    [Theory]
    [InlineData(1, "jeep1", "jeep2")]
    [InlineData(2, "jeep2", "jeep1")]
    public void TheWashTakesThePickedCarAcrossThenShowsTheNextArrow(int car, string moved, string still)
    {
        Start(4, car);
        Play("wait 19");
        // At 19 s the picked car is still crossing and the machine sound plays. By 20.5 s it has
        // stopped at 8.800756 and both sounds are off.
        Assert.InRange(At(moved).x, 6f, 8.5f);
        Assert.True(GameObject.Find("machinesound").GetComponent<AudioSource>().isPlaying);
        Play("wait 1.5");
        Assert.Equal(8.800756f, At(moved).x);
        Assert.Equal(-8.8f, At(still).x);
        Assert.False(GameObject.Find("machinesound").GetComponent<AudioSource>().isPlaying);
        Assert.False(GameObject.Find("showersound").GetComponent<AudioSource>().isPlaying);
        // The dryer's angle is sampled and must be unchanged 1.5 s later.
        float dryer = GameObject.Find("dryer").transform.eulerAngles.z;
        Play("wait 1.5");
        Assert.Equal(dryer, GameObject.Find("dryer").transform.eulerAngles.z);
        Assert.Equal(4.260267f, At("nextarrow").x);
        Play("click nextarrow");
        Assert.Equal(5, Program.Level);
        Assert.True(Program.Ended);
    }

    [Fact]
    public void TheWashMovesNoCarForAnUnknownPick()
    {
        // A pick of 3 matches neither jeep, so after 25 s both stay at -8.8. The arrow stays at
        // 7.5 and the machine sound keeps playing.
        Start(4, 3);
        Play("wait 25");
        Assert.Equal(-8.8f, At("jeep1").x);
        Assert.Equal(-8.8f, At("jeep2").x);
        Assert.Equal(7.5f, At("nextarrow").x);
        Assert.True(GameObject.Find("machinesound").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void AToolDroppedOutsideEverySpotGoesBackAndMarksNothing()
    {
        Start(2);
        Play("click weldingbtn", "wait 2", "drag welder 0 2 120");
        // Only x and y are compared. The drop at (0, 2) hits no spot, so the welder ends at this
        // fixed point instead.
        Assert.Equal(new Vector2(2.556466f, 0.2670847f), (Vector2)At("welder"));
        Assert.Equal(1f, Alpha("scratch1"));
        Assert.Equal(1f, Alpha("scratch2"));
        Assert.False(GameManager.Instance.Welder1 || GameManager.Instance.Welder2);
    }

    [Fact]
    public void AClickOnADisabledButtonDoesNothing()
    {
        Start(2);
        // The hammer and pump buttons are clicked before any welding, and neither tool leaves x
        // 7.5.
        Play("click hammerbtn", "click pumpbtn", "wait 2");
        Assert.Equal(7.5f, At("hammer").x);
        Assert.Equal(7.5f, At("airpump1").x);
    }

    [Fact]
    public void Level3ADentAlreadyStruckTakesNoSecondHit()
    {
        Start(3);
        Play(Level3ToHammer);
        // The second drag returns to the dent already struck. The hammer ends at this fixed point,
        // stays draggable, leaves crack3 at full alpha and plays no sound.
        Play("drag hammer -0.4 -1.2 1", "wait 2.5", "drag hammer -0.4 -1.2 30");
        Assert.Equal(new Vector2(3.271503f, -0.3475286f), (Vector2)At("hammer"));
        Assert.NotNull(GameObject.Find("hammer").GetComponent<Drag_S3_Repair>());
        Assert.Equal(1f, Alpha("crack3"));
        Assert.False(GameObject.Find("hammersound").GetComponent<AudioSource>().isPlaying);
    }
}
