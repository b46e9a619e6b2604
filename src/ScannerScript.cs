/*
 * Runs a one-shot scan. itemScanned starts it only when Price is set, no scan is latched and no
 * item value has been entered, and it then latches isCollided. The scan moves the scanner to y 78,
 * flashes ScannerLight with a sound for 0.2 s, moves it back to y 28 and tells LevelManager
 * itemScanned. resetCollision or enableScanner(true) allows the next scan.
 */
using UnityEngine;
using System.Collections;

public class ScannerScript : MonoBehaviour {

    public GameObject Price,text;

    public bool isCollided;
	// Use this for initialization
	void Start () {
        isCollided = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void itemScanned()
    {
        if (Price != null && isCollided == false && GameManager.Instance.isItemValueEntered == false)
        {
            isCollided = true;
            StartCoroutine(showScanningEffect());
        }

    }
    IEnumerator showScanningEffect()
    {
        iTween.MoveTo(gameObject, iTween.Hash("y",78, "time", 0.2, "easeType", iTween.EaseType.linear));
        StartCoroutine(showLaserEffect());        
        yield return new WaitForSeconds(0.2f);
        iTween.MoveTo(gameObject, iTween.Hash("y",28, "time", 0.5, "easeType", iTween.EaseType.linear));
        // The message is sent as soon as the return move starts, not after it finishes.
        GameObject.Find("LevelManager").SendMessage("itemScanned");
    }

    public void resetCollision()
    {
        isCollided = false;

    }
    /// <summary>
    /// Passing false changes nothing and does not latch the scanner.
    /// </summary>
    public void enableScanner(bool e)
    {
        if(e == true)
        {
            isCollided = false;
        }
    }
    IEnumerator showLaserEffect()
    {
        GameObject.Find("gameplay_price_detector").GetComponent<AudioSource>().Play();
        GameObject.Find("ScannerLight").GetComponent<UnityEngine.UI.Image>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("ScannerLight").GetComponent<UnityEngine.UI.Image>().enabled = false;
    }
}
