/*
 * Pulses the object's scale between its start size and 0.1 larger every half second, with elastic
 * easing.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {


	// Use this for initialization
	void Start () {
        iTween.ScaleTo(gameObject, iTween.Hash("x", transform.localScale.x + 0.1f, "y", transform.localScale.y + 0.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}
	

}
