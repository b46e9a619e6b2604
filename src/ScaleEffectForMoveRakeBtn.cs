/*
 * Pulses the object forever between its starting scale and 75 on x and y, one elastic second per
 * leg.
 */
using UnityEngine;

public class ScaleEffectForMoveRakeBtn : MonoBehaviour {

    public string axis;
    public float scaleVal;

    // Use this for initialization
    void Start()
    {

        iTween.ScaleTo(gameObject, iTween.Hash("x", 75f, "y", 75f, "loopType", iTween.LoopType.pingPong, "time", 1f, "easeType", iTween.EaseType.easeOutElastic));
    }
}
