/*
 * Runs an eye-surgery level in order: a heart-beat reader and scissors, then a tweezer, droper,
 * water gun, tissue, cotton bud and eye detector. After that comes a five-round eye test in which
 * the player picks the button matching a raised hand. Each tool step unlocks the next one only
 * when both the left and right static flags for the current tool are true. Otherwise the tool
 * slides off and gets a new DragableItem so it can be used again. iTween tweens, Invoke delays and
 * iTween oncomplete callbacks chain the steps. The usedValues list, filled with a shuffled 1 to 5,
 * decides which tray hands and which raised hand appear in each eye-test round.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

using UnityEngine.UI;
using Z;

public class levelManagerEyeSurgry : MonoBehaviour
{

    /// <summary>
    /// Per-tool, per-eye completion flags that later steps read as gates; they are not set to true
    /// anywhere in this class, only cleared in resetStaticValue.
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
    public GameObject eyeDetector;
    public GameObject toolParticals;
   public  GameObject Cross, Tick;



    /// <summary>
    /// Only set to 0 in Start; this class never reads it.
    /// </summary>
    public static   int eyelash;

    /// <summary>
    /// moveToolCounter picks the next toolParticals child to play and rises by one on every
    /// moveTools call; comingHandNum is the usedValues index (0 to 2) of the hand currently raised
    /// in the eye test.
    /// </summary>
    public int moveToolCounter, comingHandNum;
    public static bool eyelashState;

    /// <summary>
    /// Guards that let each success branch of enableWaterGun, enableTissue, enableCottonBud and
    /// toolComplate run just once per level, even if those methods are called again after both
    /// flags are set.
    /// </summary>
    public static bool waterGunOnceTime, tissueOnceTime, cottonBudOnceTime, lastToolOnceTime;
     public  Text eyeTestScoreText;
    /// <summary>
    /// Count of correct eye-test answers; reaching 5 ends the level from btnEyeTest.
    /// </summary>
    public  int eyeTestScoreCounter;

    #region Random Generator to enabled no in btw 1 to 5
    /// <summary>
    /// Holds the hand numbers for the eye test; moveHands reads entries 0 to 2, and btnEyeTest
    /// clears and refills it after each correct answer.
    /// </summary>
    List<int> usedValues;

    #endregion
	void Start ()
	{

        // Static fields keep their values when the scene is loaded again, so Start clears them to
        // begin each level from the first tool.
        resetStaticValue();
        eyelash = 0;

        usedValues = new List<int>();
        moveToolCounter = 0;
	}

    public void resetStaticValue()
    {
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

    #region Random Generator to enabled unique  no in btw 1 to 5

    /// <summary>
    /// Appends five distinct values drawn from min up to but not including max, so the range must
    /// hold at least five integers or the inner loop never ends. With (1,6) it holds exactly 1 to
    /// 5, so the result is always a permutation such as [4,1,5,2,3]. It does not clear the list
    /// first.
    /// </summary>
    public void UniqueRandomInt(int min, int max)
    {
        for (int i = 0; i < 5; i++)
        {
            int val = Random.Range(min, max);
            while (usedValues.Contains(val))
            {
                val = Random.Range(min, max);
            }
            usedValues.Add(val);
        }
    }
  
    #endregion

    /// <summary>
    /// Random.Range(0, 3) gives 0, 1 or 2, so the raised hand is always one of the three shown on
    /// the tray. With usedValues [4,1,5,2,3] and comingHandNum 1, child 0 of "hands" rises, and the
    /// correct button is 1.
    /// </summary>
    public void moveUpHand()
    {
        comingHandNum = Random.Range(0, 3);
        
		// The values are 1-based, so subtracting 1 turns them into child indices.
		iTween.MoveTo(GameObject.Find("hands").transform.GetChild(usedValues[comingHandNum]-1).gameObject, iTween.Hash("x", 184f, "y", -431f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
    }

   public void moveHands()
    {
	   
		// Places the three tray hands in rows at y 209, 8 and -200. The 0.55 s delay starts after
		// the 0.5 s delay of moveBackHands, so hands from the previous round have gone back before
		// the new ones move.
		iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[0]-1).gameObject, iTween.Hash("x", -287f, "y", 209f, "delay", 0.55f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[1]-1).gameObject, iTween.Hash("x", -287f, "y", 008f, "delay", 0.55f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[2]-1).gameObject, iTween.Hash("x", -287f, "y", -200f, "delay", 0.55f, "time", .5f, "easetype", iTween.EaseType.linear));
	  
    }

    public void moveBackHands()
    {
		// Uses the old usedValues, which is why btnEyeTest calls this before clearing and
		// refilling the list; the 0.01 s time makes the return almost instant.
		iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[0]-1).gameObject, iTween.Hash("x", -474f, "y", 209f, "delay", .5f, "time", .010f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[1]-1).gameObject, iTween.Hash("x", -474f, "y", 008f, "delay", .5f, "time", .010f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[2]-1).gameObject, iTween.Hash("x", -474f, "y", -200f, "delay", .5f, "time", .010f, "easetype", iTween.EaseType.linear));


		// Drops the raised hand back down to y -1026, below the y -431 it was raised to.
		iTween.MoveTo(GameObject.Find("hands").transform.GetChild(usedValues[comingHandNum]-1).gameObject, iTween.Hash("x", 184f, "y", -1026f, "islocal", true, "time", 0.010f, "easetype", iTween.EaseType.linear));
    }

 

    public void moveTools()
    {    
        // Each call plays the next particle child, so moveToolCounter must stay below the child
        // count of toolParticals.
        toolParticals.transform.GetChild(moveToolCounter).gameObject.GetComponent<ParticleSystem>().Play();
        moveToolCounter++;
        // The target is relative to the current local x, so each call shifts the tools another 250
        // units left, for example 0, then -250, then -500.
        iTween.MoveTo(tools, iTween.Hash( "x",tools.transform.localPosition.x-250, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        // Turns both eye detection colliders back on for the next tool.
        GameObject.Find("rightDetection").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("leftDetection").GetComponent<BoxCollider>().enabled = true;

    }

    public void moveInPlate()
    {
        plate.transform.localPosition=new Vector3(-250,-258,0);
    }
    public void moveBackPlate()
    {
		plate.transform.localPosition=new Vector3(-592,-258,0);
    }

    public void moveInHeartBeatReader()
    {
		// Slides the reader in and runs its animation; after 3 s moveBackBeatReader hides it again
		// and, 2 s later, addDragOnSessors starts the scissors step.
		iTween.MoveTo(heartBeatReader, iTween.Hash("x", -182f, "islocal", true, "delay", 0.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		heartBeatReader.GetComponent<Animator>().enabled=true;
		Invoke("moveBackBeatReader", 3);
    }

	public void moveBackBeatReader()
	{
		iTween.MoveTo(heartBeatReader, iTween.Hash("x",-575f, "islocal", true, "delay", 0.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("skathoScope"), iTween.Hash("x", -241f , "y", -667f, "islocal", true, "delay", 0.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		heartBeatReader.GetComponent<Animator>().enabled=false;
		Invoke("addDragOnSessors", 2);
	}
    public void addDragOnSessors()
    {
		iTween.MoveTo(GameObject.Find("body"), iTween.Hash("x", 0, "y",-144f, "islocal", true, "delay", 0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        // Making the scissors draggable and fully opaque marks them as the active tool.
        GameObject.Find("sessor1").AddComponent<DragableItem>();
        GameObject.Find("sessor2").AddComponent<DragableItem>();

        GameObject.Find("sessor1").GetComponent<Image>().color=new Color(1, 1, 1, 1);
        GameObject.Find("sessor2").GetComponent<Image>().color=new Color(1, 1, 1, 1);


        moveTools();
    }
		

    public void enableEyeLeft()
    {
        leftEyeForOpration.SetActive(true);
    }

    public void enableEyeRight()
    {
        rightEyeForOpration.SetActive(true);
    }

    public void enabletweezer()
    {
        
        tweezer.GetComponent<Image>().color=new Color(1,1,1,1);
        tweezer.transform.parent.gameObject.AddComponent<DragableItem>();
        moveTools();
    }

    public void enableDroper()
    {
        // Clears the eyelash state before the droper step begins.
        eyelashState = false;
        GameObject.Find("rightDetection").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("leftDetection").GetComponent<BoxCollider>().enabled = true;

        droper.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        // The droper's first two children are whitened with it, so it needs at least two children
        // that each have an Image.
        droper.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
        droper.transform.GetChild(1).GetComponent<Image>().color = new Color(1, 1, 1, 1);

        droper.GetComponent<Image>().color=new Color(1,1,1,1);

        droper.AddComponent<DragableItem>();
        moveTools();
    }

    public void enableWaterGun()
    {
        // Scheduled on every call, whichever branch runs below.
        Invoke("stopDroperAnim", 2.75f);
        // Only when both droper flags are true does the water gun unlock; the droper then slides
        // off after 3 s, and moveTools advances the tray once that slide ends.
        if(droperLeft==true && droperRight==true)
        {
            if(waterGunOnceTime==false)
            {
                watergun.GetComponent<Image>().color=new Color(1,1,1,1);
                watergun.AddComponent<DragableItem>();
                waterGunOnceTime =true;

				iTween.MoveTo(droper, iTween.Hash("x", 509 , "y", -509f , "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
            }
        }
        else
        {
			// Not done yet: the droper still slides off, but on completion it gets a new
			// DragableItem so the player can try again.
			iTween.MoveTo(droper, iTween.Hash("x", 509 , "y", -509f , "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnDroperAgain", "oncompletetarget", gameObject));
        
		}
    }

    void stopDroperAnim()
    {
        droper.GetComponent<Animator>().enabled=false;
    }

    public void addDragOnDroperAgain()
    {
        droper.AddComponent<DragableItem>();
    
    }
    public void addDragOnWaterGunAgain()
    {
        watergun.AddComponent<DragableItem>();
    }

    public void enableTissue()
    {
        // Same gate as enableWaterGun, but for the water gun flags; success unlocks the tissue and
        // tissue box.
        if(waterGunLeft==true && waterGunRight==true)
        {
            if(tissueOnceTime==false)
            {
                GameObject.Find("tissueBox").GetComponent<Image>().color=new Color(1,1,1,1);
                tissu.GetComponent<Image>().color=new Color(1,1,1,1);
                tissu.AddComponent<DragableItem>();
                tissueOnceTime =true;

				iTween.MoveTo(watergun, iTween.Hash("x", 795f, "y",   -533f , "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
            }
        }
        else
        {
			iTween.MoveTo(watergun, iTween.Hash("x", 795f, "y", -533f , "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnWaterGunAgain", "oncompletetarget", gameObject));
        
		}
    }

    public void enableCottonBud()
    {
        // Same gate pattern for the tissue flags; success unlocks the cotton bud and its box.
        if(tissueLeft==true && tissueRight==true)
        {
            if(cottonBudOnceTime==false)
            {
                cottonBud.GetComponent<Image>().color=new Color(1,1,1,1);
                GameObject.Find("cottonBuds").GetComponent<Image>().color=new Color(1,1,1,1);
                cottonBud.AddComponent<DragableItem>();
                cottonBudOnceTime =true;

				iTween.MoveTo(tissu, iTween.Hash("x", 1061f, "y", -533f , "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
            }
        }
        else
        {
			iTween.MoveTo(tissu, iTween.Hash("x", 1061f, "y", -533f , "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnTissueAgain", "oncompletetarget", gameObject));
       
		}
    }

    public void toolComplate()
    {
        Invoke("StopBudAnim", 2.75f);
        // Both cotton bud flags end the tool phase: after the bud slides off,
        // addDragOnEyeDetectore makes the eye detector the last draggable tool.
        if(cottonBudLeft==true && cottonBudRight==true)
        {
            if(lastToolOnceTime==false)
            {
				Debug.Log("Doneeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeee");
                lastToolOnceTime=true;
				iTween.MoveTo(cottonBud, iTween.Hash("x", 1210f, "y", -533f , "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnEyeDetectore", "oncompletetarget", gameObject));
            }
        }
        else
        {
			iTween.MoveTo(cottonBud, iTween.Hash("x", 1210f, "y", -533f , "islocal", true, "delay", 3f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnCottonBudAgain", "oncompletetarget", gameObject));
        
		}
    }

    public void levelComplate()
    {

        // Shows an interstitial ad only while this stored flag is true.
        if (PlayerPrefsX.GetBool("REMOVEADS_LOCKED"))
        {
            ConsoliAds.Instance.ShowInterstitial(3);
        }
        iTween.MoveTo(GameObject.Find("handTrayBg"), iTween.Hash("x", -482f ,"y", 0, "islocal", true , "delay", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("handTray"), iTween.Hash("x", 0f , "y", 0, "islocal", true , "delay", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("eyetestScore"), iTween.Hash("x", 0f, "y", 800f, "islocal", true, "delay", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));

        // Progress rises only when the player finishes their highest unlocked level and it is
        // below 5. For example, CURRENT_LEVEL 3 with selectedLevel 3 becomes 4, replaying level 2
        // leaves it at 3, and 5 stays 5.
        if(PlayerPrefs.GetInt("CURRENT_LEVEL")==GameManager.Instance.selectedLevel && PlayerPrefs.GetInt("CURRENT_LEVEL")<5)
        {
            PlayerPrefs.SetInt("CURRENT_LEVEL", PlayerPrefs.GetInt("CURRENT_LEVEL") + 1);

        }


		// The 1 s delay lets the 0.2 s tray and score tweens above finish before the completion
		// panel slides in.
		iTween.MoveTo(GameObject.Find("LevelComplate"), iTween.Hash("x", 0f, "y", 0f, "islocal", true, "delay", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
    }
    public void addDragOnEyeDetectore()
    {
        eyeDetector.GetComponent<Image>().color=new Color(1,1,1,1);
        moveTools();
        eyeDetector.AddComponent<DragableItem>();
    }
	public void startGame()
	{
		// Sets the flag that lets the ball test run while ballDetection slides into view.
		bollEyeTest.isGameStart=true;
		iTween.MoveTo(GameObject.Find("ballDetection"), iTween.Hash("x", 0f, "y", 0f, "islocal", true, "delay", 1f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
	
	}
	public void callForStartEyeTest()
	{
		bollEyeTest.isGameStart=false;
		// Stops the ball test and, once ballDetection has slid up out of view, calls startEyeTest.
		iTween.MoveTo(GameObject.Find("ballDetection"), iTween.Hash("x", 0f, "y", 1150f, "islocal", true, "delay", 1f, "time", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "startEyeTest", "oncompletetarget", gameObject));
		
	}
	/// <summary>
	/// Swaps the surgery layout for the eye-test layout, hides both eyes and the scissor holders,
	/// then deals the first round.
	/// </summary>
	void startEyeTest()
	{
		iTween.MoveTo(GameObject.Find("handTrayBg"), iTween.Hash("x", -282f ,"y", 0, "islocal", true , "delay", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("tools"), iTween.Hash("x", 0f, "y",  -300f, "islocal", true, "delay", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", 0f, "y",  -800f, "islocal", true, "delay", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("eyetestScore"), iTween.Hash("x", 0f, "y", 450f, "islocal", true, "delay", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));

		leftEyeForOpration.SetActive(false);
		rightEyeForOpration.SetActive(false);
		// GameObject.Find only finds active objects, so these lookups return null if the objects
		// are already inactive.
		GameObject.Find("sessorLeft").SetActive(false);
		GameObject.Find("sessorRight").SetActive(false);
		
		// Fills the list that moveHands and moveUpHand read next, so it must run before them.
		UniqueRandomInt(1,6);
		moveHands();
		moveUpHand();
	}
    public void StopTissueAnim()
    {
		tissu.GetComponent<Animator>().SetBool("isleft", false);
		tissu.GetComponent<Animator>().SetBool("isright", false);
    }
    public void StopBudAnim()
    {
        cottonBud.GetComponent<Animator>().enabled=false;
    }
    public void addDragOnTissueAgain()
    {
        tissu.AddComponent<DragableItem>();
    
    }
    public void addDragOnCottonBudAgain()
    {
        cottonBud.AddComponent<DragableItem>();
    }
	public void btnEyeTest(int num)
	{
		// A correct answer is the button number equal to the raised hand's value in usedValues.
		Debug.Log("heloo "+num+" value " + usedValues[comingHandNum]);
		if (num==usedValues[comingHandNum])
		{
			Debug.Log("heloo2 "+num);
			eyeTestScoreCounter ++;
			eyeTestScoreText.text =""+ eyeTestScoreCounter + " / 5";
			moveBackHands();
			// Cleared only after moveBackHands has used the old values; refilled at once, because
			// the next round reads it.
			usedValues.Clear();
			UniqueRandomInt(1,6 );

			GameObject.Find("Sounds").GetComponent<mySounds>().clickSound();
			// The tick is placed on the button the event system last selected, found again by
			// name, so button names must be unique in the scene.
			string buttonName = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name;
			
			Tick.transform.localPosition=new Vector3(GameObject.Find(buttonName).transform.localPosition.x, GameObject.Find(buttonName).transform.localPosition.y, 0);

			iTween.ScaleTo(Tick, iTween.Hash("x", 1f, "y", 1f, "time", .2f, "easetype", iTween.EaseType.linear));
			// The second scale, delayed 0.25 s, shrinks the tick away just after the first scale
			// finishes at 0.2 s.
			iTween.ScaleTo(Tick, iTween.Hash("x", 0f, "y",  0f, "delay", .25f, "time", .2f, "easetype", iTween.EaseType.linear));

			// Deals another round until five answers are correct. The fifth correct answer calls
			// levelComplate instead.
			if(eyeTestScoreCounter<5)
			{
				moveHands();
				moveUpHand();
			}
			if(eyeTestScoreCounter==5)
			{
				Debug.Log("level Complate..........................................");
				
				levelComplate();
			}
		}
		else
		{
			// A wrong answer only flashes the cross on the pressed button. The score and the
			// raised hand stay the same, so the player can try again.
			string buttonName = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name;
			
			Cross.transform.localPosition=new Vector3(GameObject.Find(buttonName).transform.localPosition.x, GameObject.Find(buttonName).transform.localPosition.y, 0);
		
			iTween.ScaleTo(Cross, iTween.Hash("x", 1f, "y", 1f, "time", .2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(Cross, iTween.Hash("x", 0f, "y",  0f, "delay", .25f, "time", .2f, "easetype", iTween.EaseType.linear));


		}



	}
	public void generatRandomNo(int No_of_cstmr)
	{
		
	    
	}

    // Update is called once per frame
    void Update()
    {
       
    }
}
