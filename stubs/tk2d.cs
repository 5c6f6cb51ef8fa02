// Plain stand-in for tk2d (2D Toolkit), not the toolkit itself: only the members the scripts call.
// Sprites hold a colour and a sorting order and draw nothing; an animation that plays or stops is
// printed. A button is set up by the level with the object and the message it sends when clicked.
using System;
using UnityEngine;

public class tk2dSprite : Component
{
    public Color color = new Color(1, 1, 1, 1);
    public int SortingOrder;
}

public class tk2dButton : Behaviour
{
    public GameObject targetObject;
    public string messageName;

    /// <summary>A click: the mouse comes up on the button. A disabled button does nothing.</summary>
    void OnMouseUp()
    {
        if (enabled) targetObject.SendMessage(messageName);
    }
}

public class tk2dSpriteAnimator : Component
{
    public void Play(string clipName) { Console.WriteLine("animation " + clipName + " plays on " + name); }
    public void Stop() { Console.WriteLine("animation on " + name + " stops"); }
}

public class tk2dTextMesh : Component
{
    public string text;
}
