/*
 * Tests one scene component at a time. Put makes a single object at a chosen spot and attaches the
 * component, and each test advances time with Engine.Run or Engine.Frame. The test then checks the
 * transform, text, sound state or console output against fixed numbers. The engine,
 * SoundController and SlideEffect's static flag are shared, which is why tests never run in
 * parallel.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's objects and GameManager are process-wide, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each component on an object of its own, as the engine stand-in runs it.</summary>
public class ComponentTests
{
    static GameObject Put<T>(T component, float x = 0, float y = 0) where T : Component
    {
        // Engine.Clear runs before the object is made. x and y default to the origin, and z is
        // always 0.
        Engine.Clear();
        GameObject made = new GameObject("made");
        made.transform.position = new Vector3(x, y, 0);
        made.AddComponent(component);
        return made;
    }

    [Theory]
    [InlineData(true, 1f, 0.8f)]
    [InlineData(false, 1.2f, 1f)]
    public void ArrowEffectsBounceAwayAndComeBack(bool down, float x, float y)
    {
        // The cast lets the conditional choose between two component types. Both start at (1, 1),
        // so after half a second the down arrow is expected at (1, 0.8) and the left one at (1.2,
        // 1).
        GameObject arrow = Put(down ? new DownArrowEffect() : (Component)new LeftArrowEffect(), 1, 1);
        Engine.Run(0.5f + 1 / 60f);
        Assert.Equal(x, arrow.transform.position.x, 0.01f);
        Assert.Equal(y, arrow.transform.position.y, 0.01f);
        Engine.Run(0.5f);
        Assert.Equal(1f, arrow.transform.position.x, 0.01f);
        Assert.Equal(1f, arrow.transform.position.y, 0.01f);
    }

    [Fact]
    public void LoopRotateTurnsThreeTimesThenStartsAgain()
    {
        GameObject dryer = Put(new LoopRotate());
        Engine.Run(2.65f);
        // Angles are read unwrapped: three full turns reach -1080. 0.2 s later the angle is back
        // inside the first turn.
        Assert.InRange(dryer.transform.eulerAngles.z, -1080f, -1000f);
        Engine.Run(0.2f);
        Assert.InRange(dryer.transform.eulerAngles.z, -100f, 0f);
    }

    [Fact]
    public void RotationKeepsTurningAtTwentyDegreesASecond()
    {
        GameObject wheel = Put(new Rotation());
        // The first second is run before sampling, so the next 10 s at 20 degrees a second lower z
        // by exactly 200.
        Engine.Run(1);
        float before = wheel.transform.eulerAngles.z;
        Engine.Run(10);
        Assert.Equal(before - 200, wheel.transform.eulerAngles.z, 0.1f);
    }

    [Fact]
    public void ScaleBtnEffectPulsesOutAndBack()
    {
        GameObject button = Put(new ScaleBtnEffect());
        Engine.Run(0.5f + 1 / 60f);
        Assert.Equal(1.1f, button.transform.localScale.x, 0.01f);
        Assert.Equal(1.1f, button.transform.localScale.y, 0.01f);
        Engine.Run(0.5f);
        Assert.Equal(1f, button.transform.localScale.x, 0.01f);
    }

    [Fact]
    public void ScrollScriptMovesThreeUnitsASecondToTheLeft()
    {
        GameObject back = Put(new ScrollScript(), 5, 2);
        Engine.Run(1);
        // Starting from x 5, one second at three units a second leaves x at 2, while y stays 2.
        Assert.Equal(2f, back.transform.position.x, 0.001f);
        Assert.Equal(2f, back.transform.position.y);
    }

    [Fact]
    public void TimeHandlerShowsFiftySeconds()
    {
        GameObject timer = Put(new tk2dTextMesh());
        timer.AddComponent(new TimeHandler());
        Engine.Frame();
        Assert.Equal("0:50", timer.GetComponent<tk2dTextMesh>().text);
    }

    [Fact]
    public void SoundControllerStartsANamedSoundOnceAndStopsIt()
    {
        Put(new AudioSource()).name = "music";
        TextWriter console = Console.Out;
        StringWriter heard = new StringWriter();
        Console.SetOut(heard);
        try
        {
            SoundController.Inst.SoundPlaying("music");
            // A second call with the same name must not print a second plays line.
            SoundController.Inst.SoundPlaying("music");
            Assert.True(GameObject.Find("music").GetComponent<AudioSource>().isPlaying);
            SoundController.Inst.SoundStop("music");
        }
        finally
        {
            // Restored in finally, so a failing assertion never leaves Console writing into the
            // StringWriter.
            Console.SetOut(console);
        }
        Assert.False(GameObject.Find("music").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("sound music plays" + Environment.NewLine + "sound music stops" + Environment.NewLine, heard.ToString());
    }

    [Fact]
    public void SlideEffectTurnsAfterHalfASecondThenRemovesItself()
    {
        GameObject card = Put(new SlideEffect(90, 2, 180, "z"));
        Engine.Frame();
        Assert.False(SlideEffect.isSlideEffectDone);
        // Half a second passes with the angle still 0. It reaches 30 to 60 by 0.75 s and exactly
        // 90 just after 1 s.
        Engine.Run(0.5f);
        Assert.Equal(0f, card.transform.eulerAngles.z);
        Engine.Run(0.25f);
        Assert.InRange(card.transform.eulerAngles.z, 30f, 60f);
        Assert.False(SlideEffect.isSlideEffectDone);
        Engine.Run(0.3f);
        Assert.Equal(90f, card.transform.eulerAngles.z);
        Assert.True(SlideEffect.isSlideEffectDone);
        // The component stays attached until somewhere between 2.35 s and 2.55 s after the first
        // frame.
        Engine.Run(1.3f);
        Assert.NotNull(card.GetComponent<SlideEffect>());
        Engine.Run(0.2f);
        Assert.Null(card.GetComponent<SlideEffect>());
    }
}
