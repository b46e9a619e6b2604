/*
 * Makes the attached UI Image blink without end: fully transparent for half a second, then fully
 * opaque for half a second, through a coroutine that starts a fresh copy of itself after each
 * cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BlinkEffect : MonoBehaviour {

    float time;

	// Use this for initialization
	void Start () {
        StartCoroutine(blinkEffect());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    IEnumerator blinkEffect()
    {
        gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.5f);
        gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(blinkEffect());
    }
    
}
