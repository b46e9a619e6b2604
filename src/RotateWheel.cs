using UnityEngine;

public class RotateWheel : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Speed 400 with a looping -300 degrees gives constant clockwise spinning.
        iTween.RotateBy(gameObject, iTween.Hash("z", -300, "loopType", iTween.LoopType.loop, "speed", 400, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
