using UnityEngine;
using System.Collections;

public class moveParot : MonoBehaviour {
	public float time;
	// Use this for initialization
	void Start () {
		StartCoroutine (startAnim (time));
		
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Delays the sway by the given time, so parrots given different times move out of step.
	/// </summary>
	IEnumerator startAnim(float wait)
	{
		yield return new WaitForSeconds(wait);
		iTween.RotateTo(this.gameObject, iTween.Hash("z", -6f, "time", 1f, "easetype", iTween.EaseType.linear, "loopType",iTween.LoopType.pingPong));
	}
}
