using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;

#if UNITY_IOS || UNITY_ANDROID
using UnityEngine.Advertisements;
#endif
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif
public class DialogScript : MonoBehaviour
{  
	public enum DialogType
	{
		PauseDialog,
        GameOverDialog,
		LevelCompleteDialog,
        NewItemRequiredDialog,
        AutoServeEarnedDialog,
        RateUsDialog,
        ExitDialog,
        InsufficientCoinsDialog,
        PurchaseSuccessDialog,
        RestartGameDialog,
        HelpDialog,
        UnlockCCMachineDialog,
        UnlockScannerDialog,
        DailyObjectiveDialog
	}

    public GameObject bg,icon,title,text,button1,button2,button3,button4,closeBtn,writtenText,texts;

    DialogType type;
    GameManager.SceneName fromScene;
    SpriteHandler spriteHandler;

    bool isMoveTo = false;
    int localCoinCounter = 0;

    public void setFromScene(GameManager.SceneName scene)
    {
        fromScene = scene;
    }

	void Start ()
	{
        spriteHandler = new SpriteHandler();
        spriteHandler.setTexturePath("UI&Dialogs");
      
        transform.localScale = new Vector3(1.1f, 1.1f, 1.0f);
        bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");
        bg.GetComponent<Image>().SetNativeSize();
    }

	void Update ()
	{

	}

	public void showDialog(DialogType t)
	{
        type = t;
        Vector2 pos = new Vector2(0, 0);
        float b1PosX = 0, b2PosX = 0;
        float nextBtnPositionX = 0;
        if (type == DialogType.PauseDialog)
        {
            icon.SetActive(false);
            title.SetActive(false);
            button4.SetActive(false);
            writtenText.SetActive(false);
            texts.SetActive(false);
            button1.SetActive(true);
            button2.SetActive(true);
            button3.SetActive(true);
            closeBtn.SetActive(false);

            text.SetActive(false);

            writtenText.SetActive(true);
            writtenText.GetComponent<Text>().text = "Game Paused";
            writtenText.GetComponent<Text>().fontSize = 45;
            writtenText.transform.localPosition = new Vector2(0, 0);

            transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            button1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            button2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            button3.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");
            button1.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_home_btn");
            button2.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_continue_btn");
            button3.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_restartr_btn");

            pos.x = 0;
            pos.y = 0;
            b1PosX = -86.0f;
            b2PosX = -108.0f;
            nextBtnPositionX = 108.0f;

            if(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"))
            {
                ConsoliAds.Instance.ShowInterstitial(3);
            }
        }
        else if (type == DialogType.GameOverDialog)
        {
            icon.SetActive(false);
            closeBtn.SetActive(false);
            title.SetActive(false);
            writtenText.SetActive(false);
            button4.SetActive(false);
            texts.SetActive(false);
            button1.SetActive(true);
            button2.SetActive(true);
            button3.SetActive(true);
            button1.AddComponent<ButtonEffect>();
            button2.AddComponent<ButtonEffect>();
            button3.AddComponent<ButtonEffect>();
            text.SetActive(false);

            writtenText.SetActive(true);
            writtenText.GetComponent<Text>().text = "Game Over";
            writtenText.GetComponent<Text>().fontSize = 45;
            writtenText.transform.localPosition = new Vector2(0, 0);

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");
            button1.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_home_btn");
            button2.GetComponent<Image>().sprite = spriteHandler.getSprite("video");
            button3.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_restartr_btn");

            button1.transform.localScale = new Vector3(0.7f,0.7f,1.0f);
            button2.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);
            button3.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);

            pos.x = 0;
            pos.y = 0;
            b1PosX = -86.0f;
            b2PosX = -108.0f;
            nextBtnPositionX = 108.0f;

            if(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"))
            {
                ConsoliAds.Instance.ShowInterstitial(5);
            }         
        }
        else if (type == DialogType.LevelCompleteDialog)
        {
            icon.SetActive(false);
            closeBtn.SetActive(false);
            title.SetActive(false);
            button3.SetActive(false);
            writtenText.SetActive(false);
            texts.SetActive(true);
            text.SetActive(false);
            button1.SetActive(false);
            button2.SetActive(false);
            button4.SetActive(false);

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("levelcomplete_dialog");
            bg.GetComponent<Image>().SetNativeSize();

            transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            button1.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_home_btn");
            button2.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_restartr_btn");
            button3.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_forwaord _btn");
            button3.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);

            int coinsEarned = GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().getCoinsBonus();
            int previouslyEarnedCoins = GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().getPreviouslyEarnedCoins();
            int currentlyEarnedCoins = GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().getCoinsEarned();

            texts.transform.GetChild(0).gameObject.GetComponent<Text>().text = currentlyEarnedCoins.ToString("n1");
            texts.transform.GetChild(1).gameObject.GetComponent<Text>().text = coinsEarned.ToString("n1");

            Debug.Log("Previous coins in dialog **" + previouslyEarnedCoins);
            Debug.Log("Current coins in dialog **" + currentlyEarnedCoins);

            transform.localPosition = new Vector2(0.0f, 3.0f*262.0f);
            iTween.MoveTo(this.gameObject, iTween.Hash("y", 0, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
            isMoveTo = true;
            StartCoroutine(totalCoinsCounter(previouslyEarnedCoins, currentlyEarnedCoins + coinsEarned));

            pos.x = 0;
            pos.y = 0;
            b1PosX = -185.50f;
            b2PosX = -106.0f;
            nextBtnPositionX = 134.0f;
            if(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"))
            {
                ConsoliAds.Instance.ShowInterstitial(4);
            }
        }
        else if (type == DialogType.AutoServeEarnedDialog)
        {
            icon.SetActive(true);
            text.SetActive(false);
            title.SetActive(false);
            button1.SetActive(false);
            button2.SetActive(false);
            button3.SetActive(false);
            button4.SetActive(false);
            texts.SetActive(false);
            closeBtn.SetActive(true);
            writtenText.SetActive(true);

            icon.GetComponent<Image>().sprite = spriteHandler.getSprite("autoserve2");
            icon.transform.localPosition = new Vector2(153.0f, -68.0f);
            icon.transform.localScale = new Vector2(0.4f, 0.4f);

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");
            closeBtn.transform.localPosition = new Vector2(171.0f, 146.0f);

            button1.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);
            button2.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);
            button3.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);
            button4.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);
            writtenText.GetComponent<Text>().text = "Use auto serve to automatically \n fulfill customer order & \n  accept payment";
            writtenText.GetComponent<Text>().fontSize = 20;            
            writtenText.transform.localPosition = new Vector2(0, 0);

            pos.x = 0;
            pos.y = 0.44f;
            b1PosX = -1.44f;
            b2PosX = -1.46f;
            nextBtnPositionX = 1.46f;
        }
        else if (type == DialogType.RateUsDialog)
        {
            if (fromScene == GameManager.SceneName.MainMenu)
            {
                GameObject.Find("MainMenu").GetComponent<MainMenuScript>().enableMenu(false);
            }
            else if(fromScene == GameManager.SceneName.Gameplay)
            {
                GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().enableGameplay(false);
            }

            icon.SetActive(false);           
            writtenText.SetActive(false);
            closeBtn.SetActive(false);
            texts.SetActive(false);
            button4.SetActive(false);
            title.SetActive(true);
            button1.SetActive(true);
            button2.SetActive(true);
            button3.SetActive(true);
            text.SetActive(false);
            transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");
            button1.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_rate us_btn");
            button2.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_latter_btn");
            button3.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_no_btn");
            title.GetComponent<Image>().sprite = spriteHandler.getSprite("RateUs_title");
            title.GetComponent<Image>().SetNativeSize();

            writtenText.SetActive(true);
            writtenText.GetComponent<Text>().text = "We are passionate to bring out the \n best gaming experience for you. A good\n rating along with your suggestion\n helps us with motivation and financially\n supports us to put more effort on quality.";
            writtenText.GetComponent<Text>().fontSize = 20;          
            writtenText.transform.localPosition = new Vector2(0, -19);

            pos.x = 0;
            pos.y = 0;
            b1PosX = 4.0f;
            b2PosX = -134.0f;
            nextBtnPositionX = 134.0f;
        }
        else if (type == DialogType.ExitDialog)
        {
            icon.SetActive(false);
            writtenText.SetActive(false);
            closeBtn.SetActive(false);
            title.SetActive(false);
            button2.SetActive(false);
            button4.SetActive(false);
            button1.SetActive(true);
            button3.SetActive(true);
            text.SetActive(false);

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");
            button1.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_yes_btn");
            button3.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_no_btn");

            button1.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);
            button2.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);
            button3.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);

            writtenText.SetActive(true);
            writtenText.GetComponent<Text>().text = "Do you really want to \nExit?";
            writtenText.GetComponent<Text>().fontSize = 35;
            writtenText.transform.localPosition = new Vector2(0, 0);

            pos.x = 0;
            pos.y = -6;
            b1PosX = -125.0f;
            b2PosX = -134.0f;
            nextBtnPositionX = 134.0f;
        }
        else if (type == DialogType.InsufficientCoinsDialog)
        {
            title.SetActive(false);
            button1.SetActive(false);
            button2.SetActive(false);
            button3.SetActive(false);
            writtenText.SetActive(false);
            texts.SetActive(false);
            button4.SetActive(false);
            icon.SetActive(true);
            closeBtn.SetActive(true);
            text.SetActive(false);

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");
            icon.GetComponent<Image>().sprite = spriteHandler.getSprite("supaCoinsIcon");
            icon.GetComponent<Image>().SetNativeSize();

            writtenText.SetActive(true);
            writtenText.GetComponent<Text>().text = "You do not have enough \n SUPA COINS";
            writtenText.GetComponent<Text>().fontSize = 28;
            writtenText.transform.localPosition = new Vector2(0, -36);

            pos.x = 0;
            pos.y = 0;
            b1PosX = -1.36f;
            b2PosX = -1.46f;
            nextBtnPositionX = 1.46f;
        }
        else if (type == DialogType.PurchaseSuccessDialog)
        {
            icon.SetActive(false);
            title.SetActive(false);
            button1.SetActive(false);
            button2.SetActive(false);
            button3.SetActive(false);
            writtenText.SetActive(false);
            button4.SetActive(false);
            closeBtn.SetActive(true);
            text.SetActive(false);

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");

            writtenText.SetActive(true);
            writtenText.GetComponent<Text>().text = "Item Purchased";
            writtenText.GetComponent<Text>().fontSize = 45;
            writtenText.transform.localPosition = new Vector2(0, 0);

            pos.x = 0;
            pos.y = -1.94f;
            b1PosX = -1.36f;
            b2PosX = -1.46f;
            nextBtnPositionX = 1.46f;
        }
        else if (type == DialogType.RestartGameDialog)
        {
            icon.SetActive(false);
            writtenText.SetActive(false);
            closeBtn.SetActive(false);
            title.SetActive(false);
            button2.SetActive(false);
            texts.SetActive(false);
            button4.SetActive(false);
            button1.SetActive(true);
            button3.SetActive(true);
            text.SetActive(false);

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");
            button1.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_yes_btn");
            button3.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_no_btn");

            writtenText.SetActive(true);
            writtenText.GetComponent<Text>().text = "Do you really want to restart from\n Level 1?\n All your game progress will be lost.";
            writtenText.GetComponent<Text>().fontSize = 18;            
            writtenText.transform.localPosition = new Vector2(0, 0);

            pos.x = 0;
            pos.y = -6;
            b1PosX = 27f;
            b2PosX = -134.0f;
            nextBtnPositionX = 134.0f;
        }
        else if (type == DialogType.UnlockScannerDialog)
        {
            title.SetActive(false);
            button1.SetActive(false);
            button3.SetActive(false);
            text.SetActive(false);
            texts.SetActive(false);
            button4.SetActive(false);
            button2.SetActive(true);
            writtenText.SetActive(true);
            icon.SetActive(true);
            closeBtn.SetActive(true);

            icon.transform.localPosition = new Vector2(112.6f, -61.0f);
            icon.transform.localScale = new Vector2(0.4f, 0.4f);
            icon.GetComponent<Image>().sprite = spriteHandler.getSprite("barcodeScanner");
            icon.GetComponent<Image>().SetNativeSize();

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");
            closeBtn.transform.localPosition = new Vector2(171.0f, 146.0f);
            button2.GetComponent<Image>().sprite = spriteHandler.getSprite("GoToStoreBtn");          
            writtenText.GetComponent<Text>().text = "To improve your efficiency\n unlock Scanner to earn \nmore coins";
            writtenText.GetComponent<Text>().fontSize = 20;
            writtenText.transform.localPosition = new Vector2(0, 0);

            pos.x = 0;
            pos.y = -6;
            b1PosX = -125.0f;
            b2PosX = -134.0f;
            nextBtnPositionX = 134.0f;
        }
        else if (type == DialogType.UnlockCCMachineDialog)
        {
            title.SetActive(false);
            button1.SetActive(false);
            button3.SetActive(false);
            text.SetActive(false);
            texts.SetActive(false);
            button4.SetActive(false);
            button2.SetActive(true);
            writtenText.SetActive(true);
            icon.SetActive(true);
            closeBtn.SetActive(true);

            icon.transform.localPosition = new Vector2(115.0f, -35.9f);
            icon.transform.localScale = new Vector2(0.4f, 0.4f);
            icon.GetComponent<Image>().sprite = spriteHandler.getSprite("pos");
            icon.GetComponent<Image>().SetNativeSize();

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");
            closeBtn.transform.localPosition = new Vector2(171.0f, 146.0f);
            button2.GetComponent<Image>().sprite = spriteHandler.getSprite("GoToStoreBtn");
            writtenText.GetComponent<Text>().text = "To improve your efficiency\n unlock Credit card \nmachine to earn \nmore coins";
            writtenText.GetComponent<Text>().fontSize = 20;
            writtenText.transform.localPosition = new Vector2(0, 0);

            pos.x = 0;
            pos.y = -6;
            b1PosX = -125.0f;
            b2PosX = -134.0f;
            nextBtnPositionX = 134.0f;
        }
        else if (type == DialogType.DailyObjectiveDialog)
        {
            icon.SetActive(false);
            writtenText.SetActive(false);
            title.SetActive(false);
            button2.SetActive(false);
            button4.SetActive(false);
            button1.SetActive(false);
            button3.SetActive(false);
            text.SetActive(false);
            closeBtn.SetActive(true);

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Small");
            bg.GetComponent<Image>().SetNativeSize();

            closeBtn.transform.localPosition = new Vector2(149.0f, 83.0f);
            transform.localScale = new Vector3(1.6f, 1.6f, 1.0f);
            writtenText.SetActive(true);
            writtenText.GetComponent<Text>().text = GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().getCurrentLevelObjective();
            writtenText.GetComponent<Text>().fontSize = 16;
            writtenText.transform.localPosition = new Vector2(0, 0);

            pos.x = 0;
            pos.y = -6;
            b1PosX = -125.0f;
            b2PosX = -134.0f;
            nextBtnPositionX = 134.0f;
        }

        bg.GetComponent<Image>().SetNativeSize();

        button1.transform.localPosition = new Vector2(b2PosX, b1PosX);
        b2PosX += nextBtnPositionX;
        button2.transform.localPosition = new Vector2(b2PosX, b1PosX);
        b2PosX += nextBtnPositionX;
        button3.transform.localPosition = new Vector2(b2PosX, b1PosX);
        b2PosX += nextBtnPositionX;
        button4.transform.localPosition = new Vector2(b2PosX, b1PosX);

        button1.GetComponent<Image>().SetNativeSize();
        button2.GetComponent<Image>().SetNativeSize();
        button3.GetComponent<Image>().SetNativeSize();
        button4.GetComponent<Image>().SetNativeSize();

        if(!isMoveTo)
        {
            transform.localPosition = new Vector2(pos.x, pos.y);
            iTween.PunchScale(this.gameObject, iTween.Hash("x", 0.3, "y", 0.3, "time", 0.7f, "oncompletetarget", this.transform.gameObject));
        }
        isMoveTo = false;
    }

    public void showDialog(DialogType t,string rackName)
    {
        type = t;
        Vector2 pos = new Vector2(0, 0);

        float b1PosX = 0, b2PosX = 0;

        if (type == DialogType.NewItemRequiredDialog)
        {          
            icon.SetActive(false);
            closeBtn.SetActive(false);
            title.SetActive(false);
            button1.SetActive(false);
            button3.SetActive(false);
            button4.SetActive(false);
            text.SetActive(false);
            texts.SetActive(false);
            writtenText.SetActive(true);
            button2.SetActive(true);
            bg.GetComponent<Image>().enabled = true;

            bg.GetComponent<Image>().sprite = spriteHandler.getSprite("DialogBox_Large");
            bg.GetComponent<Image>().SetNativeSize();
            button2.GetComponent<Image>().sprite = spriteHandler.getSprite("GoToStoreBtn");
             writtenText.GetComponent<Text>().text = "Hey! The Inventory truck \n just brought " + rackName + ".\nUnlock it!!";
            writtenText.GetComponent<Text>().fontSize = 22;

            pos.x = 0;
            pos.y = 0;
            b1PosX = 2.0f;
            b2PosX = -1.46f;
        }

        button1.transform.localPosition = new Vector2(b2PosX, b1PosX);
        b2PosX += 1.46f;
        button2.transform.localPosition = new Vector2(b2PosX, b1PosX);
        b2PosX += 1.46f;
        button3.transform.localPosition = new Vector2(b2PosX, b1PosX);
        b2PosX += 1.46f;
        button4.transform.localPosition = new Vector2(b2PosX, b1PosX);

        button1.GetComponent<Image>().SetNativeSize();
        button2.GetComponent<Image>().SetNativeSize();
        button3.GetComponent<Image>().SetNativeSize();
        button4.GetComponent<Image>().SetNativeSize();

        transform.localPosition = new Vector2(pos.x, pos.y);
    }

    public void closeBtnPressed()
    {
        transform.localPosition = new Vector2(-1600f, 0f);

        if (type == DialogType.PauseDialog)
        {
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().resumeGame();
        }

        if (type == DialogType.NewItemRequiredDialog)
        {
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().hideRackPurchaseDialog();
        }

        if (type == DialogType.AutoServeEarnedDialog)
        {
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().AutoServeEarned();
        }
    }

    public void button1Pressed()
    {
        if (type == DialogType.PauseDialog)
        {
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().mainMenuOnly();
        }

        if (type == DialogType.GameOverDialog)
        {
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().mainMenuOnly();
        }

        if (type == DialogType.LevelCompleteDialog)
        {
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().goToLevelSelection();
        }

        if (type == DialogType.RateUsDialog)
        {
            transform.localPosition = new Vector2(-1600f, 0f);
            PlayerPrefs.SetInt("RATING_RESPONSE", 1);
            if (fromScene == GameManager.SceneName.MainMenu)
            {
                GameObject.Find("MainMenu").GetComponent<MainMenuScript>().enableMenu(true);
            }
            else if (fromScene == GameManager.SceneName.Gameplay)
            {
                GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().enableGameplay(true);
            }
        }

        if (type == DialogType.ExitDialog)
        {
            transform.localPosition = new Vector2(-1600f, 0f);
            GameObject.Find("MainMenu").GetComponent<MainMenuScript>().exitYesButtonPressed();
        }

        if (type == DialogType.RestartGameDialog)
        {
            transform.localPosition = new Vector2(-1600f, 0f);
            GameObject.Find("MainMenu").GetComponent<MainMenuScript>().enableMenu(true);
            GameObject.Find("MainMenu").GetComponent<MainMenuScript>().resetAllPreferences();   
        }
    }

    public void button2Pressed()
    {
        if (type == DialogType.PauseDialog)
        {
            transform.localPosition = new Vector2(-1600f, 0f);
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().resumeGame();
        }
        else if (type == DialogType.GameOverDialog)
        {
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().rewardedVideo();
        }
        else if (type == DialogType.NewItemRequiredDialog)
        {
            button2.GetComponent<punchScaleEffect>();
            if (fromScene == GameManager.SceneName.Gameplay)
            {
                GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().goToStoreFromUpgrade();
            }
            else if (fromScene == GameManager.SceneName.CarScene)
            {
                GameObject.Find("CarSceneBG").GetComponent<CarScene>().goToStoreFromUpgrade();
            }
        }
        else if (type == DialogType.LevelCompleteDialog)
        {
            button2.GetComponent<punchScaleEffect>();         
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().replayOnly();
        }
        else if (type == DialogType.RateUsDialog)
        {
            transform.localPosition = new Vector2(-1600f, 0f);
            PlayerPrefs.SetInt("RATING_RESPONSE", 2);           
            if (fromScene == GameManager.SceneName.MainMenu)
            {
                GameObject.Find("MainMenu").GetComponent<MainMenuScript>().enableMenu(true);
            }
            else if (fromScene == GameManager.SceneName.Gameplay)
            {
                GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().enableGameplay(true);
            }
        }
        else if (type == DialogType.UnlockScannerDialog)
        {
            button2.GetComponent<punchScaleEffect>();
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().goToStoreFromPowerUp();
        }
        else if (type == DialogType.UnlockCCMachineDialog)
        {
            button2.GetComponent<punchScaleEffect>();
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().goToStoreFromPowerUp();
        }    
    }

    public void button3Pressed() 
    {
        if (type == DialogType.PauseDialog)
        {
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().replayOnly();
        }

        if (type == DialogType.GameOverDialog)
        {            
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().replayOnly();
        }

        if (type == DialogType.LevelCompleteDialog)
        {
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().NextLevel();
        }

        if (type == DialogType.RateUsDialog)
        {
            transform.localPosition = new Vector2(-1600f, 0f);
            PlayerPrefs.SetInt("RATING_RESPONSE", 3);
            if (fromScene == GameManager.SceneName.MainMenu)
            {
                GameObject.Find("MainMenu").GetComponent<MainMenuScript>().enableMenu(true);
            }
            else if(fromScene == GameManager.SceneName.Gameplay)
            {
                GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().enableGameplay(true);      
            }
        }

        if (type == DialogType.ExitDialog)
        {
            transform.localPosition = new Vector2(-1600f, 0f);
            GameObject.Find("MainMenu").GetComponent<MainMenuScript>().exitNoButtonPressed();
        }

        if (type == DialogType.RestartGameDialog)
        {
            transform.localPosition = new Vector2(-1600f, 0f);
            GameObject.Find("MainMenu").GetComponent<MainMenuScript>().enableMenu(true);
        }
    }

    public void button4Pressed()
    {
        if (type == DialogType.LevelCompleteDialog)
        {
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().goToStoreFromUpgrade();
        }
      
    }

    IEnumerator totalCoinsCounter(int previouslyEarned,int earnedNow)
    {
        GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().enableGamePlayBtns(false);
        yield return new WaitForSeconds(0.005f);

        if(!GameObject.Find("Point_Add_Single_Click").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("Point_Add_Single_Click").GetComponent<AudioSource>().Play();
        }

        if(localCoinCounter < earnedNow)
        {
            Debug.Log("Local coin counter" + localCoinCounter);
            localCoinCounter = localCoinCounter + 10;
            texts.transform.GetChild(2).gameObject.GetComponent<Text>().text = (previouslyEarned + Mathf.Min(localCoinCounter, earnedNow)).ToString("n1");
            StartCoroutine(totalCoinsCounter(previouslyEarned, earnedNow));
        }
        else
        {
            Debug.Log("In else************local coins" + localCoinCounter);
            localCoinCounter = 0;
            button1.SetActive(true);
            button1.AddComponent<ButtonEffect>();
            GameObject.Find("Click").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Click").GetComponent<AudioSource>().Play();
            button2.SetActive(true);
            button2.AddComponent<ButtonEffect>();
            yield return new WaitForSeconds(0.5f);

            if(!GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().isLastLevel())
            {
                button3.SetActive(true);
                GameObject.Find("Click").GetComponent<AudioSource>().Play();
                button3.GetComponent<Image>().sprite = spriteHandler.getSprite("gp_forwaord _btn");
                button3.AddComponent<ButtonEffect>();
            }                  
        }
    }



}
