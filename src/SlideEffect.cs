/*
 * Stores rotation parameters. The slideEffect coroutine clears the static isSlideEffectDone flag,
 * waits half a second, tweens rotation on the given axis, and removes this component after the
 * tween time; rotateDone sets the flag again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SlideEffect : MonoBehaviour
{

    /// <summary>
    /// Shared by all instances; it starts true and becomes false while a slide runs.
    /// </summary>
    public static bool isSlideEffectDone = true;
    private float angle;
    private float time;
    private float speed;
    private string axis;
    // Use this for initialization
    void Start()
    {
    }
    public SlideEffect(float angle,float time,float speed, string axis)
    {
        this.angle = angle;
        this.time = time;
        this.axis = axis;
         this.speed = speed;
    }
    IEnumerator slideEffect(float angle, float time,float speed, string axis)
    {
        isSlideEffectDone = false;
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time,"speed",speed,"onComplete", "rotateDone","onCompleteTarget",gameObject));
        // Waits out the tween time so that the component is removed only after the rotation.
        yield return new WaitForSeconds(time);
        Destroy(gameObject.GetComponent<SlideEffect>());

    }
    public static void rotateDone()
    {
        isSlideEffectDone = true;
    }
    ~SlideEffect()
    {
        this.angle = 0f;
        this.speed = 0f;
        this.time = 0f;
        this.axis =  null;
    }
    // Update is called once per frame
    void Update()
    {
    }
}
