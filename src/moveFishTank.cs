/*
 * Swims the object between x 84 and x -84 while its z rotation rocks back and forth. move and
 * moveback chain each other through iTween's oncomplete callback, and each flips localScale.x to
 * mirror the sprite for the new direction.
 */
using UnityEngine;

public class moveFishTank : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{	
		iTween.RotateTo(gameObject, iTween.Hash("z", -6f, "speed", 18f, "easetype", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		move();
		
	}

	private void move()
	{
		gameObject.transform.localScale = new Vector3(1f,1f,1f);
		// iTween looks up "moveback" by name on the oncompletetarget object, so renaming either
		// method ends the back-and-forth loop.
		iTween.MoveTo(gameObject, iTween.Hash("x", 84f, "speed", 18f, "easetype", iTween.EaseType.linear, "oncomplete", "moveback","oncompletetarget",gameObject.transform.gameObject));
	}


	private void moveback()
	{
		gameObject.transform.localScale = new Vector3(-1f,1f,1f);
		iTween.MoveTo(gameObject, iTween.Hash("x", -84f, "speed", 18f, "easetype", iTween.EaseType.linear, "oncomplete", "move","oncompletetarget",gameObject.transform.gameObject));
	}


	// Update is called once per frame
	void Update () 
	{
	
	}


    
}
