/*
 * Rocks the object forever between rotationValue and its negative on the iTween axis key named by
 * rotationAxis, one second per leg. For example, 10 swings it between 10 and -10 degrees.
 */
using UnityEngine;

public class RotationEffectScript : MonoBehaviour {

    public string rotationAxis;
    public int rotationValue;


    void Start () {
        rotate1();
 
    }

	// Update is called once per frame
	void Update () {
	
	}

    public void rotate1()
    {
        iTween.RotateTo(gameObject, iTween.Hash(rotationAxis, rotationValue, "time", 1, "oncomplete", "rotate2", "oncompletetarget", transform.gameObject));
    }
    public void rotate2()
    {
        iTween.RotateTo(gameObject, iTween.Hash(rotationAxis, -rotationValue, "time", 1, "oncomplete", "rotate1", "oncompletetarget", transform.gameObject));
    }


}
