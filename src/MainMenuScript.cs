/*
 * Runs the main menu scene. On start it counts menu visits in player prefs to decide when to show
 * the rate dialog, sets up the ad calls and starts a looping title wobble. Its public handlers
 * load other scenes, open links or start a purchase. The DialogScript on the object named
 * GameDialog shows the restart, exit and rate dialogs. enableMenu disables the menu buttons while
 * a dialog is up, and the exit yes and no handlers turn them back on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MainMenuScript : MonoBehaviour
{

	GameObject tray1,tray2,box;
	/// <summary>
	/// Set when the exit dialog opens and cleared only by exitYesButtonPressed or
	/// exitNoButtonPressed, so repeated Escape presses in Update open the dialog once.
	/// </summary>
	bool isExitDialogShown;
    SpriteHandler spriteHandler;

    void Start()
	{
		// A normal time scale matters because ShowRateUsDialog waits with WaitForSeconds, which
		// uses scaled time and would never finish at a scale of 0.
		Time.timeScale=1;

		isExitDialogShown = false;
        iTween.RotateTo(GameObject.Find("Maintitle"), iTween.Hash("z", 2, "time", 1, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));

		// Rate Dialog
		int noOfTimesPlayed = PlayerPrefs.GetInt ("NO_OF_TIMES_PLAYED", 0) + 1;
		PlayerPrefs.SetInt ("NO_OF_TIMES_PLAYED", noOfTimesPlayed);

		// The stored rating response sets how many visits pass before the dialog: 1 needs 10, 2
		// (the default when nothing is stored) needs 3, and 3 needs 6. The count must equal that
		// number exactly, and it is reset to 0 once the dialog is queued. For example, with no
		// stored response the third visit shows it and counting starts again.
		if (PlayerPrefs.GetInt ("RATING_RESPONSE", 2) == 1 && noOfTimesPlayed == 10) {
			StartCoroutine (ShowRateUsDialog ());
            PlayerPrefs.SetInt("NO_OF_TIMES_PLAYED", 0);

        }

        else if (PlayerPrefs.GetInt ("RATING_RESPONSE", 2) == 2 && noOfTimesPlayed == 3) {
			StartCoroutine (ShowRateUsDialog ());
            PlayerPrefs.SetInt("NO_OF_TIMES_PLAYED", 0);

        }


        else if (PlayerPrefs.GetInt ("RATING_RESPONSE", 2) == 3 && noOfTimesPlayed == 6) {
			StartCoroutine (ShowRateUsDialog ());
            PlayerPrefs.SetInt("NO_OF_TIMES_PLAYED", 0);

        }

        ConsoliAds.Instance.hideAds = true;
        ConsoliAds.Instance.HideBanner();
		ConsoliAds.Instance.LogScreen ("On Main Menu");




        // After the ads are hidden above, the interstitial and banner are shown again only when
        // the REMOVEADS_LOCKED flag is true.
        if (PlayerPrefsX.GetBool("REMOVEADS_LOCKED"))
        {
            ConsoliAds.Instance.ShowInterstitial(0);
            ConsoliAds.Instance.ShowBanner(0);
        }

    }

	public void playBtnPressed()
	{
		GameManager.Instance.comingFromScene = GameManager.SceneName.MainMenu;
		// The first press records isNotFirstTime so later presses find it set; both branches then
		// load scene index 6.
		if(!PlayerPrefsX.GetBool("isNotFirstTime",false))
		{
			PlayerPrefsX.SetBool("isNotFirstTime",true);
			Application.LoadLevel (6);		

		}
		else
		{
			Application.LoadLevel (6);
		}
		ConsoliAds.Instance.LogScreen ("Play Button Clicked");
	           	
	}

	public void restartGameBtnPressed()
	{
		enableMenu (false);
		GameObject.Find ("GameDialog").GetComponent<DialogScript> ().showDialog (DialogScript.DialogType.RestartGameDialog);
	}

	public void resetAllPreferences()
	{
		GameManager.Instance.selectedLevel = 1;
		gameObject.GetComponent<LockInApps>().resetAllValues();
		Application.LoadLevel(1);
	}
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)==true && isExitDialogShown==false) 
		{
			isExitDialogShown = true;
			GameObject.Find ("POP UP - 01").GetComponent<AudioSource> ().Play ();
			enableMenu (false);
			GameObject.Find ("GameDialog").GetComponent<DialogScript> ().showDialog (DialogScript.DialogType.ExitDialog);
						
		}


	}
	public void exitBtnPressed()
	{
		isExitDialogShown = true;
		enableMenu (false);
		GameObject.Find ("GameDialog").GetComponent<DialogScript> ().showDialog (DialogScript.DialogType.ExitDialog);

	}
	public void continueBtnPressed()
	{
		GameManager.Instance.comingFromScene = GameManager.SceneName.MainMenu;
		GameManager.Instance.selectedLevel = PlayerPrefs.GetInt (AppConstants.PREF_CURRENT_LEVEL);
		Application.LoadLevel ((int)Scene.ScenesName.Gameplay);

		ConsoliAds.Instance.LogScreen ("Play Button Clicked");

	}

	public void storeButtonPressed()
	{
		ConsoliAds.Instance.LogScreen ("Store Btn Button Clicked");
		GameManager.Instance.comingFromScene = GameManager.SceneName.MainMenu;
		Application.LoadLevel ((int)Scene.ScenesName.Store);
	}

	public void removeAdsButtonPressed()
	{
		ConsoliAds.Instance.LogScreen ("Remove Ads Button Clicked");
		Debug.Log ("Remove Ads button pressed");
		PurchaseController.Instance.BuyProduct (0);
	}

	public void moreGamesButtonPressed()
	{
		Application.OpenURL (ConsoliAds.Instance.MoreFunURL ()) ;
	}


	public void exitYesButtonPressed()
	{
		Debug.Log ("Exit Yes");
		ConsoliAds.Instance.LogScreen ("Exit Button Pressed");
		isExitDialogShown = false;
		GameObject.Find ("POP UP - 01").GetComponent<AudioSource> ().Play ();
		enableMenu (true);
		Application.Quit ();
	}

	public void exitNoButtonPressed()
	{
		Debug.Log ("Exit No");
		isExitDialogShown = false;
		enableMenu (true);
	}

	/// <summary>
	/// GameObject.Find only returns active objects, so all three buttons must be active in the
	/// scene, or GetComponent is called on null and throws.
	/// </summary>
	public void enableMenu(bool e)
	{
		GameObject.Find ("removeAdsBtn").GetComponent<Button> ().interactable = e;
		GameObject.Find ("restartGameBtn").GetComponent<Button> ().interactable = e;
		GameObject.Find ("storeBtn").GetComponent<Button> ().interactable = e;

	}

	/// <summary>
	/// Shows the rate-us dialog after one second.
	/// </summary>
	public IEnumerator ShowRateUsDialog()
	{
		yield return new WaitForSeconds (1);
		GameObject.Find ("GameDialog").GetComponent<DialogScript> ().showDialog (DialogScript.DialogType.RateUsDialog);
	}
	public void rateUsBtn()
	{
		Application.OpenURL (ConsoliAds.Instance.RateUsURL());
	}
    public void btnOpenURL()
    {
        Application.OpenURL("http://www.pelretor.com/privacy-policy/");

    }
}
