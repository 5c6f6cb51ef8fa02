/*
 * Rotates the object with iTween after a half-second delay, then removes this component. A single
 * static flag marks whether any slide rotation is still running.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour
{
    private float angle;
    private float time;
    private float speed;
    private string axis;
    /// <summary>
    /// Static, so the flag is shared by every instance; any running slideEffect clears it.
    /// </summary>
    public static bool isSlideEffectDone = true;
    public SlideEffect(float angle, float time, float speed, string axis)
    {
        this.angle = angle;
        this.time = time;
        this.axis = axis;
        this.speed = speed;
    }
    // Use this for initialization
    void Start()
    {
        StartCoroutine(slideEffect(angle, time, speed, axis));
    }

	/// <summary>
	/// Order: clear the flag, wait 0.5 s, start the rotation, wait the given time, then destroy
	/// only this component, leaving the GameObject in place.
	/// </summary>
	IEnumerator slideEffect(float angle, float time, float speed, string axis)
    {
        isSlideEffectDone = false;
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
        yield return new WaitForSeconds(time);
        Destroy(gameObject.GetComponent<SlideEffect>());
    }

    public static void rotateDone()
    {
        isSlideEffectDone = true;
    }
    ~SlideEffect()
    {
        angle = 0f;
        speed = 0f;
        time = 0f;
        axis = null;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
