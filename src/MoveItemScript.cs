/*
 * Animates an object into a new parent and reports its arrival. Each public move method reparents
 * the object to moveTo, tweens it to x 0, y 0 over 0.5 s, and names a callback on this object for
 * iTween to run on completion. Those callbacks notify LevelManager, or CCMachineObj for cards, and
 * may destroy the object or this component.
 */
using UnityEngine;

public class MoveItemScript : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	   
	}

    // Update is called once per frame
    void Update()
    {

    }

    public void moveItem(GameObject moveTo,bool isDestroy)
    {
		// Any idle effect is removed first. Its tweens are stopped and its component destroyed so
		// it cannot keep rotating or scaling the object during the move, and coins are set to a
		// fixed 1.2 scale.
		gameObject.transform.parent = moveTo.transform;
		if(gameObject.GetComponent<ButtonEffect>()!=null)
		{
			iTween.Stop(gameObject);
			Destroy(gameObject.GetComponent<ButtonEffect>());
			gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
		}
		else if(gameObject.GetComponent<CoinsMovingeffect>()!=null)
		{
			iTween.Stop(gameObject);
			Destroy(gameObject.GetComponent<CoinsMovingeffect>());
			gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
			gameObject.transform.localScale = new Vector2 (1.2f, 1.2f);
		}
		if (isDestroy == false) {
			iTween.MoveTo (gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "moneyPlaced", "oncompletetarget", transform.gameObject));		
		} else
		{
			iTween.MoveTo (gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "destroy", "oncompletetarget", transform.gameObject));		
		}
		GameObject.Find ("Btn_sound1").GetComponent<AudioSource> ().Play ();

	}

	public void moveReciept(GameObject moveTo,bool isDestroy)
	{
		gameObject.transform.parent = moveTo.transform;
		iTween.MoveTo(gameObject, iTween.Hash("x", 0, "y", 0, "time",0.5f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "recieptGiven", "oncompletetarget", transform.gameObject));		

	}
	void recieptGiven()
	{
		gameObject.transform.parent = GameObject.Find ("Gameplay").transform;
		gameObject.GetComponent<UnityEngine.UI.Image> ().enabled =false;
		GameObject.Find ("LevelManager").GetComponent<LevelManagerScript> ().recieptGiven ();
		// Removing only this component leaves the hidden receipt in the scene under Gameplay.
		Destroy (gameObject.GetComponent<MoveItemScript>());
	}
	/// <summary>
	/// Destroy takes effect at the end of the frame, so moneyPlaced still runs and sends this
	/// object to LevelManager.
	/// </summary>
	void destroy()
	{
		Destroy (gameObject);
		moneyPlaced ();
	}


	void moneyPlaced()
	{
		GameObject.Find ("Cash_Note").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("LevelManager").SendMessage ("moneyPlaced", gameObject);
	}
	public void moveCard(GameObject moveTo)
	{
		gameObject.transform.parent = moveTo.transform;
		iTween.MoveTo(gameObject, iTween.Hash("x", 0, "y", 0, "time",0.5f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "cardReached", "oncompletetarget", transform.gameObject));		
	}
	void cardReached()
	{
		Destroy (gameObject);
		GameObject.Find ("CCMachineObj").SendMessage ("CardCollidedToMachine");

	}
}
