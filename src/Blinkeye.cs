/*
 * Hides the attached UI Image for two seconds, then shows it for a tenth of a second, and starts a
 * fresh coroutine to repeat. The image is invisible for most of each 2.1 second cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Blinkeye : MonoBehaviour {

    float time;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(blinkEffect());
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator blinkEffect()
    {
        gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(2f);
        gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(blinkEffect());
    }

}
