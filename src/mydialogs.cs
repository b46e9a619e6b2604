/*
 * Handles the pause, resume, replay, home and next-level buttons. Pause slides the "pause" panel
 * to the centre, showing an interstitial while REMOVEADS_LOCKED is true, and resume slides it off
 * to y 1500. The other buttons load scenes by build index.
 */
using UnityEngine;

public class mydialogs : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    public void btnPause()
    {
        if(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"))
        {     
            ConsoliAds.Instance.ShowInterstitial(ConsoliAds.AD_Interstitials.AD_Pause);
        }

        iTween.MoveTo(GameObject.Find("pause"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
    }
    public void btnNextLevel()
    {
        ConsoliAds.Instance.ShowInterstitial(ConsoliAds.AD_Interstitials.AD_LevelComplate);
        // Shows the level-complete interstitial with no REMOVEADS_LOCKED check, then loads build
        // index 6.
        Application.LoadLevel(6);
    }
    public void btnResume()
    {
        iTween.MoveTo(GameObject.Find("pause"), iTween.Hash("x", 0f, "y", 1500f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
    }
    public void btnReplay()
    {
        // Reloads the current scene, so every Start runs again, including the level manager's
        // static reset.
        Application.LoadLevel(Application.loadedLevel);
    }
    public void btnHome()
    {
        Application.LoadLevel(0);
    }


    // Update is called once per frame
    void Update () {
	
	}
}
