using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Moves 0.2 right and back, half a second each way, forever.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(transform.position.x + 0.2f, transform.position.y, 0), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
