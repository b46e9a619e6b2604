/*
 * Sweeps this object endlessly from StartFrom to EndAt. moveForward snaps it to StartFrom and
 * starts a 2.5 s linear tween, whose completion calls moveBack, which calls moveForward again.
 * Nothing starts the loop until moveForward is called.
 */
using UnityEngine;

public class MoveHand : MonoBehaviour {

    public GameObject StartFrom;
    public GameObject EndAt;


	void Start () {
	
	}
    public void moveForward()
    {
        gameObject.transform.position = StartFrom.transform.position;
         startMovement();

    }
    void moveBack()
    {

        moveForward();
    }
    void startMovement()
    {
        // Moves to EndAt's world position; oncomplete moveBack restarts the loop forever.
        iTween.MoveTo(gameObject, iTween.Hash("x", EndAt.transform.position.x, "y", EndAt.transform.position.y, "easeType", iTween.EaseType.linear, "time", 2.5f, "oncomplete", "moveBack", "oncompletetarget", transform.gameObject));
    }
	void Update () {
	
	}
}
