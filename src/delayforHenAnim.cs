using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class delayforHenAnim : MonoBehaviour {

    public float time;

    // Use this for initialization
    void Start () {
        StartCoroutine(startAnim(time));
	}
    /// <summary>
    /// The Animator must start disabled for this delay to take effect.
    /// </summary>
    IEnumerator startAnim(float wait)
    {
        yield return new WaitForSeconds(wait);
        gameObject.GetComponent<Animator>().enabled = true;
    }

	// Update is called once per frame
	void Update () {
		
	}
}
