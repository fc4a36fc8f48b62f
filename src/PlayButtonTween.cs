using UnityEngine;

public class PlayButtonTween : MonoBehaviour {
	
    void Start()
    {	
        // Pulses between the starting scale and 1.06, half a second each way.
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0), "time", .5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong)); //to zoom out effect using itween
	}
	
	
}
