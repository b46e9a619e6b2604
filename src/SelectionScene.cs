/*
 * Runs a level-select screen. On start it reads the highest unlocked level from PlayerPrefs, marks
 * that level's button with a ButtonEffect, and greys out and disables every button above it. It
 * then shows ads. The button handlers load scenes, and a level button's own name supplies the
 * level number and the scene index.
 */
using UnityEngine;

public class SelectionScene : MonoBehaviour
{
	
	#region PRIVATE_MEMBER_VARIABLES

	private SpriteHandler spritehandler;
	private float startXPosition;
	private bool isTopLane;
	private int unlockLevels;
	private Vector2[] levelsPos;
	private int totalLevels = 5;
	#endregion


	#region UNITY_CALLBACKS

	void Start()
	{
		// unlockLevels still holds its default 0 here, because initializeUI assigns it on the next
		// line.
		print ("levelssssssss"+ unlockLevels);

		initializeUI();

		ConsoliAds.Instance.ShowBanner(0);

		// The interstitial is shown only while the stored REMOVEADS_LOCKED flag is true.
		if( PlayerPrefsX.GetBool ( "REMOVEADS_LOCKED"))
		{
			ConsoliAds.Instance.ShowInterstitial(1);
		}
	}

	#endregion

	
	#region PRIVATE_METHODS
	private void initializeUI()
	{
		// An unset CURRENT_LEVEL reads as 1, and every level above the stored value is locked.
		unlockLevels = PlayerPrefs.GetInt ("CURRENT_LEVEL", 1);

		print ("levelssssssss"+ unlockLevels);

		// Needs an active object named "Level" plus the stored number, such as "Level3", because
		// Find returns null when no object has that name.
		GameObject.Find ("Level" + unlockLevels).AddComponent<ButtonEffect> ();

		// Checks Level1 through Level5, so a stored value of 3 locks Level4 and Level5.
		for(int i=1; i <= totalLevels; i++)
		{
			if(i > unlockLevels)
			{
				GameObject.Find ("Level" + i ).GetComponent<UnityEngine.UI.Image> ().color = new Color (0.2784314f, 0.2784314f, 0.2784314f, 1f);
				GameObject.Find ("Level" + i ).GetComponent<UnityEngine.UI.Button> ().enabled = false;
			}

		}
	}




	#endregion



	#region PUBLIC_METHODS
	public void levelSelected(GameObject obj)
	{
		Debug.Log("Level Selected :" + obj.name);

		// Drops the first five characters ("Level"), so "Level3" gives "3", and int.Parse throws
		// if what remains is not a number.
		string levelName = obj.name.Substring(5);

		Debug.Log("String is" + levelName);

		GameManager.Instance.selectedLevel = int.Parse (levelName);
		// The level number is also used as the scene build index.
		Application.LoadLevel (int.Parse(levelName));
	}
	
	public void storeBtnPressed()
	{
		Application.LoadLevel ((int)Scene.ScenesName.Store);
	}
	
	public void mainMenuBtnPressed()
	{
		// Build index 0 is loaded as the main menu.
		Application.LoadLevel(0);
	}
	#endregion



	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
