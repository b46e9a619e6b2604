/*
 * Runs the staged eye surgery level and its closing eye test game. Tools unlock one after another:
 * each enable method checks the static left and right flags for the previous tool. When both flags
 * are true, it unlocks the next tool once and slides the used tool away. Otherwise the used tool
 * slides away and becomes draggable again. Many steps are chained by method name through Invoke
 * and iTween "oncomplete", so renaming those methods breaks the chain. The eye test shows three
 * shuffled hand cards and scores a click when its number matches the raised hand.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Z;

public class levelManagerEyeSurgryEp3 : MonoBehaviour {


	/// <summary>
	/// Each tool has a Left and Right flag that code outside this file sets as each eye is treated.
	/// The next tool unlocks only when both flags of the current tool are true.
	/// </summary>
	public static bool seissorLeft;
	public static bool seissorRight;

	public static bool droperLeft;
	public static bool droperRight;

	public static bool waterGunLeft;
	public static bool waterGunRight;

	public static bool tissueLeft;
	public static bool tissueRight;

	public static bool cottonBudLeft;
	public static bool cottonBudRight;

	public static bool dirt2Left;
	public static bool dirt2Right;

	public GameObject tools;
	public GameObject plate;

	public GameObject leftEyeForOpration;
	public GameObject rightEyeForOpration;

	public GameObject heartBeatReader;

	public GameObject tweezer;
	public GameObject droper;
	public GameObject watergun;
	public GameObject tissu;
	public GameObject cottonBud;
	public GameObject toolParticals;

	public GameObject eyeDetector;

	public GameObject Cross;
	public GameObject Tick;

	public static int eyelash;

	/// <summary>
	/// Index of the next child of toolParticals to play. It goes up by one on every moveTools call.
	/// </summary>
	public int moveToolCounter ;
	/// <summary>
	/// Position in usedValues (0 to 2) of the hand raised in the current eye test round.
	/// </summary>
	public int comingHandNum;

	public static bool eyelashState;
	/// <summary>
	/// Once-guards, so each tool is unlocked a single time even if its enable method runs again
	/// after both eyes are done.
	/// </summary>
	public static bool waterGunOnceTime;
	public static bool tissueOnceTime;
	public static bool cottonBudOnceTime;
	public static bool lastToolOnceTime;
	public Text eyeTestScoreText;
	/// <summary>
	/// Correct eye test answers so far. The level completes at 5.
	/// </summary>
	public int eyeTestScoreCounter;

	public static int pimpleCounter;

	/// <summary>
	/// Distinct hand numbers for the current eye test round, filled by UniqueRandomInt. Entries are
	/// 1-based, so each use subtracts 1 to get a child index.
	/// </summary>
	private List<int> usedValues;

	void Start () {

		ConsoliAds.Instance.HideBanner();

		// Static fields keep their values across scene loads in Unity, so a replayed level would
		// start with old tool progress unless they are cleared here.
		resetStaticValue ();
		eyelash = 0;

		usedValues = new List<int>();



		moveToolCounter = 0;
		pimpleCounter = 0;



	}
	/// <summary>
	/// Clears every tool flag and once-guard. eyelash and pimpleCounter are not reset here; Start
	/// clears them separately.
	/// </summary>
	public void resetStaticValue(){

	seissorLeft=false;
	seissorRight=false;

	droperLeft =false;
	droperRight=false;

	waterGunLeft =false;
	waterGunRight=false;

	tissueLeft=false;
	tissueRight=false;

	cottonBudLeft=false;
	cottonBudRight=false;

	dirt2Left=false;
	dirt2Right=false;

		eyelashState=false;
	waterGunOnceTime=false;
	tissueOnceTime=false;
	cottonBudOnceTime=false;
	lastToolOnceTime =false;

	}


	/// <summary>
	/// Appends 5 values that are not already in usedValues. Random.Range with ints excludes max, so
	/// (1, 6) yields a shuffle of 1 to 5. The range must hold at least five values not yet in the
	/// list, or the retry loop never ends. That is why btnEyeTest clears the list before calling it
	/// again.
	/// </summary>
	public void UniqueRandomInt(int min, int max) {
		for(int i = 0; i < 5; i++){
			int newVal = UnityEngine.Random.Range(min, max);
				// Redraws until the value is new, which keeps the list free of duplicates.
				while (usedValues.Contains(newVal))
				{
					newVal = UnityEngine.Random.Range(min, max);
				}
			usedValues.Add(newVal);
		}
	}
	public void moveUpHand(){
		// Range(0, 3) gives 0, 1 or 2, so the raised hand is always one of the three cards
		// moveHands shows. Example: usedValues [4,2,5,1,3] with comingHandNum 1 raises hand child
		// 1 (number 2).
		comingHandNum = UnityEngine.Random.Range(0, 3);
		iTween.MoveTo(GameObject.Find("hands").transform.GetChild(usedValues[comingHandNum]-1).gameObject, iTween.Hash ("x",184f ,"y",-431f,"islocal",true,"time", 1f, "easetype",iTween.EaseType.linear));  
	}
	/// <summary>
	/// Slides the hand cards for the first three entries of usedValues into three rows at x -287.
	/// The cards are children of "handTray" indexed by value minus 1.
	/// </summary>
	public void moveHands(){
		
		iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[0]-1).gameObject, iTween.Hash ("x",-287f ,"y",209f,"delay",0.55f ,"time", 0.5f, "easetype",iTween.EaseType.linear));  
		iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[1]-1).gameObject, iTween.Hash ("x",-287f ,"y",8f,"delay",0.55f ,"time", 0.5f, "easetype",iTween.EaseType.linear));  
		iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[2]-1).gameObject, iTween.Hash ("x",-287f ,"y",-200f,"delay",0.55f ,"time", 0.5f, "easetype",iTween.EaseType.linear));  

	}

	/// <summary>
	/// Snaps the three tray cards back to x -474 and drops the raised hand off screen. It uses the
	/// current usedValues, so it must run before the list is cleared and refilled.
	/// </summary>
	public void moveBackHands(){
			iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[0]-1).gameObject, iTween.Hash ("x",-474f ,"y",209f,"delay",0.5f ,"time", 0.01f, "easetype",iTween.EaseType.linear));  
			iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[1]-1).gameObject, iTween.Hash ("x",-474f ,"y",8f,"delay",0.5f ,"time", 0.01f, "easetype",iTween.EaseType.linear));  
			iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[2]-1).gameObject, iTween.Hash ("x",-474f ,"y",-200f,"delay",0.5f ,"time", 0.01f, "easetype",iTween.EaseType.linear));  
			iTween.MoveTo(GameObject.Find("hands").transform.GetChild(usedValues[comingHandNum]-1).gameObject, iTween.Hash ("x",184f ,"y",-1026f,"islocal",true ,"time", 0.01f, "easetype",iTween.EaseType.linear));  
	}

	/// <summary>
	/// Plays the particle effect for the current step, then shifts the whole tool strip 250 units
	/// left. Example: after the third call the counter is 3 and the strip sits 750 units left of
	/// where it started. It also re-enables both eye detection colliders.
	/// </summary>
	public void moveTools(){
		toolParticals.transform.GetChild(moveToolCounter).gameObject.GetComponent<ParticleSystem>().Play();
		moveToolCounter++;
		iTween.MoveTo(tools, iTween.Hash ("x",tools.transform.localPosition.x -250f , "islocal", true, "time", 1f, "easetype",iTween.EaseType.easeOutElastic));
		GameObject.Find("rightDetection").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find("leftDetection").GetComponent<BoxCollider> ().enabled = true;
	}

	public void moveInPlate(){

		plate.transform.localPosition = new Vector3 (-250f, -258f, 0f);

	}
	public void moveBackPlate(){

		plate.transform.localPosition = new Vector3 (-592f, -258f, 0f);
	}




	/// <summary>
	/// First step of a timed chain: the heart beat reader shows for 3 s, moveBackBeatReader runs,
	/// then after 2 s more addDragOnSessors runs.
	/// </summary>
	public void moveInHeartBeatReader(){

		iTween.MoveTo(heartBeatReader, iTween.Hash ("x",-182f ,"islocal",true,"delay", 0.3f, "time", 1f, "easetype",iTween.EaseType.easeOutElastic));
		heartBeatReader.GetComponent<Animator> ().enabled = true;
		Invoke("moveBackBeatReader",3f);

	}



	public void moveBackBeatReader(){
		iTween.MoveTo(heartBeatReader, iTween.Hash ("x",-575f ,"islocal",true,"delay", 0.3f, "time", 1f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("skathoScope"), iTween.Hash ("x",-241f ,"y",-667f ,"islocal",true,"delay", 0.3f, "time", 1f, "easetype",iTween.EaseType.easeOutElastic));
		heartBeatReader.GetComponent<Animator> ().enabled = false;
		Invoke ("addDragOnSessors", 2f);

	}
	/// <summary>
	/// Moves the body into place, makes both scissors draggable and fully opaque, and advances the
	/// tool strip.
	/// </summary>
	public void addDragOnSessors(){
		iTween.MoveTo(GameObject.Find("body"), iTween.Hash ("x",0 ,"y",-144f ,"islocal",true,"delay", 0.1f, "time", 0.5f, "easetype",iTween.EaseType.linear));
		GameObject.Find ("sessor1").AddComponent<DragableItem> ();
		GameObject.Find ("sessor2").AddComponent<DragableItem> ();
		GameObject.Find("sessor1").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("sessor2").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		moveTools ();
	}
	public void enableEyeLeft(){

		leftEyeForOpration.SetActive (true);
	}

	public void enableEyeRight(){
		rightEyeForOpration.SetActive (true);
	}

	/// <summary>
	/// The DragableItem goes on the tweezer's parent, so the parent is what the player drags.
	/// </summary>
	public void enabletweezer(){

		tweezer.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		tweezer.transform.parent.gameObject.AddComponent<DragableItem> ();
		moveTools ();
	}
	/// <summary>
	/// This clears the flag on the levelManagerEyeSurgry class, not this class's own eyelashState.
	/// </summary>
	public void enableDroper(){

		levelManagerEyeSurgry.eyelashState = false;
		GameObject.Find("rightDetection").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find("leftDetection").GetComponent<BoxCollider> ().enabled = true;
		droper.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		droper.transform.GetChild(0).GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		droper.transform.GetChild(1).GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		droper.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		droper.AddComponent<DragableItem> ();

		moveTools ();
	}



	/// <summary>
	/// Called after each dropper use. The dropper always slides off after a 3 s delay. What runs
	/// when it arrives depends on whether both eyes have been treated.
	/// </summary>
	public void enableWaterGun(){
		// Turns off the dropper animator after 2.75 s, shortly before the 3 s delayed slide
		// begins.
		Invoke ("stopDroperAnim", 2.75f);

		// Both eyes done: unlock the water gun and advance the tools once. One eye left: re-add
		// the drag component so the dropper can be used again.
		if (droperLeft && droperRight) {
			if (waterGunOnceTime == false) {
				watergun.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
				watergun.AddComponent<DragableItem> ();
				waterGunOnceTime = true;


				                     
				iTween.MoveTo(droper, iTween.Hash ("x", 509, "y",-509f ,"islocal",true, "delay",3f,"time", 0.5f, "easetype",iTween.EaseType.linear ,"oncomplete", "moveTools", "oncompletetarget", gameObject));
			}
		} else {
			iTween.MoveTo(droper, iTween.Hash ("x", 509, "y",-509f ,"islocal",true, "delay",3f,"time", 0.5f, "easetype",iTween.EaseType.linear ,"oncomplete", "addDragOnDroperAgain", "oncompletetarget", gameObject));
		}
	}
	void stopDroperAnim(){
		droper.GetComponent<Animator> ().enabled = false;
	}
	public void addDragOnDroperAgain(){
		droper.AddComponent<DragableItem> ();
	}


	public void addDragOnWaterGunAgain(){
		watergun.AddComponent<DragableItem> ();
	}


	/// <summary>
	/// Same pattern as enableWaterGun, one step later: water gun flags gate the tissue.
	/// </summary>
	public void enableTissue(){

		if (waterGunLeft && waterGunRight) {
			if (tissueOnceTime == false) {

				GameObject.Find ("tissueBox").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
				tissu.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
				tissu.AddComponent<DragableItem> ();
				tissueOnceTime = true;



				iTween.MoveTo(watergun, iTween.Hash ("x", 795f, "y",-533f ,"islocal",true, "delay",3f,"time", 0.5f, "easetype",iTween.EaseType.linear ,"oncomplete", "moveTools", "oncompletetarget", gameObject));
			}
		} else {
			iTween.MoveTo(watergun, iTween.Hash ("x", 795f, "y",-533f ,"islocal",true, "delay",3f,"time", 0.5f, "easetype",iTween.EaseType.linear ,"oncomplete", "addDragOnWaterGunAgain", "oncompletetarget", gameObject));
		}
	}

	/// <summary>
	/// Same pattern: tissue flags gate the cotton bud.
	/// </summary>
	public void enableCottonBud(){
		if (tissueLeft && tissueRight) {
			if (cottonBudOnceTime == false) {
				cottonBud.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("cottonBuds").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
				cottonBud.AddComponent<DragableItem> ();
				cottonBudOnceTime = true;

				iTween.MoveTo(tissu, iTween.Hash ("x", 1061f, "y",-533f ,"islocal",true, "delay",3f,"time", 0.5f, "easetype",iTween.EaseType.linear ,"oncomplete", "moveTools", "oncompletetarget", gameObject));
			}
		} else {
			iTween.MoveTo(tissu, iTween.Hash ("x", 1061f, "y",-533f ,"islocal",true, "delay",3f,"time", 0.5f, "easetype",iTween.EaseType.linear ,"oncomplete", "addDragOnTissueAgain", "oncompletetarget", gameObject));
		}
	}

	/// <summary>
	/// Last tool step. When both cotton bud flags are set, the bud slides off and then the eye
	/// detector is unlocked. Otherwise the bud becomes draggable again.
	/// </summary>
	public void toolComplate(){

		Invoke ("StopBudAnim", 2.75f);


		if (cottonBudLeft && cottonBudRight) {
			if (lastToolOnceTime == false) {
				print ("Doneeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeee");
				lastToolOnceTime = true;


				iTween.MoveTo(cottonBud, iTween.Hash ("x", 1210f, "y",-533f ,"islocal",true, "delay",3f,"time", 0.5f, "easetype",iTween.EaseType.linear ,"oncomplete", "addDragOnEyeDetectore", "oncompletetarget", gameObject));
			}
		} else {
			iTween.MoveTo(cottonBud, iTween.Hash ("x", 1210f, "y",-533f ,"islocal",true, "delay",3f,"time", 0.5f, "easetype",iTween.EaseType.linear ,"oncomplete", "addDragOnCottonBudAgain", "oncompletetarget", gameObject));
		}
	}

	/// <summary>
	/// Shows an interstitial only while the REMOVEADS_LOCKED preference is true. It then clears the
	/// test UI and slides in the completion panel after 1 s.
	/// </summary>
	public void levelComplate(){

		if (PlayerPrefsX.GetBool ("REMOVEADS_LOCKED")) {
			ConsoliAds.Instance.ShowInterstitial (3);
		}

		iTween.MoveTo(GameObject.Find("handTrayBg"), iTween.Hash ("x", -482f, "y",0 ,"islocal",true, "delay",0f,"time", 0.2f, "easetype",iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("handTray"), iTween.Hash ("x", 0f, "y",0 ,"islocal",true, "delay",0f,"time", 0.2f, "easetype",iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("eyetestScore"), iTween.Hash ("x", 0f, "y",800f ,"islocal",true, "delay",0f,"time", 0.2f, "easetype",iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", gameObject));

		// Progress advances only when the level just played is the newest unlocked one, and it is
		// capped at 5. Example: CURRENT_LEVEL 3 with selectedLevel 3 becomes 4. Replaying level 2
		// while at 4 changes nothing, and 5 stays 5.
		if (PlayerPrefs.GetInt ("CURRENT_LEVEL") == GameManager.Instance.selectedLevel) {

			if (PlayerPrefs.GetInt ("CURRENT_LEVEL") < 5) {
				PlayerPrefs.SetInt ("CURRENT_LEVEL", PlayerPrefs.GetInt ("CURRENT_LEVEL") + 1);
			}
		}

		iTween.MoveTo(GameObject.Find("LevelComplate"), iTween.Hash ("x", 0f, "y",0f ,"islocal",true, "delay",1f,"time", 0.5f, "easetype",iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", gameObject));

	}
	public void addDragOnEyeDetectore(){
		
		eyeDetector.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		moveTools ();
		eyeDetector.AddComponent<DragableItem> ();
	}

	/// <summary>
	/// Switches from surgery to the eye test. It hides the tools, tray and eyes, shows the score
	/// panel, builds the first round and deals the hands.
	/// </summary>
	public void startEyeTest(){
		iTween.MoveTo(GameObject.Find("handTrayBg"), iTween.Hash ("x", -282f, "y",0 ,"islocal",true, "delay",0f,"time", 0.2f, "easetype",iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("tools"), iTween.Hash ("x", 0f, "y",-300f ,"islocal",true, "delay",0f,"time", 0.2f, "easetype",iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("tray"), iTween.Hash ("x", 0f, "y",-800f ,"islocal",true, "delay",0f,"time", 0.2f, "easetype",iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", gameObject));

		iTween.MoveTo(GameObject.Find("eyetestScore"), iTween.Hash ("x", 0f, "y",450f ,"islocal",true, "delay",0f,"time", 0.2f, "easetype",iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", gameObject));

		iTween.MoveTo(GameObject.Find("ballDetection"), iTween.Hash ("x", 0f, "y",1615f ,"islocal",true, "delay",0f,"time", 0.2f, "easetype",iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", gameObject));

		leftEyeForOpration.SetActive (false);
		rightEyeForOpration.SetActive (false);

		GameObject.Find ("sessorLeft").SetActive (false);
		GameObject.Find ("sessorRight").SetActive (false);


		// usedValues is still empty from Start at this point, so the five draws can always finish.
		UniqueRandomInt (1, 6);

		moveHands ();
		moveUpHand ();

	}

	public void startMiniGame(){
		
		iTween.MoveTo(GameObject.Find("ballDetection"), iTween.Hash ("x", 0f, "y",0f ,"islocal",true, "delay",1f,"time", 0.5f, "easetype",iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", gameObject));
		
	}




	public void StopTissueAnim(){
		tissu.GetComponent<Animator> ().SetBool ("isleft", false);
		tissu.GetComponent<Animator> ().SetBool ("isright", false);
	}

	public void StopBudAnim(){
		cottonBud.GetComponent<Animator> ().enabled = false;

	}

	public void addDragOnTissueAgain(){
		tissu.AddComponent<DragableItem> ();
	}
	public void addDragOnCottonBudAgain(){
		cottonBud.AddComponent<DragableItem> ();
	}



	/// <summary>
	/// num is the hand number bound to the clicked button. A match scores a point, resets the
	/// cards, reshuffles and flashes the tick. A miss only flashes the cross.
	/// </summary>
	public void btnEyeTest(int num){

		Debug.Log ("heloo "+num+" value "+ usedValues[comingHandNum]);

		if (num == usedValues [comingHandNum]) {

			Debug.Log ("heloo2 " + num);

			eyeTestScoreCounter++;
			eyeTestScoreText.text = eyeTestScoreCounter + " / 5";
			moveBackHands ();
			// The list must be emptied before refilling. Otherwise all of 1 to 5 are already used
			// and UniqueRandomInt cannot find new values.
			usedValues.Clear ();
			UniqueRandomInt (1, 6);
			GameObject.Find ("Sounds").GetComponent<mySounds> ().clickSound ();
			// The clicked button is found by name through GameObject.Find, so button names need to
			// be unique and active in the scene.
			string buttonName = EventSystem.current.currentSelectedGameObject.name;

			Tick.transform.localPosition = new Vector3 (GameObject.Find (buttonName).transform.localPosition.x, GameObject.Find (buttonName).transform.localPosition.y, 0f);
			// The two scale tweens grow the marker over 0.2 s and shrink it back after 0.25 s,
			// giving a short flash.
			iTween.ScaleTo (Tick, iTween.Hash ("x", 1f, "y", 1f, "time", 0.2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (Tick, iTween.Hash ("x", 0f, "y", 0f, "delay", 0.25f, "time", 0.2f, "easetype", iTween.EaseType.linear));


			// Rounds continue until the fifth correct answer. That answer triggers levelComplate
			// instead of dealing new hands.
			if (eyeTestScoreCounter < 5) {
				moveHands ();
				moveUpHand ();

			}
			if (eyeTestScoreCounter == 5) {
				print ("level Complate..........................................");
				levelComplate ();
			}
		}      
		else {
			
			string buttonName = EventSystem.current.currentSelectedGameObject.name;

			Cross.transform.localPosition = new Vector3 (GameObject.Find (buttonName).transform.localPosition.x, GameObject.Find (buttonName).transform.localPosition.y, 0f);
			iTween.ScaleTo (Cross, iTween.Hash ("x", 1f, "y", 1f, "time", 0.2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (Cross, iTween.Hash ("x", 0f, "y", 0f, "delay", 0.25f, "time", 0.2f, "easetype", iTween.EaseType.linear));

			        
		} 




	}




	public void generatRandomNo(int No_of_cstmr){
	}


	void Update () {

	}

}
