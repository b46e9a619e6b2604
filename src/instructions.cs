/*
 * Slides this object to its local origin with an elastic ease after a one-second delay, then
 * slides it up to local y 1500.
 */
using UnityEngine;
using DG.Tweening;

public class instructions : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("x", 0.0f,"y",0.0f,"islocal",true, "delay", 1.0f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
		// moveBack adds its own one-second delay, so the exit begins five seconds after Start.
		Invoke ("moveBack",4f);
	}
	void moveBack(){
		iTween.MoveTo(this.gameObject, iTween.Hash("x", 0.0f,"y",1500.0f,"islocal",true, "delay", 1.0f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
	}
	// Update is called once per frame
	void Update ()
	{
		
	}
}
