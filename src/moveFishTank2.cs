/*
 * Same swim-and-rock loop as moveFishTank, but it starts toward x -84 and returns to x 84.
 */
using UnityEngine;

public class moveFishTank2 : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		iTween.RotateTo(gameObject, iTween.Hash("z", -6f, "speed", 18f, "easetype", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		move();
		
	}
	
	
	
	private void move()
	{
		gameObject.transform.localScale = new Vector3(1f,1f,1f);
		// move sends the object to -84 and moveback to 84, the reverse of moveFishTank, so the two
		// scripts start out in opposite directions.
		iTween.MoveTo(gameObject, iTween.Hash("x", -84f, "speed", 18f, "easetype", iTween.EaseType.linear, "oncomplete", "moveback","oncompletetarget",gameObject.transform.gameObject));
	}
	
	
	private void moveback()
	{
		gameObject.transform.localScale = new Vector3(-1f,1f,1f);
		iTween.MoveTo(gameObject, iTween.Hash("x", 84f, "speed", 18f, "easetype", iTween.EaseType.linear, "oncomplete", "move","oncompletetarget",gameObject.transform.gameObject));
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
