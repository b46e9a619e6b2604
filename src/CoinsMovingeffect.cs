/*
 * Gives a change coin a looping wobble and size pulse as soon as it starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsMovingeffect : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {


        gameObject.transform.Rotate(new Vector3(0, 0, 10));
        // Tilted 10 degrees, the coin swings to -3 and back at 45 degrees per second, while
        // scaling to 1.25 and back over 0.7 seconds.
        iTween.RotateTo(gameObject, iTween.Hash("z", -3f, "loopType", iTween.LoopType.pingPong, "speed", 45f, "easeType", iTween.EaseType.linear));

        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.25f, "y", 1.25f, "loopType", iTween.LoopType.pingPong, "time", 0.7f, "easeType", iTween.EaseType.linear));

    }

    void myFunc()
    {
        Debug.Log("My Func Called");
    }



}
