/*
 * Lets the player pick one of four cake texts: each pick fades out the images OncakeTest1 to 4 by
 * setting alpha to 0, then shows the chosen one. Done hands control to the level manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class CakeTopping : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	public void btnCakeText (int num)
	{
		for (int i=1;i<=4;i++)
		{
			GameObject.Find ("OncakeTest" + i).GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
		}
		GameObject.Find ("OncakeTest" + num).GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
	}
	public void btnDone()
	{
		GameObject.Find ("LevelManager").GetComponent<LevelManagerScript> ().InCaseOfCake ();
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
