/*
 * Pulses the object forever between its starting scale and 1.1 by 1.05, one elastic second per
 * leg.
 */
using UnityEngine;

public class ScaleEffectScript : MonoBehaviour {

    public string axis;
    public float scaleVal;
	// Use this for initialization
	void Start () {
        
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 1.05f, "loopType", iTween.LoopType.pingPong, "time", 1f, "easeType", iTween.EaseType.easeOutElastic));
	}
}
