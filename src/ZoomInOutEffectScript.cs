/*
 * Pulses the object's scale without end by alternating two linear iTween scales. Wide is (1+x,
 * 1-y) and tall is (1-x, 1+y), each taking time seconds, and two coroutines start each other after
 * each wait. For example, with x = y = 0.1 the scale swings between 1.1 by 0.9 and 0.9 by 1.1,
 * whatever the original scale was.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class ZoomInOutEffectScript : MonoBehaviour
{
    public float x;
    public float y;
    public float time;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(scaleWide());
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator scaleWide()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1 + x, "y", 1 - y, "time", time, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(time);
        StartCoroutine(scaleTall());
    }
    IEnumerator scaleTall()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1 - x, "y", 1 + y, "time", time, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(time);
        StartCoroutine(scaleWide());
    }

}
