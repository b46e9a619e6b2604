/*
 * Walks the object between two marker objects. Each pass jumps to one end, tweens linearly to the
 * other over 15 s and waits 20 s. It then picks the next direction at random and starts a new
 * coroutine. The direction is held in the object's tag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class backGroundCharMover : MonoBehaviour {

    public GameObject leftPoint;
    public GameObject rightPoint;
    private int lastChar = 0;
    // Use this for initialization
    void Start () {
        // Unity throws when assigning a tag that is not defined, so TowardLeft and TowardRight
        // must exist in the project's tag list.
        gameObject.tag = "TowardLeft";
        StartCoroutine(bgCharWalkAnim());
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    IEnumerator bgCharWalkAnim()
    {
        // rand is 1, 2 or 3, because the integer Random.Range excludes its upper bound, and the
        // loop rejects a repeat of the previous pick.
        int rand;
        do{
            rand = Random.Range(1,4);
        } while (lastChar == rand);
        lastChar = rand;

        if(gameObject.tag == "TowardLeft")
        {
            gameObject.transform.position = rightPoint.transform.position;
            iTween.MoveTo(gameObject, iTween.Hash("position",leftPoint.transform.position, "time", 15f, "easeType", iTween.EaseType.linear));
        }
        else if(gameObject.tag == "TowardRight")
        {
            gameObject.transform.position = leftPoint.transform.position;
            iTween.MoveTo(gameObject, iTween.Hash("position", rightPoint.transform.position, "time", 15f, "easeType", iTween.EaseType.linear));
        }
        // The 20 s wait outlasts the 15 s walk, which leaves a 5 s pause at the far end.
        yield return new WaitForSeconds(20);

        // Random.Range(1, 3) yields 1 or 2, giving each direction an even chance.
        int randomPos = Random.Range(1, 3);
        if(randomPos == 1)
        {
            gameObject.tag = "TowardRight";
        }
        else
        {
            gameObject.tag = "TowardLeft";
        }
        StartCoroutine(bgCharWalkAnim());
    }
    
}
