/*
 * Lets the user drag a sprite with the pointer and drop it on a target area to trigger a cooking
 * step. OnMouseDown stores the grab offset and the start position in the shared setPosOnUP, pauses
 * iTween and shows a hint sprite. OnMouseDrag moves the object and, for scenes 2 to 5 by build
 * index, tests its position against named rect bounds; on a match it removes this component and
 * calls the scene's script. OnMouseUp puts the object back at setPosOnUP and hides the hint, and
 * each handler raises its event last.
 */
using UnityEngine;
using System;

/// <summary>
/// The mouse callbacks below fire only when the object has a collider, so this attribute makes
/// Unity add a BoxCollider2D.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour
{
    public GameObject Rect1;

    /// <summary>
    /// These three are raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp respectively,
    /// after the object has been moved and the hints updated; they carry no data.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// Never assigned in this class, so its z is 0 and every ScreenToWorldPoint call below converts
    /// the pointer at depth 0.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// Difference between the object's position and the pointer's world point at press time; adding
    /// it during the drag keeps the grab point under the pointer instead of snapping the object's
    /// centre to it.
    /// </summary>
    Vector3 offset;
    /// <summary>
    /// Static, so one slot is shared by every Drag: it holds the position of whichever object was
    /// pressed last, and OnMouseUp sends the released object there.
    /// </summary>
    public static Vector2 setPosOnUP;


    void Start()
    {
        // Global input setting that tracks only one touch, so the mouse callbacks follow a single
        // finger and only one drag, matching the single setPosOnUP slot, runs at a time.
        Input.multiTouchEnabled = false;
    }

    void OnMouseDown()
    {
        // Example: with the object at (2, 1) and the pointer mapping to (1.5, 1), offset is (0.5,
        // 0); moving the pointer to (3, 2) later places the object at (3.5, 2).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        // Saved before any move so that release can return the object here.
        setPosOnUP = gameObject.transform.position;
        // Pausing the object's tweens keeps a looping animation from fighting the pointer;
        // OnMouseUp resumes them.
        iTween.Pause(gameObject);
        // Shows the held object at unit size, whatever point a scale tween was paused at.
        gameObject.transform.localScale = new Vector2(1, 1);
        // Requires an active object named pick with an AudioSource; the same holds for every name
        // passed to GameObject.Find in this class.
        GameObject.Find("pick").GetComponent<AudioSource>().Play();

        //indications
        if (gameObject.transform.name == "flour_spoon")
        { 
            // The hint depends on the flour flag: before it is set, indication1 is shown, which
            // the rect3 drop hides; afterwards indication2 is shown, which the rect1 drop hides.
            // Alpha 1 shows a hint, and alpha 0 hides it.
            if (!GameManager.Instance.flour)
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

            else
                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        }

        // Sorting order 12 draws the held item above the rest of the scene; OnMouseUp drops it to
        // 1.
        if (gameObject.transform.tag == "items")
        {
            gameObject.GetComponent<Renderer>().sortingOrder = 12;
            GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

            // The milk cap is made transparent while the milk is held and is shown again on
            // release.
            if (gameObject.transform.name == "milk")
                GameObject.Find("milk_cap").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

            if (gameObject.transform.name == "cheese_bowl")
            {
                // The cheese pieces go to 14 and 13, above the bowl's 12, so they stay drawn on
                // top of it while carried; release restores 3 and 2.
                GameObject.Find("cheese1").GetComponent<Renderer>().sortingOrder = 14;
                GameObject.Find("cheese2").GetComponent<Renderer>().sortingOrder = 13;
            }
        }

        // Grinder, pan, large_pan and jug each show the hint for their own target, and OnMouseUp
        // hides the same sprite.
        if (gameObject.transform.name == "grinder")
            GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

        if (gameObject.transform.name == "pan")
            GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

        if (gameObject.transform.name == "large_pan")
            GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

        if (gameObject.transform.name == "jug")
            GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);


        // The event is null when nothing has subscribed, hence the check.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    void OnMouseDrag()
    {
        // Uses the same depth as OnMouseDown so the stored offset stays consistent.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        // The object follows the pointer on every drag frame, before any target test.
        gameObject.transform.position = curPosition;

        #region 2.Scene
        // Application.loadedLevel is the build index of the current scene; each region below
        // handles one scene and looks up its targets by name.
        if (Application.loadedLevel == 2)
        {
            // The spoon is a two-step drop: while GameManager.Instance.flour is false, only rect3
            // accepts it and ingredient_scene.flour_spoon runs; once the flag is true, only rect1
            // accepts it and flour runs. The flag is not changed here.
            if (gameObject.transform.name == "flour_spoon")
            {
                //for flour bowl
                if (curPosition.x > GameObject.Find("rect3").GetComponent<Renderer>().bounds.min.x)
                {
                    // Together the four nested tests check that the object's centre lies strictly
                    // inside the rect's renderer bounds; only the centre is tested, not the
                    // object's size. Example: bounds x 1 to 3 and y 0 to 2 accept (2, 1) but not
                    // (3, 1), which lies on the edge.
                    if (curPosition.x < GameObject.Find("rect3").GetComponent<Renderer>().bounds.max.x)
                    {
                        if (curPosition.y > GameObject.Find("rect3").GetComponent<Renderer>().bounds.min.y)
                        {
                            if (curPosition.y < GameObject.Find("rect3").GetComponent<Renderer>().bounds.max.y)
                            {
                                if (!GameManager.Instance.flour)
                                {
                                    // Destroy takes effect at the end of the frame, so the rest of
                                    // this method still runs, including ActionMoveEvent. After
                                    // that, this component sends no further drag or release
                                    // callbacks, so it does not move the object back to
                                    // setPosOnUP.
                                    Destroy(gameObject.GetComponent<Drag>());
                                    GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                    GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().flour_spoon();
                                }
                            }
                        }
                    }
                }

                //for batter bowl
                if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
                {
                    if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
                    {
                        if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
                        {
                            if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
                            {
                                if (GameManager.Instance.flour)
                                {
                                    Destroy(gameObject.GetComponent<Drag>());
                                    GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                    GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().flour();
                                }
                            }
                        }
                    }
                }
            }

            if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
                        {
                            // This is the generic rect1 drop for any object tagged items, and the
                            // object's name selects which ingredient_scene method runs. An items
                            // object with none of these names is still accepted and loses its Drag
                            // component without a call.
                            if (gameObject.transform.tag == "items")
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

                                if (gameObject.transform.name == "milk")
                                    GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().milk();

                                if (gameObject.transform.name == "cream")
                                    GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().cream();

                                if (gameObject.transform.name == "syrup")
                                    GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().syrup();

                                if (gameObject.transform.name == "sugar")
                                    GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().sugar();

                                if (gameObject.transform.name == "salt")
                                    GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().salt();

                                if (gameObject.transform.name == "cheese_bowl")
                                    GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().cheese_bowl();

                                if (gameObject.transform.name == "baking_powder")
                                    GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().baking_powder();

                                if (gameObject.transform.name == "egg1")
                                    GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().egg1();

                                if (gameObject.transform.name == "egg2")
                                    GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().egg2();
                            }
                        }
                    }
                }
            }
            //for grinder
            if (curPosition.x > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.y)
                        {
                            // Only the grinder is accepted by rect2, the second target in this
                            // scene.
                            if (gameObject.transform.name == "grinder")
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                GameObject.Find("ingredient_scene").GetComponent<ingredient_scene>().grinder();
                            }
                        }
                    }
                }
            }
        }
        #endregion 2.Scene

        #region 3.Scene
        // Scenes 3, 4 and 5 each have one target, rect1, and one accepted object: in scene 3 pan
        // calls pouring_scene.pan, and in scene 4 large_pan calls microwave_scene.large_pan.
        if (Application.loadedLevel == 3)
        {
            if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
                        {
                            if (gameObject.transform.name == "pan")
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                GameObject.Find("pouring_scene").GetComponent<pouring_scene>().pan();
                            }
                        }
                    }
                }
            }
        }
        #endregion 3.Scene

        #region 4.Scene
        if (Application.loadedLevel == 4)
        {
            if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
                        {
                            if (gameObject.transform.name == "large_pan")
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                GameObject.Find("microwave_scene").GetComponent<microwave_scene>().large_pan();
                            }
                        }
                    }
                }
            }
        }
        #endregion 4.Scene

        #region 5.Scene
        if (Application.loadedLevel == 5)
        {
            if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
                        {
                            // For the jug, the component is removed and its hint hidden; no scene
                            // method is called from here.
                            if (gameObject.transform.name == "jug")
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            }
                        }
                    }
                }
            }
        }
        #endregion 5.Scene

        // Raised on every drag frame, whether or not a drop was accepted.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        // Nothing in this class hides the cursor; this leaves it visible after any drag.
        Cursor.visible = true;

        // Snaps back to the position saved at press time, so a drop that matched no target undoes
        // the move.
        gameObject.transform.position = setPosOnUP;
        // Resumes the tweens that OnMouseDown paused.
        iTween.Resume(gameObject);
        GameObject.Find("drop").GetComponent<AudioSource>().Play();

        #region indications
        // Hides the hints that OnMouseDown showed, chosen by the same name, tag and flour flag
        // tests.
        if (gameObject.transform.name == "flour_spoon")
        {
            if (!GameManager.Instance.flour)
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

            else
                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }

        if (gameObject.transform.tag == "items")
        {
            // Items return to sorting order 1 and the cheese pieces to 3 and 2, fixed values
            // rather than ones read at press time.
            gameObject.GetComponent<Renderer>().sortingOrder = 1;
            GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

            if (gameObject.transform.name == "milk")
                GameObject.Find("milk_cap").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

            if (gameObject.transform.name == "cheese_bowl")
            {
                GameObject.Find("cheese1").GetComponent<Renderer>().sortingOrder = 3;
                GameObject.Find("cheese2").GetComponent<Renderer>().sortingOrder = 2;
            }
        }

        if (gameObject.transform.name == "grinder")
            GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        if (gameObject.transform.name == "pan")
            GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        if (gameObject.transform.name == "large_pan")
            GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        if (gameObject.transform.name == "jug")
            GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        #endregion indications

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
