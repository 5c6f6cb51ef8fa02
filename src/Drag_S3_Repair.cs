/*
 * Lets the player drag a 2D tool sprite with the mouse and runs a repair mini-game that changes
 * with the tool, picked by the GameObject's name: welder, scratcher, hammer or airpump1.
 * OnMouseDown raises the sprite's sorting order, plays sounds and shows or hides the guide arrows.
 * OnMouseDrag moves the sprite under the cursor and tests its world position against fixed
 * rectangles. OnMouseUp returns it to the local position saved in Start. Welder and scratcher fade
 * a target sprite's alpha while held inside a rectangle and set a GameManager.Instance flag once
 * it drops below zero; hammer and airpump1 snap into place, remove this component and the
 * BoxCollider, and hand off to S3_repair.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so this
/// attribute makes sure a BoxCollider is present whenever the component is added.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class Drag_S3_Repair : MonoBehaviour
{
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint. OnMouseDown and OnMouseDrag
    /// both use the same z, which keeps the grab offset consistent between press and drag.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the cursor at press time. Adding it back during the
    /// drag keeps the grabbed point under the cursor instead of snapping the object's centre to it.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Local position recorded in Start and restored by OnMouseUp for every tool name, so the tool
    /// returns to its slot after each drag. Start overwrites any value set in the Inspector.
    /// </summary>
    public Vector3 pos;
    /// <summary>
    /// Raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp, after the tool-specific
    /// handling, so listeners see the updated scene state.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    /// <summary>
    /// Per-instance once-only gates. Start sets them true, and a drag branch clears its gate the
    /// first time its target is finished, so the task sound and star burst play once while the
    /// other completion steps repeat every frame.
    /// </summary>
    public bool welder1;
    public bool welder2;
    public bool scratcher1;
    public bool scratcher2;
    public bool scratcher3;
    public bool scratcher4;


    // Use this for initialization
    void Start()
    {
        // Captured before any drag can move the object, so pos is the resting slot.
        pos = transform.localPosition;
        welder1 = true;
        welder2 = true;
        scratcher1 = true;
        scratcher2 = true;
        scratcher3 = true;
        scratcher4 = true;
    }

    void OnMouseDown()
    {

        // Example: object at world (2, 0) with the cursor mapping to (1.5, 0.2) gives offset (0.5,
        // -0.2); if the cursor later maps to (0, 0), OnMouseDrag places the object at (0.5, -0.2).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Names are compared exactly, and each branch handles one tool. An object with any other
        // name still drags, and the event still fires, but none of the tool logic runs.
        if(transform.name == "welder")
        {
            // Adding 10 draws the held tool above nearby sprites; OnMouseUp subtracts the same 10.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 10;

            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("weldingsound").GetComponent<AudioSource>().Play();
            // Arrow is hidden with zero alpha while Arrow1 and Arrow2 become opaque; OnMouseUp
            // reverses these three colours.
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            // Flare and the welding sound start together here, and the welder's OnMouseUp stops
            // both.
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
        }
        if(transform.name == "scratcher")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 10;
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if(transform.name == "hammer")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 10;
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            Debug.Log(GameManager.Instance.arrow2);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
            // The same GameManager flag also gates the first hammer drop zone in OnMouseDrag. When
            // it is set, Arrow2 is shown at scale 0.4535 and S3_repair.downArrow2 is given fixed
            // coordinates; otherwise scale 0 collapses the arrow.
            if(GameManager.Instance.arrow2)
            {
                GameObject.Find("Arrow2").transform.localScale = new Vector2(0.4535f, 0.4535f);
                GameObject.Find("S3_repair").GetComponent<S3_repair>().downArrow2(-0.3752441f, -0.3905388f);
            }
            else
            {
                GameObject.Find("Arrow2").transform.localScale = new Vector2(0f, 0f);
            }
            // Arrow1 is made opaque before the flag check. When arrow1 is false, scale 0 still
            // hides it, so the colour has no visible effect.
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            if(GameManager.Instance.arrow1)
            {
                GameObject.Find("Arrow1").transform.localScale = new Vector2(0.4535f, 0.4535f);
                GameObject.Find("S3_repair").GetComponent<S3_repair>().downArrow1(-2.807159f, 0.07992327f);
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            else
            {
                GameObject.Find("Arrow1").transform.localScale = new Vector2(0f, 0f);
            }
        }
        if(transform.name == "airpump1")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 10;
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
            // For the air pump, arrow3 and arrow4 only decide whether Arrow1 and Arrow2 become
            // opaque; their scale is left as it is.
            if(GameManager.Instance.arrow3)
            {
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            if(GameManager.Instance.arrow4)
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
        }
        // With no subscribers the event field is null, and invoking it would throw a
        // NullReferenceException, hence the check.
        if(ActionDownEvent != null)
        {
            this.ActionDownEvent();
        }
    }

    void OnMouseDrag()
    {

        // Uses the same z depth as OnMouseDown, so the offset computed there lines up.
        Vector3 curScreenPoint = new Vector3(
            Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // z is forced to 0, so the sprite stays on the z = 0 plane whatever depth
        // ScreenToWorldPoint returns. Every rectangle test below reads this new position in the
        // same frame.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);


        // All bounds are strict: this zone is x in (1.04, 1.95), y in (-1.28, -0.75). For example,
        // (1.5, -1.0) is inside, while (1.95, -1.0) is outside.
        if(transform.name == "welder")
        {
            if(gameObject.transform.position.x > 1.04f)
            {
                if(gameObject.transform.position.y > -1.28f)
                {
                    if(gameObject.transform.position.x < 1.95f)
                    {
                        if(gameObject.transform.position.y < -0.75f)
                        {
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
                            // Unity calls OnMouseDrag every frame while the button is held, so
                            // holding still inside the zone keeps fading. Each frame subtracts
                            // 0.01, so from alpha 1 it takes about 100 frames to reach zero.
                            // Because the test is >= 0, an alpha of exactly 0 gets one more
                            // subtraction before the else branch runs.
                            if(GameObject.Find("scratch1").GetComponent<tk2dSprite>().color.a >= 0)
                            {
                                GameObject.Find("scratch1").GetComponent<tk2dSprite>().color = new Color(0f, 10f, 0f, GameObject.Find("scratch1").GetComponent<tk2dSprite>().color.a - 0.01f);
                                Debug.Log("zz1");
                            }
                            else
                            {
                                // This branch runs on every later frame spent in the zone, setting
                                // the flag and arrow scale again. The welder1 gate keeps the sound
                                // and stars to the first time.
                                GameManager.Instance.Welder1 = true;
                                GameObject.Find("Arrow1").transform.localScale = new Vector2(0f, 0f);
                                if(welder1)
                                {
                                    GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
                                    GameObject.Find("shiningstars2").GetComponent<ParticleSystem>().Play();
                                    welder1 = false;
                                }
                            }
                        }
                    }

                }

            }
        }
        // A second welder zone, x in (-2.71, -1.8) and y in (-1.33, -0.78), fades scratch2 and
        // sets Welder2. It does not overlap the first zone, so at most one target fades per frame.
        if(transform.name == "welder")
        {
            if(gameObject.transform.position.x > -2.71f)
            {
                if(gameObject.transform.position.y > -1.33f)
                {
                    if(gameObject.transform.position.x < -1.8f)
                    {
                        if(gameObject.transform.position.y < -0.78f)
                        {
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
                            if(GameObject.Find("scratch2").GetComponent<tk2dSprite>().color.a >= 0)
                            {
                                GameObject.Find("scratch2").GetComponent<tk2dSprite>().color = new Color(0f, 10f, 0f, GameObject.Find("scratch2").GetComponent<tk2dSprite>().color.a - 0.01f);
                                Debug.Log("zz2");
                            }
                            else
                            {
                                GameManager.Instance.Welder2 = true;
                                GameObject.Find("Arrow2").transform.localScale = new Vector2(0f, 0f);
                                if(welder2)
                                {
                                    GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
                                    GameObject.Find("shiningstars2").GetComponent<ParticleSystem>().Play();
                                    welder2 = false;
                                }
                            }
                        }
                    }

                }

            }
        }
        // The scratcher fades crack1 by 0.009 per frame, so from alpha 1 it takes about 112
        // frames, slightly more than the welder's targets.
        if(transform.name == "scratcher")
        {
            if(gameObject.transform.position.x > 1.59f)
            {
                if(gameObject.transform.position.y > -1.13f)
                {
                    if(gameObject.transform.position.x < 2.87f)
                    {
                        if(gameObject.transform.position.y < -0.69f)
                        {
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
                            if(GameObject.Find("crack1").GetComponent<tk2dSprite>().color.a >= 0)
                            {
                                GameObject.Find("crack1").GetComponent<tk2dSprite>().color = new Color(0f, 10f, 0f, GameObject.Find("crack1").GetComponent<tk2dSprite>().color.a - 0.009f);
                            }
                            else
                            {
                                GameManager.Instance.Scratcher1 = true;
                                GameObject.Find("Arrow1").transform.localScale = new Vector2(0f, 0f);
                                if(scratcher1)
                                {
                                    GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
                                    GameObject.Find("shiningstars2").GetComponent<ParticleSystem>().Play();
                                    scratcher1 = false;
                                }
                            }
                        }
                    }

                }

            }
        }
        // A second scratcher zone, x in (-0.08, 1.1) and y in (-1.9, -1.37), handles crack2,
        // Scratcher2 and Arrow2 the same way.
        if(transform.name == "scratcher")
        {
            if(gameObject.transform.position.x > -0.08f)
            {
                if(gameObject.transform.position.y > -1.9f)
                {
                    if(gameObject.transform.position.x < 1.1f)
                    {
                        if(gameObject.transform.position.y < -1.37f)
                        {

                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
                            if(GameObject.Find("crack2").GetComponent<tk2dSprite>().color.a >= 0)
                            {
                                GameObject.Find("crack2").GetComponent<tk2dSprite>().color = new Color(0f, 10f, 0f, GameObject.Find("crack2").GetComponent<tk2dSprite>().color.a - 0.009f);

                            }
                            else
                            {
                                GameManager.Instance.Scratcher2 = true;
                                GameObject.Find("Arrow2").transform.localScale = new Vector2(0f, 0f);
                                if(scratcher2)
                                {
                                    GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
                                    GameObject.Find("shiningstars2").GetComponent<ParticleSystem>().Play();
                                    scratcher2 = false;
                                }
                            }
                        }
                    }

                }

            }
        }
        // This hammer drop zone only exists while GameManager.Instance.arrow2 is true, matching
        // the Arrow2 shown on press.
        if(transform.name == "hammer" && GameManager.Instance.arrow2)
        {
            if(gameObject.transform.position.x > -0.99f)
            {
                if(gameObject.transform.position.y > -1.48f)
                {
                    if(gameObject.transform.position.x < 0.2f)
                    {
                        if(gameObject.transform.position.y < -0.87f)
                        {

                            // Destroy takes effect at the end of the frame, so the rest of this
                            // method, including ActionMoveEvent, still runs. After that, no more
                            // mouse callbacks reach this object, so OnMouseUp never returns it to
                            // pos and it stays at the snapped position.
                            Destroy(gameObject.GetComponent<Drag_S3_Repair>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
                            GameObject.Find("hammer").transform.localPosition = new Vector3(0.9603092f, -0.311416f, 0f);

                            GameObject.Find("S3_repair").GetComponent<S3_repair>().rotateHammer1();
                            GameObject.Find("Arrow2").transform.localScale = new Vector2(0f, 0f);
                        }
                    }

                }
            }

        }

        // The second hammer zone, x in (-3, -2.33) and y in (-1.59, -0.47), is gated by arrow1. It
        // cannot overlap the arrow2 zone, so only one hammer drop can trigger in a frame.
        if(transform.name == "hammer" && GameManager.Instance.arrow1)
        {
            if(gameObject.transform.position.x > -3f)
            {
                if(gameObject.transform.position.y > -1.59f)
                {
                    if(gameObject.transform.position.x < -2.33f)
                    {
                        if(gameObject.transform.position.y < -0.47f)
                        {
                            Destroy(gameObject.GetComponent<Drag_S3_Repair>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
                            gameObject.transform.localPosition = new Vector3(-1.05512f, -0.9984987f, 0f);
                            GameObject.Find("S3_repair").GetComponent<S3_repair>().rotateHammer();
                            GameObject.Find("Arrow1").transform.localScale = new Vector2(0f, 0f);
                        }
                    }

                }
            }

        }
        // Air pump drop zone x in (1.77, 3.06), y in (-2.51, -1.15). It snaps the pump to a fixed
        // local position, removes the dragging parts, hides Arrow1 and calls
        // S3_repair.movepumphandle.
        if(transform.name == "airpump1")
        {
            if(gameObject.transform.position.x > 1.77f)
            {
                if(gameObject.transform.position.y > -2.51f)
                {
                    if(gameObject.transform.position.x < 3.06f)
                    {
                        if(gameObject.transform.position.y < -1.15f)

                        {
                            gameObject.transform.localPosition = new Vector3(2.817346f, -0.735707f, 0f);

                            Destroy(gameObject.GetComponent<Drag_S3_Repair>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("Arrow1").transform.localScale = new Vector2(0f, 0f);
                            GameObject.Find("S3_repair").GetComponent<S3_repair>().movepumphandle();
                        }
                    }

                }
            }

        }
        // Second air pump zone, x in (-2.04, -0.92) and y in (-2.38, -1.37). It hides Arrow2 and
        // calls movepumphandle1 instead.
        if(transform.name == "airpump1")
        {
            if(gameObject.transform.position.x > -2.04f)
            {
                if(gameObject.transform.position.y > -2.38f)
                {
                    if(gameObject.transform.position.x < -0.92f)
                    {
                        if(gameObject.transform.position.y < -1.37f)
                        {

                            gameObject.transform.localPosition = new Vector3(-1.256811f, -0.4446959f, 0f);
                            Destroy(gameObject.GetComponent<Drag_S3_Repair>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("Arrow2").transform.localScale = new Vector2(0f, 0f);

                            GameObject.Find("S3_repair").GetComponent<S3_repair>().movepumphandle1();
                        }
                    }

                }
            }
        }


        // Fires on every drag frame, after any zone handling for that frame.
        if(ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
    }
    void OnMouseUp()
    {
        Cursor.visible = true;


        // Undoes the welder's press: sorting order back down by 10, returns to pos, stops Flare
        // and the welding sound, shows Arrow again at fixed coordinates and hides Arrow1 and
        // Arrow2.
        if(transform.name == "welder")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder - 10;
            gameObject.transform.localPosition = pos;
            GameObject.Find("S3_repair").GetComponent<S3_repair>().downArrow(3.494807f, 1.095566f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("weldingsound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        // The scratcher's release also stops Flare, which its press does not start, and hides
        // Arrow3 and Arrow4 as well as Arrow1 and Arrow2.
        if(transform.name == "scratcher")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder - 10;
            gameObject.transform.localPosition = pos;
            GameObject.Find("S3_repair").GetComponent<S3_repair>().downArrow(2.085889f, -0.8912833f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if(transform.name == "hammer")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder - 10;
            gameObject.transform.localPosition = pos;
            // hammersound is stopped here even though nothing in this class starts it.
            GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
            GameObject.Find("S3_repair").GetComponent<S3_repair>().downArrow(3.06721f, 0.7229131f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1);
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if(transform.name == "airpump1")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder - 10;
            gameObject.transform.localPosition = pos;
            GameObject.Find("S3_repair").GetComponent<S3_repair>().downArrow(4.295879f, 1.109432f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1);
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }

        // Fires after the tool has been reset to its slot.
        if(ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }
    }
}
