/*
 * Runs one eye-surgery level as a chain of timed steps. The heart-beat reader slides in and out,
 * then each tool is made opaque and draggable in turn, and a hand-matching test ends the level.
 * Tool progress is kept in public static left/right flags, which Start clears and which
 * enableWaterGun, enableTissue, enableCottonBud and toolComplate read to decide whether to unlock
 * the next tool or give the current one back for another try. Steps hand off to each other by name
 * through Invoke and iTween oncomplete callbacks, so the method names are part of the wiring. In
 * the test, btnEyeTest scores guesses against a raised hand until five are correct, then
 * levelComplate saves progress.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Z;

public class levelManagerEyeSurgryEp1 : MonoBehaviour {


	/// <summary>
	/// Per-side completion flags for each tool. They are static so other scripts can set them
	/// without a reference, and because statics outlive a scene load, resetStaticValue clears them
	/// on every Start.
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
	public GameObject Cross;
	public GameObject Tick;
	public static int eyelash;
	/// <summary>
	/// An index from 0 to 2 into usedValues, chosen by moveUpHand, not the hand number itself. The
	/// raised hand's number is usedValues[comingHandNum].
	/// </summary>
	public int comingHandNum;
	/// <summary>
	/// Index of the next child of toolParticals to play. Each moveTools call uses it and then adds
	/// one, so it must stay below that child count.
	/// </summary>
	public int moveToolCounter;

	public static bool eyelashState;
	/// <summary>
	/// Guards so each unlock branch runs once, even if its check method is called again after both
	/// sides are done.
	/// </summary>
	public static bool waterGunOnceTime;
	public static bool tissueOnceTime;
	public static bool cottonBudOnceTime;
	public static bool lastToolOnceTime;

	public Text eyeTestScoreText;
	/// <summary>
	/// Correct answers in the eye test; the level completes when it reaches exactly 5.
	/// </summary>
	public int eyeTestScoreCounter;
	/// <summary>
	/// Five distinct hand numbers from 1 to 5 in random order. The first three are the hands placed
	/// in the tray, and each number is a 1-based child index under handTray and hands.
	/// </summary>
	List<int> usedValues;

	// Use this for initialization
	void Start () {
		ConsoliAds.Instance.HideBanner();
		// Clear the static flags first, since they still hold values from any earlier play of this
		// scene.
		resetStaticValue();
		eyelash = 0;
		usedValues = new List<int>();
		moveToolCounter = 0;
		eyeTestScoreCounter = 0;
		eyeTestScoreText.text = eyeTestScoreCounter + " / 5";
		Debug.Log ("ccccccccc " + usedValues.Count);
	}

	public void resetStaticValue () {
		seissorLeft = false;
		seissorRight = false;
		droperLeft = false;
		droperRight = false;
		waterGunLeft = false;
		waterGunRight = false;
		tissueLeft = false;
		tissueRight = false;
		cottonBudLeft = false;
		cottonBudRight = false;
		dirt2Left = false;
		dirt2Right = false;

		eyelashState = false;
		waterGunOnceTime = false;
		tissueOnceTime = false;
		cottonBudOnceTime = false;
		lastToolOnceTime = false;
	}


	public void UniqueRandomInt(int min, int max)
	{
		// Random.Range with ints excludes max, so (1, 6) yields 1 to 5, and five draws without
		// repeats give every number once, e.g. 3,1,5,2,4. Values are appended, so the list must be
		// empty beforehand. If fewer than five unused values exist in the range, the while loop
		// never ends.
		for (int i = 0; i < 5; ++i)
		{
			int rndNum = Random.Range (min, max);
			while (usedValues.Contains(rndNum))
				rndNum = Random.Range(min, max);    // don't allow repetitions
			usedValues.Add(rndNum);
		}
	}

	public void moveUpHand () {
		// Range(0, 3) gives 0, 1 or 2, so the raised hand is always one of the three that
		// moveHands places in the tray.
		comingHandNum = Random.Range (0, 3);
		// Hand numbers are 1-based, hence the -1 to get the child index.
		iTween.MoveTo(GameObject.Find ("hands").transform.GetChild(usedValues[comingHandNum]-1).gameObject, iTween.Hash("x", 184f, "y", -431f,  "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
	}

	public void moveHands () {
		
		// The three tray hands slide to one column at heights 209, 8 and -200. Their 0.55 s delay
		// starts after the 0.5 s delay in moveBackHands, so when btnEyeTest calls both, the old
		// hands snap out before the new ones move in.
		iTween.MoveTo(GameObject.Find ("handTray").transform.GetChild(usedValues[0]-1).gameObject, iTween.Hash("x", -287f, "y", 209f,  "delay",.55f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("handTray").transform.GetChild(usedValues[1]-1).gameObject, iTween.Hash("x", -287f, "y", 8f,  "delay",.55f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("handTray").transform.GetChild(usedValues[2]-1).gameObject, iTween.Hash("x", -287f, "y", -200f,  "delay",.55f, "time", 0.5f, "easetype", iTween.EaseType.linear));
	}

	public void moveBackHands () {
		// Snap the current tray hands and the raised hand out of view in 0.01 s. The objects are
		// picked from usedValues at call time, so this must run before the list is cleared.
		iTween.MoveTo(GameObject.Find ("handTray").transform.GetChild(usedValues[0]-1).gameObject, iTween.Hash("x", -474f, "y", 209f,  "delay",.5f, "time", 0.01f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("handTray").transform.GetChild(usedValues[1]-1).gameObject, iTween.Hash("x", -474f, "y", 8f,  "delay",.5f, "time", 0.01f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("handTray").transform.GetChild(usedValues[2]-1).gameObject, iTween.Hash("x", -474f, "y", -200f,  "delay",.5f, "time", 0.01f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("hands").transform.GetChild(usedValues[comingHandNum]-1).gameObject, iTween.Hash("x", 184f, "y", -1026f,  "islocal", true, "time", 0.01f, "easetype", iTween.EaseType.linear));
	}

	public void moveTools (){
		// Play the effect for this step, then slide the whole tools strip 250 units left of its
		// current spot, so each call reveals the next tool. The detection colliders are enabled
		// again for the new tool.
		toolParticals.transform.GetChild (moveToolCounter).GetComponent<ParticleSystem> ().Play ();
		moveToolCounter++;
			iTween.MoveTo (tools, iTween.Hash ("x", tools.transform.localPosition.x - 250, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			GameObject.Find ("rightDetection").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("leftDetection").GetComponent<BoxCollider> ().enabled = true;
	}

	public void moveInPlate () {
		// Plate positions are set directly, with no tween.
		plate.transform.localPosition = new Vector3(-250, -258, 0);
	}

	public void moveBackPlate () {
		plate.transform.localPosition = new Vector3(-592, -258, 0);
	}

	public void moveInHeartBeatReader () {
		iTween.MoveTo (heartBeatReader, iTween.Hash ("x", -182f, "islocal", true, "delay", .3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		heartBeatReader.GetComponent<Animator> ().enabled = true;
		// Timed chain: moveBackBeatReader runs 3 s later and itself schedules addDragOnSessors 2 s
		// after that. Both are called by name, so renaming them breaks the chain without a compile
		// error.
		Invoke ("moveBackBeatReader", 3f);
	}

	public void moveBackBeatReader () {
		iTween.MoveTo (heartBeatReader, iTween.Hash ("x", -575f, "islocal", true, "delay", .3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find ("skathoScope"), iTween.Hash ("x", -241f, "y", -667f, "islocal", true, "delay", .3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		heartBeatReader.GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Sounds").GetComponent<mySounds>().heartBeatSound(false);
		Invoke ("addDragOnSessors", 2f);
	}

	public void addDragOnSessors () {

		iTween.MoveTo (GameObject.Find ("body"), iTween.Hash ("x", 0, "y", -144f, "islocal", true, "delay", .1f, "time", .5f, "easetype", iTween.EaseType.linear));
		// The scissors become draggable and fully opaque, then the first tool step plays.
		GameObject.Find ("sessor1").AddComponent<DragableItem>();
		GameObject.Find ("sessor2").AddComponent<DragableItem>();
		GameObject.Find ("sessor1").GetComponent<Image>().color = new Color(1,1,1,1);
		GameObject.Find ("sessor2").GetComponent<Image>().color = new Color(1,1,1,1);
		moveTools ();
	}


	public void enableEyeLeft() {
		leftEyeForOpration.SetActive(true);
	}

	public void enableEyeRight() {
		rightEyeForOpration.SetActive(true);
	}

	public void enabletweezer () {
		tweezer.GetComponent<Image>().color = new Color(1,1,1,1);
		// The drag component goes on the tweezer's parent, not on the tweezer image.
		tweezer.transform.parent.gameObject.AddComponent<DragableItem>();
		moveTools ();
	}

	public void enableDroper () {
		levelManagerEyeSurgry.eyelashState = false;
		GameObject.Find ("rightDetection").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("leftDetection").GetComponent<BoxCollider> ().enabled = true;
		droper.GetComponent<Image>().color = new Color(1,1,1,1);
		droper.transform.GetChild(0).GetComponent<Image>().color = new Color(1,1,1,1);
		droper.transform.GetChild(1).GetComponent<Image>().color = new Color(1,1,1,1);
		droper.GetComponent<Image>().color = new Color(1,1,1,1);
		droper.AddComponent<DragableItem>();

		moveTools ();
	}

	public void enableWaterGun () {
		// The dropper animation stops after 2.75 s whatever the outcome. With both dropper sides
		// done, the water gun is unlocked once, the dropper leaves and moveTools advances the
		// strip. Otherwise the dropper moves to the same spot and addDragOnDroperAgain lets the
		// player drag it again. Once waterGunOnceTime is set, later calls with both sides done
		// move nothing.
		Invoke ("stopDroperAnim", 2.75f);
		if (droperLeft && droperRight) {
			if (!waterGunOnceTime) {
				watergun.GetComponent<Image>().color = new Color(1,1,1,1);
				watergun.AddComponent<DragableItem>();
				waterGunOnceTime = true;
				iTween.MoveTo (droper, iTween.Hash ("x", 509, "y", -509f,  "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
			}

		} else {
			iTween.MoveTo (droper, iTween.Hash ("x", 509, "y", -509f,  "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnDroperAgain", "oncompletetarget", gameObject));
		}

	}

	void stopDroperAnim () {
		droper.GetComponent<Animator> ().enabled = false;
	}

	/// <summary>
	/// Called by the iTween oncomplete after the dropper returns; adds a fresh DragableItem.
	/// </summary>
	public void addDragOnDroperAgain () {
		
		droper.AddComponent<DragableItem>();

	}

	public void addDragOnWaterGunAgain () {

		watergun.AddComponent<DragableItem>();

	}

	public void enableTissue () {
		// Same pattern as enableWaterGun: both water-gun sides unlock the tissue and lead to
		// moveTools, or else the gun goes back and can be dragged again. The spray sound stops in
		// both branches.
		if (waterGunLeft && waterGunRight) {
			if (!tissueOnceTime) {
				GameObject.Find ("Sounds").GetComponent<mySounds>().waterSpraySound(false);
				GameObject.Find ("tissueBox").GetComponent<Image>().color = new Color(1,1,1,1);
				tissu.GetComponent<Image>().color = new Color(1,1,1,1);
				tissu.AddComponent<DragableItem>();
				tissueOnceTime = true;
				iTween.MoveTo (watergun, iTween.Hash ("x", 795f, "y", -533f,  "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
			}
		} else {
			GameObject.Find ("Sounds").GetComponent<mySounds>().waterSpraySound(false);
			iTween.MoveTo (watergun, iTween.Hash ("x", 795f, "y", -533f,  "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnWaterGunAgain", "oncompletetarget", gameObject));
		}

	}

	public void enableCottonBud () {
		// With both tissue sides done, the cotton bud and its box are unlocked once and the tissue
		// leaves before moveTools. Otherwise the tissue returns and addDragOnTissueAgain makes it
		// draggable again.
		if (tissueLeft && tissueRight) {
			
			if (!cottonBudOnceTime) {
				cottonBud.GetComponent<Image>().color = new Color(1,1,1,1);
				GameObject.Find ("cottonBuds").GetComponent<Image>().color = new Color(1,1,1,1);
				cottonBud.AddComponent<DragableItem>();
				cottonBudOnceTime = true;
				iTween.MoveTo (tissu, iTween.Hash ("x", 1061f, "y", -533f,  "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
			}
		} else {
			
			iTween.MoveTo (tissu, iTween.Hash ("x", 1061f, "y", -533f,  "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnTissueAgain", "oncompletetarget", gameObject));
		}
			
	}

	public void toolComplate () {
		Invoke ("StopBudAnim", 2.75f);
		// Last tool: when both cotton-bud sides are done, the bud leaves and its oncomplete starts
		// the eye test instead of moveTools.
		if (cottonBudLeft && cottonBudRight) {

			if (!lastToolOnceTime) {
				Debug.Log ("Doneeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeee");
				lastToolOnceTime = true;
				iTween.MoveTo (cottonBud, iTween.Hash ("x", 1210f, "y", -533f,  "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "startEyeTest", "oncompletetarget", gameObject));
			}
		} else {
			
			iTween.MoveTo (cottonBud, iTween.Hash ("x", 1210f, "y", -533f,  "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnCottonBudAgain", "oncompletetarget", gameObject));
		}
	}

	public void levelComplate () {
		// An interstitial is shown only while this preference is true.
		if (PlayerPrefsX.GetBool ("REMOVEADS_LOCKED")) {
			ConsoliAds.Instance.ShowInterstitial (3);
		}
		GameObject.Find("Sounds").GetComponent<mySounds>().celebrationSound(true);
		iTween.MoveTo (GameObject.Find ("handTrayBg"), iTween.Hash ("x", -482f, "y", 0, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("handTray"), iTween.Hash ("x", 0f, "y", 0, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("eyetestScore"), iTween.Hash ("x", 0f, "y", 800f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		// Progress advances only when the finished level is the newest unlocked one and below 5.
		// CURRENT_LEVEL 2 with selectedLevel 2 becomes 3, replaying level 1 leaves it at 2, and 5
		// stays 5.
		if (PlayerPrefs.GetInt ("CURRENT_LEVEL") == GameManager.Instance.selectedLevel && PlayerPrefs.GetInt ("CURRENT_LEVEL") < 5) {
			PlayerPrefs.SetInt ("CURRENT_LEVEL", PlayerPrefs.GetInt ("CURRENT_LEVEL") + 1);
		}
		// The completion panel slides in 1 s later, after the tray and score have moved.
		iTween.MoveTo (GameObject.Find ("LevelComplate"), iTween.Hash ("x", 0f, "y", 0f, "islocal", true, "delay", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Reached only as the oncomplete callback of the last cotton-bud tween, which calls it by
	/// name.
	/// </summary>
	void startEyeTest () {
		iTween.MoveTo (GameObject.Find ("handTrayBg"), iTween.Hash ("x", -282f, "y", 0, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("tools"), iTween.Hash ("x", 0f, "y", -300f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", 0f, "y", -800f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("eyetestScore"), iTween.Hash ("x", 0f, "y", 450f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

		leftEyeForOpration.SetActive(false);
		rightEyeForOpration.SetActive (false);
		// GameObject.Find returns only active objects, so these scissors cannot be found by name
		// again after this.
		GameObject.Find ("sessorLeft").SetActive(false);
		GameObject.Find ("sessorRight").SetActive(false);
		// The list must be filled before moveHands and moveUpHand index into it.
		UniqueRandomInt (1, 6);
		moveHands ();
		moveUpHand ();
	}
		
	public void StopTissueAnim () {
		// Resets both side parameters of the tissue animator.
		tissu.GetComponent<Animator> ().SetBool ("isleft", false);
		tissu.GetComponent<Animator> ().SetBool ("isright", false);
	}

	public void StopBudAnim () {
		cottonBud.GetComponent<Animator> ().enabled = false;
	}

	public void addDragOnTissueAgain () {

		tissu.AddComponent<DragableItem>();

	}

	public void addDragOnCottonBudAgain () {

		cottonBud.AddComponent<DragableItem>();

	}

	public void btnEyeTest (int num) {
		
		Debug.Log ("heloo " + num + " value " + usedValues[comingHandNum]);
		// num is the hand number of the pressed button; the answer is right when it equals the
		// raised hand's number.
		if (num == usedValues[comingHandNum]) {
			Debug.Log ("heloo2 " + num);
			eyeTestScoreCounter++;
			eyeTestScoreText.text = eyeTestScoreCounter + " / 5";
			// Order matters: move the old hands out, then clear and redraw the numbers for the
			// next round.
			moveBackHands ();
			usedValues.Clear ();
			UniqueRandomInt (1, 6);
			GameObject.Find ("Sounds").GetComponent<mySounds>().clickSound();
			// The pressed button is taken from the EventSystem selection and looked up again by
			// name to place the tick over it. The tick then scales in and shrinks back after 0.25
			// s.
			string buttonName = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name;
			Tick.transform.localPosition = new Vector3 (GameObject.Find (buttonName).transform.localPosition.x, GameObject.Find (buttonName).transform.localPosition.y, 0);
			iTween.ScaleTo (Tick, iTween.Hash ("x", 1f, "y", 1f, "time", 0.2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (Tick, iTween.Hash ("x", 0f, "y", 0f, "delay", .25f, "time", .2f, "easetype", iTween.EaseType.linear));
			// Below 5 a new round starts; at exactly 5 the level ends and no new hands come in.
			if (eyeTestScoreCounter < 5) {
				moveHands ();
				moveUpHand ();
			}
			if (eyeTestScoreCounter == 5) {
				Debug.Log ("level Complate..........................................");
				levelComplate ();
			}
		} else {
			// A wrong answer only flashes the cross; the score, hands and numbers stay, so the
			// player can try again.
			string buttonName = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name;
			Cross.transform.localPosition = new Vector3 (GameObject.Find (buttonName).transform.localPosition.x, GameObject.Find (buttonName).transform.localPosition.y, 0);
			iTween.ScaleTo (Cross, iTween.Hash ("x", 1f, "y", 1f, "time", 0.2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (Cross, iTween.Hash ("x", 0f, "y", 0f, "delay", .25f, "time", .2f, "easetype", iTween.EaseType.linear));
		}
	}

	public void generatRandomNo (int No_of_cstmr) {
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
