/*
 * Starts a looping punch-scale on x, y or both, depending on which of scaleX and scaleY are
 * positive. When isSpecial is set, a coroutine later stops the effect, shrinks and greys the
 * object, and plays a failure sound.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class punchScaleEffect : MonoBehaviour 
{
	public float scaleX = 0.3f;
	public float scaleY = 0.3f;
	public float time = 1.5f;
	public bool isSpecial;
	// Use this for initialization
	void Start () 
	{
		// For example, scaleX 0.3 with scaleY 0 punches only x. If both values are 0 or below, no
		// tween starts.
		if(scaleX > 0 && scaleY <= 0)
		{
			iTween.PunchScale(gameObject, iTween.Hash("x",scaleX,"easeType", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"time",time));
		}
		else if(scaleY > 0 && scaleX <= 0)
		{
			iTween.PunchScale(gameObject, iTween.Hash("y",scaleY,"easeType", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"time",time));
		}
		else if(scaleY > 0 && scaleX > 0)
		{
			iTween.PunchScale(gameObject, iTween.Hash("x",scaleX,"y",scaleY,"easeType", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"time",time));
		}

		if(isSpecial)
		{
			StartCoroutine(stopEffect());
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}


	 IEnumerator stopEffect()
	{
		// Waits 1.5 seconds no matter what time is set to.
		yield return new WaitForSeconds(1.5f);
		iTween.Stop(gameObject);
		// The Vector2 converts to a Vector3 with z set to 0.
		gameObject.transform.localScale = new Vector2(0.2f,0.2f);
		gameObject.GetComponent<Image>().color = new Color (0.3019608f,0.3019608f,0.3019608f,1f);
		// Needs an object named gameplay_level_fail that has an AudioSource, or the lookup fails.
		GameObject.Find("gameplay_level_fail").GetComponent<AudioSource>().Play();
	}
}
