/*
 * Runs one eye-surgery level as a chain of timed steps: a heartbeat reader slides in and out, then
 * each tool in turn becomes draggable and the tool strip shifts left to reveal the next one. Each
 * tool step checks static left/right flags for the previous tool and either unlocks the next tool
 * or hands the current tool back for another try. After the last tool comes the eye detector, then
 * a germ-tapping stage, then an eye test where the player matches a raised hand to one of three
 * tray hands. Level completion saves progress in PlayerPrefs. Most steps are linked by Invoke or
 * iTween "oncomplete" callbacks given by method name, so renaming those methods breaks the chain
 * without a compile error.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ConsoliDLL;
public class levelManagerEyeSurgryEp4 : MonoBehaviour {

    /// <summary>
    /// One flag per tool and eye side. The enable methods below unlock the next tool only when both
    /// sides of the previous tool are true. Being static, they keep their values across scene
    /// loads, which is why Start resets them.
    /// </summary>
    public static bool seissorLeft, seissorRight, droperLeft, droperRight, waterGunLeft, waterGunRight, tissueLeft, tissueRight, cottonBudLeft, cottonBudRight, dirt2Left, dirt2Right;
    /// <summary>
    /// These fields must be set before the methods run. Other objects are looked up by name with
    /// GameObject.Find when needed, so those scene object names must stay unique.
    /// </summary>
    public GameObject
    tools,
    plate,
    leftEyeForOpration,
    rightEyeForOpration,
    heartBeatReader,
    tweezer,
    droper,
    watergun,
    tissu,
    cottonBud,
    toolParticals,
    eyeDetector,
    Cross,
    Tick;
    public static int eyelash;
    /// <summary>
    /// moveToolCounter picks the particle child that the next moveTools call plays. comingHandNum
    /// is 0 to 2 and indexes usedValues to select the raised hand.
    /// </summary>
    public int moveToolCounter, comingHandNum;
    public static bool eyelashState;
    /// <summary>
    /// These "once" guards make each stage's unlock branch run only the first time both sides are
    /// done, even if the method is called again afterwards.
    /// </summary>
    public static bool waterGunOnceTime;
    public static bool tissueOnceTime;
    public static bool cottonBudOnceTime;
    public static bool lastToolOnceTime;
    public Text eyeTestScoreText, germText;
    /// <summary>
    /// The eye test ends at a score of 5 and the germ stage at 4 taps, matching the " / 5" and " /
    /// 4" texts.
    /// </summary>
    public int eyeTestScoreCounter, germCounter;
    /// <summary>
    /// After UniqueRandomInt(1, 6) this holds a shuffle of 1 to 5. The values are 1-based child
    /// numbers, which is why every lookup subtracts one.
    /// </summary>
    private List<int> usedValues;
    void Start()
    {
        ConsoliAds.Instance.HideBanner();
        // The static flags are reset here because a static field keeps its value from an earlier
        // run of this level.
        resetStaticValue();
        eyelash = 0;
        usedValues = new List<int>();
        moveToolCounter = 0;
        germCounter = 0;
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
    /// <summary>
    /// Appends five distinct ints from [min, max) to usedValues, redrawing on each repeat. With (1,
    /// 6) the range has exactly five values, so the result is a shuffle such as [3,1,5,2,4]. The
    /// loop ends only if enough unused values remain, so the list must be empty (or short) when it
    /// is called.
    /// </summary>
    public void UniqueRandomInt(int min, int max)
    {

        for (int i = 0; i < 5; i++)
        {
            int randomNumber = UnityEngine.Random.Range(min, max);
            while (usedValues.Contains(randomNumber))
            {
                randomNumber = UnityEngine.Random.Range(min, max);
            }
            usedValues.Add(randomNumber);
        }
    }
    public void moveUpHand()
    {
        // Random.Range with ints excludes max, so this picks 0, 1 or 2. The raised hand is
        // therefore always one of the three hands moveHands shows. Example: with usedValues
        // [3,1,5,2,4] and a pick of 2, child index 4 of "hands" rises to (184, -431).
        comingHandNum = UnityEngine.Random.Range(0, 3);
        iTween.MoveTo(GameObject.Find("hands").transform.GetChild(usedValues[comingHandNum] - 1).gameObject, iTween.Hash("x", 184f, "y", -431f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
    }
    public void moveHands()
    {
        // The first three usedValues entries pick which tray hands slide to x -287, in rows at y
        // 209, 8 and -200. For [3,1,5,...] that is children 2, 0 and 4.
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[0] - 1).gameObject, iTween.Hash("x", -287f, "y", 209f, "delay", 0.55f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[1] - 1).gameObject, iTween.Hash("x", -287f, "y", 8f, "delay", 0.55f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[2] - 1).gameObject, iTween.Hash("x", -287f, "y", -200f, "delay", 0.55f, "time", 0.5f, "easetype", iTween.EaseType.linear));
    }
    public void moveBackHands()
    {
        // Sends the same three tray hands back to x -474 almost instantly and drops the raised
        // hand out of view. It reads the current usedValues, so it must run before the list is
        // cleared.
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[0] - 1).gameObject, iTween.Hash("x", -474f, "y", 209f, "delay", 0.5f, "time", 0.01f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[1] - 1).gameObject, iTween.Hash("x", -474f, "y", 8f, "delay", 0.5f, "time", 0.01f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("handTray").transform.GetChild(usedValues[2] - 1).gameObject, iTween.Hash("x", -474f, "y", -200f, "delay", 0.5f, "time", 0.01f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("hands").transform.GetChild(usedValues[comingHandNum] - 1).gameObject, iTween.Hash("x", 184f, "y", -1026f, "islocal", true, "time", 0.01f, "easetype", iTween.EaseType.linear));
    }
    public void moveTools()
    {
        // The counter is incremented after use, so each call plays the next particle child. The
        // strip moves 250 units left from where it is now, so each call reveals one further tool.
        toolParticals.transform.GetChild(moveToolCounter).gameObject.GetComponent<ParticleSystem>().Play();
        moveToolCounter++;
        iTween.MoveTo(tools, iTween.Hash("x", tools.transform.localPosition.x - 250, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        // The eye detection colliders are re-enabled on every tool change.
        GameObject.Find("rightDetection").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("leftDetection").GetComponent<BoxCollider>().enabled = true;
    }
    public void moveInPlate()
    {
        plate.transform.localPosition = new Vector3(-250f, -258f, 0f);
    }
    public void moveBackPlate()
    {
        plate.transform.localPosition = new Vector3(-592f, -258f, 0f);
    }


    /// <summary>
    /// Starts the opening chain: the reader slides in with its animation on. After 3 s
    /// moveBackBeatReader runs, which after 2 more s calls addDragOnSessors, which calls moveTools.
    /// </summary>
    public void moveInHeartBeatReader()
    {
        iTween.MoveTo(heartBeatReader, iTween.Hash("x", -182f, "islocal", true, "delay", 0.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        heartBeatReader.GetComponent<Animator>().enabled = true;
        Invoke("moveBackBeatReader", 3);
    }

    public void moveBackBeatReader()
    {
        iTween.MoveTo(heartBeatReader, iTween.Hash("x", -575f, "islocal", true, "delay", 0.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("skathoScope"), iTween.Hash("x", -241f, "y", -667f, "islocal", true, "delay", 0.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        heartBeatReader.GetComponent<Animator>().enabled = false;
        Invoke("addDragOnSessors", 2);
    }
    public void addDragOnSessors()
    {
        iTween.MoveTo(GameObject.Find("body"), iTween.Hash("x", 0, "y", -144f, "islocal", true, "delay", 0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        // Adding DragableItem and setting the image to opaque white is how every tool here is made
        // usable.
        GameObject.Find("sessor1").AddComponent<Z.DragableItem>();
        GameObject.Find("sessor2").AddComponent<Z.DragableItem>();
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
        tweezer.transform.parent.gameObject.AddComponent<Z.DragableItem>();
        moveTools();
    }
    public void enableDroper()
    {
        // This writes the static field on levelManagerEyeSurgry, not this class's own
        // eyelashState.
        levelManagerEyeSurgry.eyelashState = false;
        GameObject.Find("rightDetection").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("leftDetection").GetComponent<BoxCollider>().enabled = true;
        droper.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        droper.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
        droper.transform.GetChild(1).GetComponent<Image>().color = new Color(1, 1, 1, 1);
        droper.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        droper.AddComponent<Z.DragableItem>();
        moveTools();
    }
    /// <summary>
    /// The dropper animator is stopped 2.75 s after every call, whichever branch runs. With both
    /// dropper sides done, the first call unlocks the water gun, slides the dropper off after 3 s
    /// and then calls moveTools. A later call with both sides done moves nothing.
    /// </summary>
    public void enableWaterGun()
    {
        Invoke("stopDroperAnim", 2.75f);
        if (droperLeft && droperRight)
        {
            if (!waterGunOnceTime)
            {
                watergun.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                watergun.AddComponent<Z.DragableItem>();
                waterGunOnceTime = true;
                iTween.MoveTo(droper, iTween.Hash("x", 509, "y", -509f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
            }
        }
        else
        {
            // Only one side is done: the dropper slides off the same way, then gets a new
            // DragableItem so it can be used again.
            iTween.MoveTo(droper, iTween.Hash("x", 509, "y", -509f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnDroperAgain", "oncompletetarget", gameObject));
        }
    }
    void stopDroperAnim()
    {
        droper.GetComponent<Animator>().enabled = false;
    }
    public void addDragOnDroperAgain()
    {
        droper.AddComponent<Z.DragableItem>();
    }
    public void addDragOnWaterGunAgain()
    {
        watergun.AddComponent<Z.DragableItem>();
    }

    /// <summary>
    /// Same pattern as enableWaterGun, one stage later: both water-gun sides unlock the tissue,
    /// otherwise the water gun is given back.
    /// </summary>
    public void enableTissue()
    {
        if (waterGunLeft && waterGunRight)
        {
            if (!tissueOnceTime)
            {
                GameObject.Find("tissueBox").GetComponent<Image>().color = new Color(1, 1, 1, 1);
                tissu.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                tissu.AddComponent<Z.DragableItem>();
                tissueOnceTime = true;
                iTween.MoveTo(watergun, iTween.Hash("x", 795f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
            }
        }
        else
        {
            iTween.MoveTo(watergun, iTween.Hash("x", 795f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnWaterGunAgain", "oncompletetarget", gameObject));
        }
    }
    /// <summary>
    /// Same pattern again: both tissue sides unlock the cotton bud, otherwise the tissue is given
    /// back through addDragOnTissueAgain.
    /// </summary>
    public void enableCottonBud()
    {
        if (tissueLeft && tissueRight)
        {
            if (!cottonBudOnceTime)
            {
                cottonBud.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                GameObject.Find("cottonBuds").GetComponent<Image>().color = new Color(1, 1, 1, 1);
                tissu.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                cottonBud.AddComponent<Z.DragableItem>();
                cottonBudOnceTime = true;
                iTween.MoveTo(tissu, iTween.Hash("x", 1061f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "moveTools", "oncompletetarget", gameObject));
            }
        }
        else
        {
            iTween.MoveTo(tissu, iTween.Hash("x", 1061f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnTissueAgain", "oncompletetarget", gameObject));
        }
    }
    /// <summary>
    /// Final tool step. When both cotton-bud sides are done, the callback is addDragOnEyeDetectore
    /// instead of moveTools, and that method calls moveTools itself.
    /// </summary>
    public void toolComplate()
    {

        Invoke("StopBudAnim", 2.75f);
        if (cottonBudLeft && cottonBudRight)
        {
            if (!lastToolOnceTime)
            {
                Debug.Log("Doneeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeee");
                lastToolOnceTime = true;
                iTween.MoveTo(cottonBud, iTween.Hash("x", 1210f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnEyeDetectore", "oncompletetarget", gameObject));
            }
        }
        else
        {
            iTween.MoveTo(cottonBud, iTween.Hash("x", 1210f, "y", -533f, "islocal", true, "delay", 3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "addDragOnCottonBudAgain", "oncompletetarget", gameObject));
        }
    }
    public void levelComplate()
    {
        // The interstitial is shown only when this PlayerPrefsX flag is true.
        if (PlayerPrefsX.GetBool("REMOVEADS_LOCKED"))
        {
            ConsoliAds.Instance.ShowInterstitial(3);
        }

        iTween.MoveTo(GameObject.Find("handTrayBg"), iTween.Hash("x", -482f, "y", 0, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("handTray"), iTween.Hash("x", 0f, "y", 0, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("eyetestScore"), iTween.Hash("x", 0f, "y", 800f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        // Progress advances only when the level just played is the furthest unlocked one and is
        // below 5. Example: 3 becomes 4 and 4 becomes 5, but 5 stays 5, and replaying level 2
        // while 4 is unlocked changes nothing.
        if (PlayerPrefs.GetInt("CURRENT_LEVEL") == GameManager.Instance.selectedLevel && PlayerPrefs.GetInt("CURRENT_LEVEL") < 5)
        {
            PlayerPrefs.SetInt("CURRENT_LEVEL", PlayerPrefs.GetInt("CURRENT_LEVEL") + 1);

        }
        iTween.MoveTo(GameObject.Find("LevelComplate"), iTween.Hash("x", 0f, "y", 0f, "islocal", true, "delay", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Runs when the cotton bud finishes its last move. It unlocks the eye detector as the final
    /// draggable item.
    /// </summary>
    public void addDragOnEyeDetectore()
    {
        eyeDetector.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        moveTools();
        eyeDetector.AddComponent<Z.DragableItem>();
    }
    public void startMiniGame()
    {
        iTween.MoveTo(GameObject.Find("ballDetection"), iTween.Hash("x", 0f, "y", 0f, "islocal", true, "delay", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
    }
    /// <summary>
    /// Reached from btnGerm on the fourth germ. It moves the surgery UI away, brings in the score
    /// panel and hides both eyes and the sessor objects. The shuffle is built before moveHands and
    /// moveUpHand because both index usedValues.
    /// </summary>
    void startEyeTest()
    {
        iTween.MoveTo(GameObject.Find("handTrayBg"), iTween.Hash("x", -282f, "y", 0, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("tools"), iTween.Hash("x", 0f, "y", -300f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", 0f, "y", -800f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("eyetestScore"), iTween.Hash("x", 0f, "y", 450f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("ballDetection"), iTween.Hash("x", 0f, "y", 1615f, "islocal", true, "delay", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        leftEyeForOpration.SetActive(false);
        rightEyeForOpration.SetActive(false);
        GameObject.Find("sessorLeft").SetActive(false);
        GameObject.Find("sessorRight").SetActive(false);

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
        tissu.AddComponent<Z.DragableItem>();
    }
    public void addDragOnCottonBudAgain()
    {
        cottonBud.AddComponent<Z.DragableItem>();
    }

    /// <summary>
    /// num is the number the pressed button passes, and it is correct when it equals the raised
    /// hand's value. Example: with usedValues [3,1,5,2,4] and comingHandNum 1, only num 1 scores.
    /// </summary>
    public void btnEyeTest(int num)
    {
        Debug.Log("heloo " + num + " value " + usedValues[comingHandNum]);
        if (num == usedValues[comingHandNum])
        {
            Debug.Log("heloo2 " + num);
            eyeTestScoreCounter++;
            // The score text is updated only on a correct answer.
            eyeTestScoreText.text = eyeTestScoreCounter.ToString() + " / 5";
            // Hands go back using the old values before the list is cleared and refilled, or the
            // wrong children would move.
            moveBackHands();
            usedValues.Clear();
            UniqueRandomInt(1, 6);

            GameObject.Find("Sounds").GetComponent<mySounds>().clickSound();
            // The pressed button is found through the EventSystem's selected object and then
            // looked up again by name, so eye-test button names must be unique.
            string buttonName = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name;

            Tick.transform.localPosition = new Vector3(GameObject.Find(buttonName).transform.localPosition.x, GameObject.Find(buttonName).transform.localPosition.y, 0);
            // The tick pops to full size over 0.2 s, then shrinks back after 0.25 s, at the
            // pressed button's position.
            iTween.ScaleTo(Tick, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(Tick, iTween.Hash("x", 0f, "y", 0f, "delay", 0.25f, "time", 0.2f, "easetype", iTween.EaseType.linear));
            // A new round starts only below 5. On the fifth correct answer the level completes
            // instead.
            if (eyeTestScoreCounter < 5)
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
            // On a wrong answer only the cross is shown. The score, the shuffle and the raised
            // hand stay as they are, so the player can try again.
            string buttonName = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name;
            Cross.transform.localPosition = new Vector3(GameObject.Find(buttonName).transform.localPosition.x, GameObject.Find(buttonName).transform.localPosition.y, 0);
            iTween.ScaleTo(Cross, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(Cross, iTween.Hash("x", 0f, "y", 0f, "delay", 0.25f, "time", 0.2f, "easetype", iTween.EaseType.linear));
        }

    }
    /// <summary>
    /// Each tap counts one germ, plays the kill sound and updates the " / 4" text. The fourth tap
    /// starts the eye test. The tapped germ is destroyed by name last, after its name has been read
    /// from the EventSystem.
    /// </summary>
    public void btnGerm()
    {
        germCounter++;
        string buttonName = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name;
        GameObject.Find("Sounds").GetComponent<mySounds>().insectDeadSound(true);
        germText.text = germCounter.ToString() + " / 4";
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
    void Update()
    {

    }
}
