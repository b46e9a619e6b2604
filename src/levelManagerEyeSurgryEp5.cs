/*
 * Runs one eye-surgery episode as a chain of steps. Timed Invoke calls and iTween oncomplete
 * callbacks move equipment in and out. Each tool is unlocked in turn by making its image opaque
 * and adding a DragableItem, and moveTools then advances a strip of tools. Static left/right flags
 * decide whether both eyes are done before the next tool unlocks, and Start clears them. After
 * four germ buttons are pressed, an eye test shows three random hands and one raised hand; five
 * correct picks call levelComplate. Callbacks are named by string, so renaming these methods
 * breaks the chain.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Linq;
using Z;

public class levelManagerEyeSurgryEp5 : MonoBehaviour {

    /// <summary>
    /// Per-eye completion flags for each tool. Being static, they can be set from any class without
    /// a reference to this instance. They also keep their values across scene reloads, which is why
    /// Start clears them through resetStaticValue.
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

    /// <summary>
    /// Scene objects assigned in the Inspector. A tool is unlocked by setting its Image color to
    /// opaque white and adding DragableItem. Cross and Tick are feedback markers that btnEyeTest
    /// scales in and out.
    /// </summary>
    public GameObject tools, plate, leftEyeForOpration, rightEyeForOpration, heartBeatReader, tweezer,
        droper, watergun, tissu, cottonBud, toolParticals, eyeDetector, Cross, Tick;
    public static int eyelash;
    /// <summary>
    /// moveToolCounter indexes the next particle child under toolParticals and rises by one per
    /// moveTools call. comingHandNum (0 to 2) picks which of the first three usedValues is the
    /// raised hand the player must match.
    /// </summary>
    public int moveToolCounter,comingHandNum;
    /// <summary>
    /// Each OnceTime flag lets its unlock branch run a single time, so a later callback with both
    /// flags set neither adds another DragableItem nor advances the tools again.
    /// </summary>
    public static bool eyelashState,waterGunOnceTime,tissueOnceTime, cottonBudOnceTime, lastToolOnceTime;

    /// <summary>
    /// Labels updated as "n / 5" by btnEyeTest and "n / 4" by btnGerm.
    /// </summary>
    public Text eyeTestScoreText,germText;
    /// <summary>
    /// germCounter is zeroed in Start; eyeTestScoreCounter is not, so it starts from its serialized
    /// value.
    /// </summary>
    public int  eyeTestScoreCounter, germCounter;

    /// <summary>
    /// Five distinct hand numbers from 1 to 5, drawn by UniqueRandomInt. Each is used minus one as
    /// a child index under handTray and hands, and the first three are the hands on display.
    /// </summary>
    List<int> usedValues;
    

    // Use this for initialization
    void Start () {

        // Clears the static flags before anything reads them, since a replayed scene would
        // otherwise start with the previous run's values.
        resetStaticValue();
        eyelash = 0;
        usedValues = new List<int>();
        moveToolCounter = 0;
        germCounter = 0;
        // The banner stays hidden while this scene runs; the only ad this class shows is the
        // interstitial in levelComplate.
        ConsoliAds.Instance.HideBanner();
    }


    /// <summary>
    /// Sets every static step flag back to false; the static int eyelash is zeroed separately in
    /// Start.
    /// </summary>
    public void  resetStaticValue()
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

    /// <summary>
    /// Appends five distinct values drawn from min inclusive to max exclusive (Unity's int
    /// Random.Range), so UniqueRandomInt(1, 6) yields a shuffle of 1 to 5. It appends rather than
    /// replaces, so usedValues must be empty first. The range must also hold at least five values
    /// not already in the list, or the retry loop never ends.
    /// </summary>
    public void UniqueRandomInt(int min, int max)
    {
        for (int i = 0; i < 5; i++)
        {
            int value = UnityEngine.Random.Range(min, max);
            // Redraws until the value is unseen; with 1 to 5, the fifth pick may take several
            // tries because only one value remains.
            while (usedValues.Contains(value))
            {
                value = UnityEngine.Random.Range(min, max);
            }

            usedValues.Add(value);
        }
    }

    public void moveUpHand()
    {
        // Random.Range(0, 3) gives 0, 1 or 2, so the raised hand is always one of the three tray
        // hands placed by moveHands.
        comingHandNum = UnityEngine.Random.Range(0, 3);
        // The child index is the hand number minus one. For example, usedValues [4,2,5,1,3] with
        // comingHandNum 1 raises child 1 of "hands" to local (184, -431).
        iTween.MoveTo(GameObject.Find("hands").transform.GetChild(usedValues[comingHandNum] - 1).gameObject, iTween.Hash("x", 184f, "y", -431f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
    }

    public void moveHands()
    {

        // The first three hand numbers slide into tray slots at y 209, 8 and -200 after a 0.55 s
        // delay. That delay lets moveBackHands (0.5 s delay, 0.01 s move) clear the previous set
        // first.
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[0] - 1).gameObject, iTween.Hash("x", -287f, "y", 209f, "delay", 0.55f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[1] - 1).gameObject, iTween.Hash("x", -287f, "y", 8f, "delay", 0.55f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[2] - 1).gameObject, iTween.Hash("x", -287f, "y", -200f, "delay", 0.55f, "time", 0.5f, "easetype", iTween.EaseType.linear));

    }


    public void moveBackHands()
    {
        // Returns the three shown tray hands to x -474 almost instantly after 0.5 s. It reads the
        // usedValues and comingHandNum that were shown, so it must run before usedValues is
        // cleared.
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[0] - 1).gameObject, iTween.Hash("x", -474f, "y", 209f, "delay",0.5f, "time", 0.01f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[1] - 1).gameObject, iTween.Hash("x", -474f, "y", 8f, "delay",0.5f, "time", 0.01f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[2] - 1).gameObject, iTween.Hash("x", -474f, "y", -200f, "delay",0.5f, "time", 0.01f, "easetype", iTween.EaseType.linear));

        // The raised hand drops back to local y -1026, out of view.
        iTween.MoveTo(GameObject.Find("hands").transform.GetChild(usedValues[comingHandNum] - 1).gameObject, iTween.Hash("x", 184f, "y", -1026f, "islocal", true, "time", 0.01f, "easetype", iTween.EaseType.linear));
    }


    public void moveTools()
    { 
        // play particle
        (toolParticals.transform.GetChild(moveToolCounter).gameObject).GetComponent<ParticleSystem>().Play();
        // Each call plays the next particle child, so toolParticals needs one child for every
        // moveTools call; the index equals the number of earlier calls.
        moveToolCounter++;

        // Shifts the tool strip 250 units left from its current local x (0, then -250, then -500)
        // to bring the next tool into view.
        iTween.MoveTo(tools, iTween.Hash("x", tools.transform.localPosition.x - 250f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        // Both eye detection colliders are switched back on whenever a tool arrives.
        GameObject.Find("rightDetection").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("leftDetection").GetComponent<BoxCollider>().enabled = true;
    }
    
    public void moveInPlate()
     {
        // Snaps the plate in without tweening; moveBackPlate puts it back at x -592.
        plate.transform.localPosition = new Vector3(-250, -258, 0);
     }

    public void moveBackPlate()
    {
        plate.transform.localPosition = new Vector3(-592, -258, 0);
    }

    public void moveInHeartBeatReader()
    {
       
        iTween.MoveTo(heartBeatReader, iTween.Hash("x", -182f, "islocal", true, "delay", 0.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        heartBeatReader.GetComponent<Animator>().enabled = true;
        // Invoke looks the method up by name, so moveBackBeatReader runs three seconds after the
        // reader slides in.
        Invoke("moveBackBeatReader",3f);

    }

    public void moveBackBeatReader()
    {
        iTween.MoveTo(heartBeatReader, iTween.Hash("x", -575f, "islocal", true, "delay", 0.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("skathoScope"), iTween.Hash("x",-241f, "y",-667f, "islocal", true, "delay", 0.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        heartBeatReader.GetComponent<Animator>().enabled = false;

        // Two seconds after the reader and skathoScope leave, addDragOnSessors starts the first
        // tool step, about five seconds after moveInHeartBeatReader.
        Invoke("addDragOnSessors",2f);

    }

    public void addDragOnSessors()
    {
        iTween.MoveTo(GameObject.Find("body"), iTween.Hash("x",0, "y", -144f, "islocal", true, "delay", 0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
    
        // Both scissor objects become draggable and opaque, then the tool strip advances.
        GameObject.Find("sessor1").AddComponent<DragableItem>();
        GameObject.Find("sessor2").AddComponent<DragableItem>();

        GameObject.Find("sessor1").GetComponent<Image>().color = new Color(1, 1, 1, 1);
        GameObject.Find("sessor2").GetComponent<Image>().color = new Color(1, 1, 1, 1);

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
        tweezer.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        // The DragableItem goes on the tweezer's parent, so the parent is the object being
        // dragged.
        tweezer.transform.parent.gameObject.AddComponent<DragableItem>();
        moveTools();
    }

    public void enableDroper()
    {
        

        levelManagerEyeSurgry.eyelashState = false;
      

        GameObject.Find("rightDetection").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("leftDetection").GetComponent<BoxCollider>().enabled = true;

        // Whitens the dropper and its first two child images so the whole tool shows, then makes
        // it draggable and advances the strip.
        droper.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        droper.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
        droper.transform.GetChild(1).GetComponent<Image>().color = new Color(1, 1, 1, 1);

        droper.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        droper.AddComponent<DragableItem>();
        moveTools();

    }

    public void enableWaterGun()
    {
        // Runs after each dropper use. The dropper animator switches off after 2.75 s, before the
        // 3 s delayed tween below starts.
        Invoke("stopDroperAnim",2.75f);

        // Both eyes done: on the first such call, unlock the water gun, park the dropper at (509,
        // -509), and advance the tools when that move ends.
        if ((droperLeft) && (droperRight))
        {
            if (waterGunOnceTime == false)
            {
                watergun.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                watergun.AddComponent<DragableItem>();
                waterGunOnceTime = true;

                iTween.MoveTo(droper, iTween.Hash("x", 509, "y", -509f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
            }
        }
        else
        {
            // Only one eye done: park the dropper and re-add DragableItem on completion, so it can
            // be used on the other eye. If both flags are set but the water gun is already
            // unlocked, nothing moves.
            iTween.MoveTo(droper, iTween.Hash("x", 509, "y", -509f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnDroperAgain", "oncompletetarget", gameObject));
        }

    }

    void stopDroperAnim()
    {
        droper.GetComponent<Animator>().enabled = false;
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
        // Same pattern one step later: both water-gun flags unlock the tissue and its box, and the
        // water gun parks at (795, -533).
        if((waterGunLeft) && (waterGunRight))
        { 
        if (tissueOnceTime == false)
        {
             GameObject.Find("tissueBox").GetComponent<Image>().color = new Color(1, 1, 1, 1);

             tissu.GetComponent<Image>().color = new Color(1, 1, 1, 1);  
             tissu.AddComponent<DragableItem>();
             tissueOnceTime = true;

             iTween.MoveTo(watergun, iTween.Hash("x",795f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
        }
        }
        else
        {
            // One eye left: the water gun parks and becomes draggable again through
            // addDragOnWaterGunAgain.
            iTween.MoveTo(watergun, iTween.Hash("x", 795f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnWaterGunAgain", "oncompletetarget", gameObject));
        }

    }

    public void enableCottonBud()
    {
        // Tissue flags on both sides unlock the cotton bud and its box. Otherwise the tissue parks
        // at (1061, -533) and is made draggable again.
        if ((tissueLeft) && (tissueRight))
        {
            if (cottonBudOnceTime == false)
            {
                cottonBud.GetComponent<Image>().color = new Color(1, 1, 1, 1);


                GameObject.Find("cottonBuds").GetComponent<Image>().color = new Color(1, 1, 1, 1);

                tissu.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                cottonBud.AddComponent<DragableItem>();
                cottonBudOnceTime = true;

                iTween.MoveTo(tissu, iTween.Hash("x", 1061f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
            }
        }
        else
        {
            iTween.MoveTo(tissu, iTween.Hash("x", 1061f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnTissueAgain", "oncompletetarget", gameObject));
        }
    }
    public void toolComplate()
    {
        // Last tool: the cotton bud animator stops after 2.75 s. Once both cotton-bud flags are
        // set, the bud parks at (1210, -533) and its completion unlocks the eye detector.
        Invoke("StopBudAnim",2.75f);

        if ((cottonBudLeft) && (cottonBudRight))
            {
                if (lastToolOnceTime == false)
                {
                    Debug.Log("Doneeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeee");

                    lastToolOnceTime = true;
                    iTween.MoveTo(cottonBud, iTween.Hash("x", 1210f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnEyeDetectore", "oncompletetarget", gameObject));
                }
            }
            else
            {
                // One side left: the bud becomes draggable again through addDragOnCottonBudAgain.
                iTween.MoveTo(cottonBud, iTween.Hash("x", 1210f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnCottonBudAgain", "oncompletetarget", gameObject));
            }
        

    }


    public void levelComplate()
    {
        // The interstitial shows only while the stored REMOVEADS_LOCKED flag reads true.
        if(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"))
        {
            ConsoliAds.Instance.ShowInterstitial(ConsoliAds.AD_Interstitials.AD_LevelComplate);
        }


        // Slides the tray background and hand tray back and lifts the score panel to y 800 before
        // the result panel appears.
        iTween.MoveTo(GameObject.Find("handTrayBg"), iTween.Hash("x", -482f, "y", 0, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear,"oncomplete","", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("handTray"), iTween.Hash("x", 0f, "y", 0, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("eyetestScore"), iTween.Hash("x", 0f, "y", 800f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));

        // Progress advances only when the level just played is the furthest unlocked one and is
        // below 5. CURRENT_LEVEL 3 with selectedLevel 3 becomes 4; replaying level 2 leaves it at
        // 3; 5 stays 5.
        if ((PlayerPrefs.GetInt("CURRENT_LEVEL") == GameManager.Instance.selectedLevel) && (PlayerPrefs.GetInt("CURRENT_LEVEL") <5))
        {
            PlayerPrefs.SetInt("CURRENT_LEVEL", PlayerPrefs.GetInt("CURRENT_LEVEL") + 1);
        }

        // The result panel moves to the centre one second later, after the other panels have
        // moved.
        iTween.MoveTo(GameObject.Find("LevelComplate"), iTween.Hash("x", 0f, "y", 0f, "islocal", true, "delay", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));

        

    }

    public void addDragOnEyeDetectore()
    {

        eyeDetector.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        // The eye detector is the final tool unlocked, and it gets its own step of the tool strip.
        moveTools();
        eyeDetector.AddComponent<DragableItem>();


    }

    public void startMiniGame()
    {
   

        // Brings the ballDetection panel to the centre after a one second delay.
        iTween.MoveTo(GameObject.Find("ballDetection"), iTween.Hash("x", 0f, "y", 0f, "islocal", true, "delay", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));

        
    }

    void startEyeTest()
    {
        // Clears the surgery layout: the tray background, tools and tray slide off, the score
        // panel comes to y 450, and ballDetection moves up out of view.
        iTween.MoveTo(GameObject.Find("handTrayBg"), iTween.Hash("x", -282f, "y", 0, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("tools"), iTween.Hash("x", 0f, "y", -300f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", 0f, "y", -800f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));

        iTween.MoveTo(GameObject.Find("eyetestScore"), iTween.Hash("x", 0f, "y", 450f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));

        iTween.MoveTo(GameObject.Find("ballDetection"), iTween.Hash("x", 0f, "y", 1615f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
       
        leftEyeForOpration.SetActive(false);
        rightEyeForOpration.SetActive(false);

        // GameObject.Find returns only active objects, so both must still be active here or
        // SetActive is called on null.
        GameObject.Find("sessorLeft").SetActive(false);
        GameObject.Find("sessorRight").SetActive(false);

        // Relies on usedValues being empty, as left by Start, because UniqueRandomInt appends; the
        // first round of hands is then shown.
        UniqueRandomInt(1, 6);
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
        cottonBud.GetComponent<Animator>().enabled = false;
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
        // Indexes usedValues, so this must only be reachable after startEyeTest has filled the
        // list.
        Debug.Log("heloo " + num+" value "+usedValues[comingHandNum]);
        // Correct when num equals the raised hand's number; for example, usedValues [3,1,4,5,2]
        // with comingHandNum 2 needs num 4.
        if (num == usedValues[comingHandNum])
        {
            //available no is a 1 to 5
            Debug.Log("heloo2 " + num);

            eyeTestScoreCounter++;
            eyeTestScoreText.text = eyeTestScoreCounter + " / 5";

            // Order matters: the old hands are sent back using the old list, and only then is the
            // list cleared and refilled with a new shuffle.
            moveBackHands();
            usedValues.Clear();
            UniqueRandomInt(1, 6);

            GameObject.Find("Sounds").GetComponent<mySounds>().clickSound();

            // The pressed button comes from the EventSystem selection and is found again by name,
            // so button names must be unique for the Tick to land on it.
            string buttonName = EventSystem.current.currentSelectedGameObject.name;
            Tick.transform.localPosition = new Vector3(GameObject.Find(buttonName).transform.localPosition.x, GameObject.Find(buttonName).transform.localPosition.y, 0);
            // The Tick grows to full size in 0.2 s and shrinks back to zero after 0.25 s.
            iTween.ScaleTo(Tick, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(Tick, iTween.Hash("x", 0f, "y", 0f, "delay", 0.25f, "time", 0.2f, "easetype", iTween.EaseType.linear));


            // Below five correct picks, a new set of hands and a raised hand appear; at exactly
            // five, the level ends with no new hands.
            if ((eyeTestScoreCounter) < 5)
            {
                moveHands();
                moveUpHand();
               
            }
            if (eyeTestScoreCounter == 5)
            {
                Debug.Log("level Complate..........................................");
                levelComplate();
            }

        }
        else
        {
            // Wrong pick: the score and hands stay as they are, and a Cross flashes over the
            // pressed button.
            string buttonName = EventSystem.current.currentSelectedGameObject.name;
            Cross.transform.localPosition = new Vector3(GameObject.Find(buttonName).transform.localPosition.x, GameObject.Find(buttonName).transform.localPosition.y, 0);
            iTween.ScaleTo(Cross, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(Cross, iTween.Hash("x", 0f, "y", 0f, "delay", 0.25f, "time", 0.2f, "easetype", iTween.EaseType.linear));

        }
    }

    public void btnGerm()
    {
        // Each press counts one germ, and the fourth starts the eye test. The pressed germ object
        // is then destroyed, after being found again by its name.
        germCounter++;
       string buttonName = EventSystem.current.currentSelectedGameObject.name;
        GameObject.Find("Sounds").GetComponent<mySounds>().insectDeadSound(true);
        germText.text = germCounter + " / 4";

        if (germCounter == 4)
        {
            startEyeTest();
        }
        Destroy(GameObject.Find(buttonName));
    }

    public void generatRandomNo(int No_of_cstmr)
    {
      
    }


    // Update is called once per frame
    void Update () {

     

    }
}
