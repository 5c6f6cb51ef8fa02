/*
 * Lets the player drag repair tools across the screen, with behaviour picked by the GameObject's
 * exact name: welder, scratcher, hammer or airpump1. OnMouseDown raises the sprite, plays sounds
 * and shows hint arrows. OnMouseDrag moves the object with the cursor and tests its position
 * against fixed world rectangles. For welder and scratcher, staying inside a rectangle fades a
 * damage sprite frame by frame until a GameManager flag is set; for hammer and airpump1, entering
 * one snaps the tool in place, removes this component and its collider, and calls into S2_repair.
 * OnMouseUp returns the tool to the position saved in Start, and each phase ends by raising its
 * event.
 */
using UnityEngine;


/// <summary>
/// Unity only sends the OnMouse callbacks to objects with a collider, so the BoxCollider is
/// required. The hammer and pump branches destroy that same collider to stop further clicks.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag_S2_Repair : MonoBehaviour {

    /// <summary>
    /// Only its z is read, as the depth handed to ScreenToWorldPoint when converting the cursor
    /// position.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Gap between the object and the cursor's world point at press time. Adding it back while
    /// dragging keeps the grab point under the cursor instead of jumping the pivot there.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Rest position in local space, recorded in Start and written back in OnMouseUp so a released
    /// tool returns home.
    /// </summary>
    public Vector3 pos;
    /// <summary>
    /// One-shot guards: each stays true until its target first completes. The completion branch
    /// runs on every later drag frame, so these make tasksound and shiningstars2 fire only once per
    /// target.
    /// </summary>
    public bool welder1, welder2, scratcher1, scratcher2, scratcher3, scratcher4;
    /// <summary>
    /// The three events are raised at the end of their handlers, after the tool's own work, and are
    /// null-checked so having no subscribers is fine.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    void Start()
    {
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
        // Captures the grab offset before any name check, so every tool drags relative to where it
        // was clicked.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        // Exact, case-sensitive name match. An object with any other name still moves and raises
        // the events but gets no tool behaviour.
        if (transform.name == "welder")
        {
            // Lifts the sprite 10 sorting steps so it draws above the scene while held. OnMouseUp
            // subtracts the same 10 to keep the pair balanced.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 10;
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("weldingsound").GetComponent<AudioSource>().Play();
            // Hides the main Arrow by setting alpha to 0, then makes Arrow1 and Arrow2 opaque
            // after passing their coordinates to S2_repair.
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("S2_repair").GetComponent<S2_repair>().downArrow1(-1.6620f, 1.8529f);
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("S2_repair").GetComponent<S2_repair>().downArrow2(-0.4093335f, 0.5464643f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            // Flare plays only while the welder is held; OnMouseUp stops it.
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();

        }

        if (transform.name == "scratcher")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 10;
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

        }
        if (transform.name == "hammer")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 10;
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            Debug.Log(GameManager.Instance.arrow2);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            // GameManager.arrow2 decides whether Arrow2 is shown at scale 0.4535 or collapsed to
            // zero scale. Zero scale hides it whatever its colour.
            if (GameManager.Instance.arrow2)
            {
                GameObject.Find("Arrow2").transform.localScale = new Vector2(0.4535f,0.4535f);
                GameObject.Find("S2_repair").GetComponent<S2_repair>().downArrow2(0.74f, 0.2f);
            }
            else
            {
                GameObject.Find("Arrow2").transform.localScale = new Vector2(0f,0f);
            }
            // Arrow1 is made opaque before the flag check. If arrow1 is false, the zero scale set
            // below still keeps it hidden.
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            if (GameManager.Instance.arrow1)
            {
                GameObject.Find("Arrow1").transform.localScale = new Vector2(0.4535f, 0.4535f);
                GameObject.Find("S2_repair").GetComponent<S2_repair>().downArrow1(-1.43f, 2.11f);
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            else
            {
                GameObject.Find("Arrow1").transform.localScale = new Vector2(0f, 0f);
            }

        }

        if (transform.name == "airpump1")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 10;
            GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            // Unlike the hammer branch, this changes only colour, not scale, so the arrow3 and
            // arrow4 flags reveal Arrow1 and Arrow2 only if their scale is non-zero.
            if (GameManager.Instance.arrow3)
            {
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }

            if (GameManager.Instance.arrow4)
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
        }

        if (ActionDownEvent != null) ActionDownEvent();
        
    }

    void OnMouseDrag()
    {
        // Reuses the same depth as OnMouseDown so both conversions use one plane and the offset
        // stays consistent.
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;

        // Forces z to 0 so the dragged tool stays in the sprite plane. All later box tests read
        // this new position.
        transform.gameObject.transform.position = new Vector3(cursorPosition.x, cursorPosition.y, 0);
        // First welder target. The four nested ifs form one strict rectangle, x in (-2.2, -1.29)
        // and y in (0.53, 0.99), so points on the edges do not count. For example, (-1.8, 0.7) is
        // inside, while (-1.29, 0.7) is not.
        if (transform.name == "welder")
        {
            if (gameObject.transform.position.x > -2.2f)
            {
                if (gameObject.transform.position.y > 0.53f)
                {
                    if (gameObject.transform.position.x < -1.29f)
                    {
                        if (gameObject.transform.position.y < 0.99f)
                        {
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            // While scratch1's alpha is still at least 0, each drag frame inside
                            // the box lowers it by 0.01 and tints it green. Starting from alpha 1,
                            // about a hundred frames are needed before alpha goes negative and the
                            // else branch runs.
                            if (GameObject.Find("scratch1").GetComponent<tk2dSprite>().color.a >= 0)
                            {
                                GameObject.Find("scratch1").GetComponent<tk2dSprite>().color = new Color(0f, 10f, 0f, GameObject.Find("scratch1").GetComponent<tk2dSprite>().color.a - 0.01f);
                                Debug.Log("zz1");
                            }
                            else
                            {
                                // Once alpha is below zero, Welder1 is set on every drag frame
                                // spent in the box. Arrow1 is collapsed to zero scale, since new
                                // Vector2() is (0, 0).
                                GameManager.Instance.Welder1 = true;
                                GameObject.Find("Arrow1").transform.localScale = new Vector2();
                                if (welder1)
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
        // Second welder target, on scratch2: x in (-0.92, 0.03), y in (-0.74, -0.08). Both welder
        // tests run every frame, but the boxes do not overlap, so at most one scratch fades per
        // frame.
        if (transform.name == "welder")
        {
            if (gameObject.transform.position.x > -0.92f)
            {
                if (gameObject.transform.position.y > -0.74f)
                {
                    if (gameObject.transform.position.x < 0.03f)
                    {
                        if (gameObject.transform.position.y < -0.08f)
                        {
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            if (GameObject.Find("scratch2").GetComponent<tk2dSprite>().color.a >= 0)
                            {
                                GameObject.Find("scratch2").GetComponent<tk2dSprite>().color = new Color(0f, 10f, 0f, GameObject.Find("scratch2").GetComponent<tk2dSprite>().color.a - 0.01f);
                                Debug.Log("zz2");
                            }
                            else
                            {
                                GameManager.Instance.Welder2 = true;
                                GameObject.Find("Arrow2").transform.localScale = new Vector2();
                                if (welder2)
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

        // First scratcher target, on crack1: x in (2.033, 3.59), y in (-1.061, -0.27). The step
        // here is 0.009, so alpha 1 needs about 112 frames, since 1/0.009 ≈ 111.1. Finishing it
        // collapses Arrow2, not Arrow1.
        if (transform.name == "scratcher")
        {
            if (gameObject.transform.position.x > 2.033f)
            {
                if (gameObject.transform.position.y > -1.061f)
                {
                    if (gameObject.transform.position.x < 3.59f)
                    {
                        if (gameObject.transform.position.y < -0.27f)
                        {
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            if (GameObject.Find("crack1").GetComponent<tk2dSprite>().color.a >= 0)
                            {
                                GameObject.Find("crack1").GetComponent<tk2dSprite>().color = new Color(0f, 10f, 0f, GameObject.Find("crack1").GetComponent<tk2dSprite>().color.a - 0.009f);
                            }
                            else
                            {
                                GameManager.Instance.Scratcher1 = true;
                                GameObject.Find("Arrow2").transform.localScale = new Vector2();
                                if (scratcher1)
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
        // crack2 target, x in (-0.21, 1.33), y in (-2.11, -0.93). Completing it sets Scratcher2
        // and collapses Arrow1.
        if (transform.name == "scratcher")
        {
            if (gameObject.transform.position.x > -0.21f)
            {
                if (gameObject.transform.position.y > -2.11f)
                {
                    if (gameObject.transform.position.x < 1.33f)
                    {
                        if (gameObject.transform.position.y < -0.93f)
                        {
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            if (GameObject.Find("crack2").GetComponent<tk2dSprite>().color.a >= 0)
                            {
                                GameObject.Find("crack2").GetComponent<tk2dSprite>().color = new Color(0f, 10f, 0f, GameObject.Find("crack2").GetComponent<tk2dSprite>().color.a - 0.009f);
                            }
                            else
                            {
                                GameManager.Instance.Scratcher2 = true;
                                GameObject.Find("Arrow1").transform.localScale = new Vector2();
                                if (scratcher2)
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
        // crack3 target, x in (-2.49, -1.51), y in (-0.76, 0.68). Completing it sets Scratcher3
        // and collapses Arrow3.
        if (transform.name == "scratcher")
        {
            if (gameObject.transform.position.x > -2.49f)
            {
                if (gameObject.transform.position.y > -0.76f)
                {
                    if (gameObject.transform.position.x < -1.51f)
                    {
                        if (gameObject.transform.position.y < 0.68f)
                        {
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            if (GameObject.Find("crack3").GetComponent<tk2dSprite>().color.a >= 0)
                            {
                                GameObject.Find("crack3").GetComponent<tk2dSprite>().color = new Color(0f, 10f, 0f, GameObject.Find("crack3").GetComponent<tk2dSprite>().color.a - 0.009f);
                            }
                            else
                            {
                                GameManager.Instance.Scratcher3 = true;
                                GameObject.Find("Arrow3").transform.localScale = new Vector2();
                                if (scratcher3)
                                {
                                    GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
                                    GameObject.Find("shiningstars2").GetComponent<ParticleSystem>().Play();
                                    scratcher3 = false;
                                }
                            }

                        }
                    }
                }
            }
        }

        // crack4 target, x in (-0.18, 1.05), y in (1.18, 1.64). None of the four scratcher boxes
        // overlap, so one drag frame fades at most one crack.
        if (transform.name == "scratcher")
        {
            if (gameObject.transform.position.x > -0.18f)
            {
                if (gameObject.transform.position.y > 1.18f)
                {
                    if (gameObject.transform.position.x < 1.05f)
                    {
                        if (gameObject.transform.position.y < 1.64f)
                        {
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            if (GameObject.Find("crack4").GetComponent<tk2dSprite>().color.a >= 0)
                            {
                                GameObject.Find("crack4").GetComponent<tk2dSprite>().color = new Color(0f, 10f, 0f, GameObject.Find("crack4").GetComponent<tk2dSprite>().color.a - 0.009f);
                            }
                            else
                            {
                                // Completing crack4 disables the tk2dButton component on
                                // hammerbtn, repeating every frame the tool stays in the box.
                                GameObject.Find("hammerbtn").GetComponent<tk2dButton>().enabled = false;
                                GameManager.Instance.Scratcher4 = true;
                                GameObject.Find("Arrow4").transform.localScale = new Vector2();
                                if (scratcher4)
                                {
                                    GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
                                    GameObject.Find("shiningstars2").GetComponent<ParticleSystem>().Play();
                                    scratcher4 = false;
                                }
                            }

                        }
                    }
                }
            }
        }

        // First hammer target, x in (0.23, 1.35), y in (-0.95, -0.14). Reaching it commits the
        // hammer rather than fading anything.
        if (transform.name == "hammer")
        {
            if (gameObject.transform.position.x > 0.23f)
            {
                if (gameObject.transform.position.y > -0.95f)
                {
                    if (gameObject.transform.position.x < 1.35f)
                    {
                        if (gameObject.transform.position.y < -0.14f)
                        {
                            // Unity's Destroy takes effect at the end of the frame, so the rest of
                            // this OnMouseDrag, including ActionMoveEvent, still runs. After that
                            // no OnMouseUp reaches this component, so the hammer keeps its snapped
                            // position and raised sorting order instead of returning to pos.
                            Destroy(gameObject.GetComponent<Drag_S2_Repair>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            // Snaps the object found by the name hammer to a fixed local spot,
                            // then asks S2_repair to play rotateHammer1 and collapses Arrow2.
                            GameObject.Find("hammer").transform.localPosition=new Vector3(2.44f, 0.01f, 0f);
                            GameObject.Find("S2_repair").GetComponent<S2_repair>().rotateHammer1();
                            GameObject.Find("Arrow2").transform.localScale= new Vector2(0f,0f);

                        }
                    }
                }
            }
        }

        // Second hammer target, x in (-1.9, -0.77), y in (1.33, 1.67). It snaps this object
        // itself, calls rotateHammer and collapses Arrow1.
        if (transform.name == "hammer")
        {
            if (gameObject.transform.position.x > -1.9f)
            {
                if (gameObject.transform.position.y > 1.33f)
                {
                    if (gameObject.transform.position.x < -0.77f)
                    {
                        if (gameObject.transform.position.y < 1.67f)
                        {
                            Destroy(gameObject.GetComponent<Drag_S2_Repair>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            gameObject.transform.localPosition = new Vector3(0.09916514f, 2.17f, 0f);
                            GameObject.Find("S2_repair").GetComponent<S2_repair>().rotateHammer();
                            GameObject.Find("Arrow1").transform.localScale = new Vector2(0f, 0f);
                        }
                    }
                }
            }
        }
        // First pump target, x in (2.08, 3.02), y in (-2.51, -1.85). The snap position is written
        // before the destroys, and the destroys only take effect at frame end, so the order within
        // the block does not matter.
        if (transform.name == "airpump1")
        {
            if (gameObject.transform.position.x > 2.08f)
            {
                if (gameObject.transform.position.y > -2.51f)
                {
                    if (gameObject.transform.position.x < 3.02f)
                    {
                        if (gameObject.transform.position.y < -1.85f)
                        {
                            gameObject.transform.localPosition = new Vector3(2.817346f, -0.735707f, 0f);
                            Destroy(gameObject.GetComponent<Drag_S2_Repair>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("Arrow1").transform.localScale = new Vector2(0f, 0f);
                            GameObject.Find("S2_repair").GetComponent<S2_repair>().movepumphandle();
                        }
                    }
                }
            }
        }
        // Second pump target, x in (-2.04, -0.92), y in (-2.38, -1.37). It snaps to a different
        // spot, collapses Arrow2 and calls movepumphandle1.
        if (transform.name == "airpump1")
        {
            if (gameObject.transform.position.x > -2.04f)
            {
                if (gameObject.transform.position.y > -2.38f)
                {
                    if (gameObject.transform.position.x < -0.92f)
                    {
                        if (gameObject.transform.position.y < -1.37f)
                        {
                            gameObject.transform.localPosition = new Vector3(-1.256811f, -0.4446959f, 0f);
                            Destroy(gameObject.GetComponent<Drag_S2_Repair>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("Arrow2").transform.localScale = new Vector2(0f, 0f);
                            GameObject.Find("S2_repair").GetComponent<S2_repair>().movepumphandle1();
                        }
                    }
                }
            }
        }

        // Raised on every drag frame, whether or not any target was hit.
        if (ActionMoveEvent != null) ActionMoveEvent();
    }


    /// <summary>
    /// Only runs for tools whose component survived the drag. Welder and scratcher always reach it;
    /// hammer and pump reach it only when released outside every target.
    /// </summary>
    void OnMouseUp()
    {
        // Makes the cursor visible again on release, whichever tool was held.
        Cursor.visible = true;
        if (transform.name == "welder")
        {
            // Undoes the +10 from OnMouseDown, then snaps back to the rest position even if a
            // scratch was finished during this drag.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder - 10;
            gameObject.transform.localPosition = pos;
            // Stops the welding sound and Flare started on press. S2_repair gets the main arrow's
            // coordinates, the main Arrow turns opaque again and the per-target arrows fade out.
            GameObject.Find("weldingsound").GetComponent<AudioSource>().Stop();
            GameObject.Find("S2_repair").GetComponent<S2_repair>().downArrow(3.494807f, 1.095566f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (transform.name == "scratcher")
        {
            // Same restore as the welder, but all four per-target arrows are faded, matching the
            // four shown on press.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder - 10;
            gameObject.transform.localPosition = pos;
           
            GameObject.Find("S2_repair").GetComponent<S2_repair>().downArrow(2.085889f, -0.8912833f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (transform.name == "hammer")
        {
            // Hammer release restores sorting order and position, then resets the arrows; it only
            // happens when no hammer target was reached.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder - 10;
            gameObject.transform.localPosition = pos;
            GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
            GameObject.Find("S2_repair").GetComponent<S2_repair>().downArrow(3.06721f, 0.7229131f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }

        if (transform.name == "airpump1")
        {
            // The pump resets only Arrow1 and Arrow2, the two arrows its press can reveal.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder - 10;
            gameObject.transform.localPosition = pos;
            GameObject.Find("S2_repair").GetComponent<S2_repair>().downArrow(4.295879f, 1.109432f);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
             GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
      
        }


        // Fired after the tool-specific reset, so subscribers see the tool already back at pos.
        if (ActionUpEvent != null) ActionUpEvent();
    }

}
