/*
 * Tilts the object 5 degrees on z, then iTween rocks it linearly to z -3 and back forever.
 */
using UnityEngine;
public class ButtonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	gameObject.transform.Rotate(new Vector3 (0,0,5));
	iTween.RotateTo(gameObject,iTween.Hash("z",-3f,"loopType",iTween.LoopType.pingPong,"speed",45f,"easeType",iTween.EaseType.linear));
	}

	void myFunc()
	{
		Debug.Log("My Func Called");
	}
}
