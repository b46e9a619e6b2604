/*
 * Runs the in-game store scene, where coins are spent on rack upgrades and power-ups and coin
 * packs are bought through PurchaseController. Start first builds one flat list of StoreItemBO
 * entries, then splits it by type into the upgrade, power-up and special arrays that the UI step
 * turns into rows. The locked flags and counts in PlayerPrefs are the only purchase state: each
 * row's look and clickability come from its preference key, and onItemClick reads and writes the
 * same keys when a price button is pressed. Update copies the coin, Relax and AutoServe counts
 * from PlayerPrefs to labels every frame, so they change right after a purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreScene : MonoBehaviour
{
    //The variable to hold all the objects to be placed as rows in the store scene
    StoreItemBO[] inAppItems;
    /// <summary>
    /// Per-tab arrays filled by initializeStoreLogic from inAppItems in list order; initialUIRows
    /// builds one row per element, so their order is the on-screen order of the rows.
    /// </summary>
    StoreItemBO[] upgradeItems;
    StoreItemBO[] powerUpItems;
    StoreItemBO[] specialItems;
    /// <summary>
    /// Panels for the three tabs, set in the Inspector. initializeStoreUI calls one of the tab
    /// selectors during Start, and each selector dereferences all three fields, so none may be left
    /// unassigned.
    /// </summary>
    public GameObject upGradesTab,powerUpsTab,specialsTab;

	//constant numbers to indicate the total number of iaps,upgrades powerups and specials respectively
	private const int TOTAL_INAPPS = 14;
	/// <summary>
	/// Each count must equal the number of entries of that type in initializeStoreLogic: a larger
	/// count leaves null slots that initialUIRows dereferences, and a smaller one overflows the
	/// split loop. The current list gives 6 upgrades, 4 power-ups and 4 specials, which adds up to
	/// TOTAL_INAPPS.
	/// </summary>
	private const int TOTAL_UPGRADES = 6;
	private const int TOTAL_POWERUPS = 4;
	private const int TOTAL_SPECIALS = 4;
    private const string STORE_COLLECTION_NAME = "collectionRef";
	//The image handler object for this scene
	private SpriteHandler spriteHandler;
	private GameObject IndexNum;
    private GameObject PowerUpObject;

	private float firstItemYPosition;
	// Use this for initialization

	void Start ()
	{
        //Reset the time scale in case of pause.
        Time.timeScale = 1;
        
        firstItemYPosition = -0.14f;
        // The store sprites are loaded from the "NewStore" texture path; initialUIRows sets the
        // same path again before building each tab's rows.
        spriteHandler=new SpriteHandler();
        spriteHandler.setTexturePath("NewStore");

        //Initialize the logical part of the store scene
        initializeStoreLogic();

        //Initialize the UI part of the store scene
        initializeStoreUI();

        // A true REMOVEADS_LOCKED flag means ad removal is still locked, so the interstitial is
        // shown only in that case.
        if (PlayerPrefsX.GetBool("REMOVEADS_LOCKED"))
        {
            //Display the interstitials only while remove ads has not been purchased.
            ConsoliAds.Instance.ShowInterstitial(2);
        }
	}

	//To manage the data of the objects to be used in the store scene
	void initializeStoreLogic(){
        //Initialize all store items
        inAppItems = new StoreItemBO[TOTAL_INAPPS];
        //Loop to initialize all the store items created above
        for(int i=0;i<inAppItems.Length;i++){
            // Every slot gets an object before the setup calls below, which index into the array
            // without any null check.
            inAppItems[i]=new StoreItemBO();
        }

        // itemIndex is advanced once per entry, so moving or inserting an entry shifts every later
        // index. The trailing numbered comments show the resulting 1-based slot.
        int itemIndex=0;
        //Upgrade
        inAppItems[itemIndex].setItemImageName("MaleFormal_rack_img");//1
        // The price image name also becomes the row's tag and, when the button is clicked, the
        // switch key in onItemClick, so it must match one of the case labels there exactly.
        inAppItems[itemIndex].setpurchasePriceImageName("MaleFormal_rack_price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.Upgrade);
        // For upgrades and the two one-time power-ups the preference key holds a locked flag: true
        // keeps the item for sale, and onItemClick sets it to false once bought.
        inAppItems[itemIndex].setPreferenceKey("PREF_MALEFORMAL_RACK_LOCKED");
        // Every entry has an item price of 0; the coin cost actually charged for each item is
        // written as a number in its case in onItemClick.
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(false);
        itemIndex++;
        inAppItems[itemIndex].setItemImageName("FemaleFormal_rack_img");//2
        inAppItems[itemIndex].setpurchasePriceImageName("FemaleFormal_rack_price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.Upgrade);
        inAppItems[itemIndex].setPreferenceKey("PREF_FEMALEFORMAL_RACK_LOCKED");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(false);
        
        itemIndex++;
        inAppItems[itemIndex].setItemImageName("FemaleShoes_rack_img");//3
        inAppItems[itemIndex].setpurchasePriceImageName("FemaleShoes_rack_price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.Upgrade);
        inAppItems[itemIndex].setPreferenceKey("PREF_FEMALESHOES_RACK_LOCKED");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(false);
        
        itemIndex++;
        inAppItems[itemIndex].setItemImageName("MaleShoes_rack_img");//4
        inAppItems[itemIndex].setpurchasePriceImageName("MaleShoes_rack_price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.Upgrade);
        inAppItems[itemIndex].setPreferenceKey("PREF_MALESHOES_RACK_LOCKED");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(false);

        itemIndex++;
        inAppItems[itemIndex].setItemImageName("FemaleWedding_rack_img");//5
        inAppItems[itemIndex].setpurchasePriceImageName("FemaleWedding_rack_price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.Upgrade);
        inAppItems[itemIndex].setPreferenceKey("PREF_FEMALEWEDDING_RACK_LOCKED");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(false);

        itemIndex++;
        inAppItems[itemIndex].setItemImageName("MaleWedding_rack_img");//6
        inAppItems[itemIndex].setpurchasePriceImageName("MaleWedding_rack_price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.Upgrade);
        inAppItems[itemIndex].setPreferenceKey("PREF_MALEWEDDING_RACK_LOCKED");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(false);

        itemIndex++;
        //PowerUp
        inAppItems[itemIndex].setitemName("Barcode_Scanner_text");
        // Power-up entries also set an item name, which upgrade entries leave unset.
        inAppItems[itemIndex].setItemImageName("Barcode_scanner_img");//7
        inAppItems[itemIndex].setpurchasePriceImageName("BarCode_Price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.PowerUp);
        inAppItems[itemIndex].setPreferenceKey("SCANNER_LOCKED");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(false);
        itemIndex++;

        inAppItems[itemIndex].setitemName("CC_Machine_text");
        inAppItems[itemIndex].setItemImageName("Credit_Card_Machine_img");//8
        inAppItems[itemIndex].setpurchasePriceImageName("CreditCard_Price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.PowerUp);
        inAppItems[itemIndex].setPreferenceKey("CCMACHINE_LOCKED");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(false);
        
        itemIndex++;
        inAppItems[itemIndex].setitemName("AutoServe_text");
        inAppItems[itemIndex].setItemImageName("Auto_serve_img");//9
        inAppItems[itemIndex].setpurchasePriceImageName("AutoServe_Price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.PowerUp);
        // For consumable power-ups the key holds an integer count, not a lock flag. onItemClick
        // adds one per purchase and Update shows the current value under the "AutoServe" and
        // "Relax" labels.
        inAppItems[itemIndex].setPreferenceKey("AUTOSERV_QTY");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(true);

        itemIndex++;
        inAppItems[itemIndex].setitemName("Relax_text");
        inAppItems[itemIndex].setItemImageName("Relax_img");//10
        inAppItems[itemIndex].setpurchasePriceImageName("Relax_Price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.PowerUp);
        inAppItems[itemIndex].setPreferenceKey("RELAX_QTY"); 
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(true);

        itemIndex++;
        //Special
        inAppItems[itemIndex].setitemName("SupaCoins1000");
        inAppItems[itemIndex].setItemImageName("FashBits_1000_img");//11
        inAppItems[itemIndex].setpurchasePriceImageName("FashBits_1000_price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.Special);
        // All four coin packs share COINS_EARNED as their key and are consumable, so each row
        // stays clickable however many times it is bought.
        inAppItems[itemIndex].setPreferenceKey("COINS_EARNED");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(true);

        itemIndex++;
        inAppItems[itemIndex].setitemName("SupaCoins10000");
        inAppItems[itemIndex].setItemImageName("FashBits_10000_img");//12
        inAppItems[itemIndex].setpurchasePriceImageName("FashBits_10000_price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.Special);
        inAppItems[itemIndex].setPreferenceKey("COINS_EARNED");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(true);

        itemIndex++;
        inAppItems[itemIndex].setitemName("SupaCoins25000");
        inAppItems[itemIndex].setItemImageName("FashBits_25000_img");//13
        inAppItems[itemIndex].setpurchasePriceImageName("FashBits_25000_price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.Special);
        inAppItems[itemIndex].setPreferenceKey("COINS_EARNED");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(true);

        itemIndex++;
        inAppItems[itemIndex].setitemName("SupaCoins50000");
        inAppItems[itemIndex].setItemImageName("FashBits_50000_img");//14
        inAppItems[itemIndex].setpurchasePriceImageName("FashBits_50000_price");
        inAppItems[itemIndex].setItemType(StoreItemBO.ItemType.Special);
        inAppItems[itemIndex].setPreferenceKey("COINS_EARNED");
        inAppItems[itemIndex].setItemPrice(0);
        inAppItems[itemIndex].setConsumable(true);	
        itemIndex++;

        // Separate write positions for each typed array; each grows only when an item of that type
        // is found, so items keep their relative order from inAppItems.
        int powerUpCount=0;
        int upgradeCount=0;
        int specialItemsCount=0;

        powerUpItems = new StoreItemBO[TOTAL_POWERUPS];
        specialItems = new StoreItemBO[TOTAL_SPECIALS];
        upgradeItems = new StoreItemBO[TOTAL_UPGRADES];
        //Split the store items by their type
        for (int i = 0; i < inAppItems.Length; i++)
        {
            // Items are routed by type alone. An item whose type matches none of the three
            // branches is not put into any tab.
            if (inAppItems[i].getItemType() == StoreItemBO.ItemType.PowerUp)
            {
                print("iteration value" + i);
                powerUpItems[powerUpCount] = inAppItems[i];
                powerUpCount++;
            }
            else if (inAppItems[i].getItemType() == StoreItemBO.ItemType.Upgrade)
            {
                upgradeItems[upgradeCount] = inAppItems[i];
                upgradeCount++;
            }
            else if (inAppItems[i].getItemType() == StoreItemBO.ItemType.Special)
            {
                print("iteration value of special" + i);
                specialItems[specialItemsCount] = inAppItems[i];
                specialItemsCount++;
            }
        }

    }

    void Update()
    {
      // GameObject.Find returns only active objects, so these labels must stay active and keep
      // these exact names, and each needs a Text component on its first child. A missing key reads
      // as 0 from PlayerPrefs.GetInt.
      GameObject.Find("Coins").transform.GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("COINS_EARNED").ToString();
        GameObject.Find("Relax").transform.GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("RELAX_QTY").ToString();
      GameObject.Find("AutoServe").transform.GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("AUTOSERV_QTY").ToString();

    }
    /// <summary>
    /// Requires initializeStoreLogic to have filled the typed arrays first. Rows for all three tabs
    /// are built whatever tab is chosen; only the panel's active state differs.
    /// </summary>
    void initializeStoreUI(){
        //Initialize the powerups rows rows
        initialUIRows(powerUpItems, StoreItemBO.ItemType.PowerUp);
        //Initialize the special rows
        initialUIRows(specialItems, StoreItemBO.ItemType.Special);
        //Initialize the upgrade rows
        initialUIRows(upgradeItems, StoreItemBO.ItemType.Upgrade);

        
        // The tab that opens matches the scene the player came from: Special and PowerUp open
        // their own tabs, and any other source, including MainMenu, falls through to the upgrades
        // tab.
        if (GameManager.Instance.comingFromScene == GameManager.SceneName.Special)
        {
            specialsTabSelected();
        }
        else if (GameManager.Instance.comingFromScene == GameManager.SceneName.PowerUp)
        {
            powerupTabSelected();
        }
        else
        {
            upgradeTabSelected();
        }
        // The back button image is shown only when coming from the main menu; otherwise it keeps
        // whatever state the scene gave it.
        if(GameManager.Instance.comingFromScene==GameManager.SceneName.MainMenu){
            GameObject.Find("backBtn").GetComponent<Image>().enabled=true;
        }
    }

	/// <summary>
	/// Builds one prefab row per item and puts it on the panel for the given type, with star image,
	/// item image, price button and, where the item can still be bought, a click handler.
	/// </summary>
	void initialUIRows(StoreItemBO[] items, StoreItemBO.ItemType type){
        int count = 20;
        // Rows are stacked downward one world unit apart: with a start of -0.23, the first three
        // rows go to y = -0.23, -1.23 and -2.23. Each call starts again from -0.23 because every
        // tab has its own panel.
        float playerPosY = -0.23f;
        spriteHandler.setTexturePath("NewStore");
        for (int i = 0; i < items.Length; i++)
        {
            print("initial Ui Rows");
            //Instantiate and get the row object from the prefab
            var row = Instantiate(Resources.Load("Store-Row")) as GameObject;
            // The prefab loaded from Resources must have children named "Star", "item-Background"
            // and "PriceBtn"; Transform.Find returns null for a missing name and the lines that
            // follow would then throw.
            var starText = row.transform.Find("Star").gameObject;
            // Star sprites are picked by 1-based row position, not by item, so the six upgrade
            // rows use Star_1 to Star_6 and the other tabs use Star_1 to Star_4.
            starText.GetComponent<Image>().sprite = spriteHandler.getSprite("Star_" + (i + 1));
            var storeItem = row.transform.Find("item-Background").gameObject;
            Debug.Log("Item image" + items[i].getItemImageName());
            storeItem.GetComponent<Image>().sprite = spriteHandler.getSprite(items[i].getItemImageName());
            // Resizes the image to the sprite's pixel size, because item images may differ in size
            // from the prefab's placeholder.
            storeItem.GetComponent<Image>().SetNativeSize();
            var storeItemPrice = row.transform.Find("PriceBtn").gameObject;
            storeItemPrice.GetComponent<Image>().sprite = spriteHandler.getSprite(items[i].getpurchasePriceImageName());

            //Add a Click Event to the prefab button
            if (items[i].isConsumable() || !items[i].isConsumable() && PlayerPrefsX.GetBool(items[i].getPreferenceKey()))
            {
                // Unity only lets a GameObject take a tag that is defined in the Tag Manager, so
                // each price image name of a clickable row must exist there as a tag.
                row.tag = items[i].getpurchasePriceImageName();

                print("********Current btn *******" + PlayerPrefsX.GetBool(items[i].getPreferenceKey()));
                // row and storeItemPrice are declared inside the loop body, so each lambda keeps
                // its own row, and row.tag is read at click time.
                storeItemPrice.GetComponent<Button>().onClick.AddListener(() =>
                { BUttontestMethod(row.tag, storeItemPrice); });
            }
            else
            {
                // The greyed button gets no listener, so pressing it does nothing.
                storeItemPrice.GetComponent<Image>().color = new Color(77f / 255f, 77f / 255f, 77f / 255f, 255f);
            }
            //Set Positiion of the prefab based on its type so as to place the objects in their respective scroll bar.
            if (type == StoreItemBO.ItemType.PowerUp)
            {
                // Setting parent keeps the world transform, and the position below is also given
                // in world space, so each row ends up at x = 0 and the running y value whatever
                // the panel's own offset.
                row.transform.parent = GameObject.Find("Powerups_Panel").transform;
                row.transform.position = new Vector3(0, playerPosY, 0);
                row.transform.localScale = new Vector2(0.9f, 0.9f);
                playerPosY--;

            }
            else if (type == StoreItemBO.ItemType.Upgrade)
            {

                row.transform.parent = GameObject.Find("Upgrade_Panel").transform;
                row.transform.localScale = new Vector2(0.9f, 0.9f);
                row.transform.position = new Vector3(0, playerPosY, 0);

                // currentLevelUpdates may be null, in which case no upgrade row gets the effect.
                if (GameManager.Instance.currentLevelUpdates != null)
                {
                    foreach (var pref in GameManager.Instance.currentLevelUpdates)
                    {
                        // A ButtonEffect is added only to upgrades that are both listed for the
                        // current level and still locked. Each matching entry in the list adds one
                        // component, so a key listed twice adds two.
                        if (pref == items[i].getPreferenceKey() && PlayerPrefsX.GetBool(items[i].getPreferenceKey()))
                        {
                            storeItem.AddComponent<ButtonEffect>();
                        }
                    }
                }

                playerPosY--;
            }
            else if (type == StoreItemBO.ItemType.Special)
            {
                row.transform.parent = GameObject.Find("Specials_Panel").transform;
                row.transform.position = new Vector3(0, playerPosY, 0);
                row.transform.localScale = new Vector2(0.9f, 0.9f);
                playerPosY--;
            }

        }

    }

    /// <summary>
    /// Click target for every price button registered in initialUIRows; it logs the tag and the
    /// button's name and passes both on to onItemClick.
    /// </summary>
    public void BUttontestMethod(string tagOfItem, GameObject gm)
    {
        Debug.Log("the tag is " + tagOfItem + " the name is" + gm.name);

        onItemClick(tagOfItem, gm);
    }

    //To handle the click event of the prefab objects
    public void onItemClick(string itemTag, GameObject item)
    {
        // The switch sets the name of the analytics event; the coin and lock checks in each case
        // decide whether anything is bought.
        bool isInApp=false;
        string eventName = string.Empty;

        Debug.Log("Item clicked");
        // The case label is the price image name stored as the row's tag. A tag with no case
        // leaves eventName as string.Empty, and that value still reaches the print and the log
        // call at the end.
        switch (itemTag)
        {
            case "BarCode_Price":
                eventName = "Scanner purchase btn pressed";

            // One-time items first check that they are still locked; if the flag is already false
            // the press changes nothing, though the event is still logged below.
            if (PlayerPrefsX.GetBool("SCANNER_LOCKED") == true)
                {     
                      // Coins may equal the cost exactly. For example 3200 coins pass this check,
                      // drop to 200 below, and SCANNER_LOCKED becomes false.
                      if (PlayerPrefs.GetInt("COINS_EARNED") >= 3000)
                    {
                        PlayerPrefsX.SetBool("SCANNER_LOCKED",false);

                        // The flag is cleared before the coins are taken, but both writes happen
                        // in the same call with no step between them that can fail.
                        PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 3000);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "CreditCard_Price":
                eventName = "CCMachine purchase btn pressed";

            if (PlayerPrefsX.GetBool("CCMACHINE_LOCKED") == true)
                {
                if (PlayerPrefs.GetInt("COINS_EARNED") >= 5000)
                {
                    PlayerPrefsX.SetBool("CCMACHINE_LOCKED",false);

                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 5000);

                    showPurchaseSuccessDialog();
                    isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "AutoServe_Price":
                    eventName = "Autoserve purchase btn pressed";

                    // Consumables have no lock check and can be bought any number of times. With
                    // 1200 coins, one purchase leaves 200 coins and adds 1 to AUTOSERV_QTY, and a
                    // second press then fails the check and shows the not-enough-coins dialog.
                    if (PlayerPrefs.GetInt("COINS_EARNED") >= 1000)
                    {
                    PlayerPrefs.SetInt("AUTOSERV_QTY", PlayerPrefs.GetInt("AUTOSERV_QTY") + 1);

                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 1000);
                        showPurchaseSuccessDialog();
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                break;
            case "Relax_Price":
                    eventName = "Relax purchase btn pressed";
                    // Relax costs 500 coins per unit and raises RELAX_QTY by one, the same way
                    // AutoServe does.
                    if (PlayerPrefs.GetInt("COINS_EARNED") >= 500)
                    {
                    PlayerPrefs.SetInt("RELAX_QTY", PlayerPrefs.GetInt("RELAX_QTY") + 1);

                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 500);
                        showPurchaseSuccessDialog();
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                break;
            case "MaleFormal_rack_price":
            eventName = "Male Formal rack purchase btn pressed";
            // Rack upgrades follow the scanner pattern, but also write a CURRENT_UPDATE key for
            // that rack; the formal, shoes and wedding racks write level 1.
            if (PlayerPrefsX.GetBool("PREF_MALEFORMAL_RACK_LOCKED") == true)
                {
                 if (PlayerPrefs.GetInt("COINS_EARNED") >= 2500)
                {
                    PlayerPrefsX.SetBool("PREF_MALEFORMAL_RACK_LOCKED",false);

                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 2500);
                        PlayerPrefs.SetInt("MALEFORMALRACK_CURRENT_UPDATE", 1);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "FemaleFormal_rack_price":
            eventName = "Female Formal rack purchase btn pressed";
            if (PlayerPrefsX.GetBool("PREF_FEMALEFORMAL_RACK_LOCKED") == true)
                {
                  if (PlayerPrefs.GetInt("COINS_EARNED") >= 3000)
                {
                    PlayerPrefsX.SetBool("PREF_FEMALEFORMAL_RACK_LOCKED",false);
                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 3000);
                        PlayerPrefs.SetInt("FEMALEFORMALRACK_CURRENT_UPDATE", 1);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "FemaleShoes_rack_price":
            eventName = "Female Shoes rack purchase btn pressed";
            if (PlayerPrefsX.GetBool("PREF_FEMALESHOES_RACK_LOCKED") == true)
                {
                  if (PlayerPrefs.GetInt("COINS_EARNED") >= 2500)
                {
                    PlayerPrefsX.SetBool("PREF_FEMALESHOES_RACK_LOCKED",false);
                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 2500);
                        PlayerPrefs.SetInt("FEMALESHOESRACK_CURRENT_UPDATE", 1);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "FemaleStyle_rack_price":
            eventName = "Female Style rack purchase btn pressed";
            if (PlayerPrefsX.GetBool("PREF_FEMALESTYLE_RACK_LOCKED") == true)
                {
                  if (PlayerPrefs.GetInt("COINS_EARNED") >= 4000)
                {
                    PlayerPrefsX.SetBool("PREF_FEMALESTYLE_RACK_LOCKED",false);
                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 4000);
                        // This case and the Work and Walk cases below write level 2 into a rack's
                        // CURRENT_UPDATE key: Style writes the casual-rack keys, Work the
                        // formal-rack keys and Walk the shoes-rack keys. The formal and shoes keys
                        // are also written with 1 by the matching cases above.
                        PlayerPrefs.SetInt("FEMALECASUALRACK_CURRENT_UPDATE", 2);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "MaleShoes_rack_price":
            eventName = "Male Shoes rack purchase btn pressed";
            if (PlayerPrefsX.GetBool("PREF_MALESHOES_RACK_LOCKED") == true)
                {
                  if (PlayerPrefs.GetInt("COINS_EARNED") >= 2500)
                {
                    PlayerPrefsX.SetBool("PREF_MALESHOES_RACK_LOCKED",false);
                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 2500);
                        PlayerPrefs.SetInt("MALESHOESRACK_CURRENT_UPDATE", 1);

                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "MaleStyle_rack_price":
            eventName = "Male Style rack purchase btn pressed";
            if (PlayerPrefsX.GetBool("PREF_MALESTYLE_RACK_LOCKED") == true)
                {
                  if (PlayerPrefs.GetInt("COINS_EARNED") >= 3500)
                {
                    PlayerPrefsX.SetBool("PREF_MALESTYLE_RACK_LOCKED",false);
                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 3500);
                        PlayerPrefs.SetInt("MALECASUALRACK_CURRENT_UPDATE", 2);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "FemaleWork_rack_price":
            eventName = "Female Work rack purchase btn pressed";
            if (PlayerPrefsX.GetBool("PREF_FEMALEWORK_RACK_LOCKED") == true)
                {
                  if (PlayerPrefs.GetInt("COINS_EARNED") >= 5000)
                {
                    PlayerPrefsX.SetBool("PREF_FEMALEWORK_RACK_LOCKED",false);
                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 5000);
                        // FemaleWork writes 2 into FEMALEFORMALRACK_CURRENT_UPDATE, which replaces
                        // the 1 written when the Female Formal rack was bought.
                        PlayerPrefs.SetInt("FEMALEFORMALRACK_CURRENT_UPDATE", 2);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "MaleWork_rack_price":
            eventName = "Male Work rack purchase btn pressed";
            if (PlayerPrefsX.GetBool("PREF_MALEWORK_RACK_LOCKED") == true)
                {
                  if (PlayerPrefs.GetInt("COINS_EARNED") >= 5000)
                {
                    PlayerPrefsX.SetBool("PREF_MALEWORK_RACK_LOCKED",false);
                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 5000);
                        PlayerPrefs.SetInt("MALEFORMALRACK_CURRENT_UPDATE", 2);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "FemaleWalk_rack_price":
            eventName = "Female Walk rack purchase btn pressed";
            if (PlayerPrefsX.GetBool("PREF_FEMALEWALK_RACK_LOCKED") == true)
                {
                  if (PlayerPrefs.GetInt("COINS_EARNED") >= 4500)
                {
                    PlayerPrefsX.SetBool("PREF_FEMALEWALK_RACK_LOCKED",false);
                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 4500);
                        PlayerPrefs.SetInt("FEMALESHOESRACK_CURRENT_UPDATE", 2);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "MaleWalk_rack_price":
            eventName = "Male Walk rack purchase btn pressed";
            if (PlayerPrefsX.GetBool("PREF_MALEWALK_RACK_LOCKED") == true)
                {
                  if (PlayerPrefs.GetInt("COINS_EARNED") >= 4000)
                {
                    PlayerPrefsX.SetBool("PREF_MALEWALK_RACK_LOCKED",false);
                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 4000);
                        PlayerPrefs.SetInt("MALESHOESRACK_CURRENT_UPDATE", 2);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "FemaleWedding_rack_price":
            eventName = "Female Wedding rack purchase btn pressed";
            if (PlayerPrefsX.GetBool("PREF_FEMALEWEDDING_RACK_LOCKED") == true)
                {
                  // The wedding racks cost the most here: 10000 coins for the female rack and 7500
                  // for the male rack.
                  if (PlayerPrefs.GetInt("COINS_EARNED") >= 10000)
                {
                    PlayerPrefsX.SetBool("PREF_FEMALEWEDDING_RACK_LOCKED",false);
                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 10000);
                        PlayerPrefs.SetInt("FEMALEWEDDINGRACK_CURRENT_UPDATE", 1);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "MaleWedding_rack_price":
            eventName = "Male Wedding rack purchase btn pressed";
            if (PlayerPrefsX.GetBool("PREF_MALEWEDDING_RACK_LOCKED") == true)
                {
                  if (PlayerPrefs.GetInt("COINS_EARNED") >= 7500)
                {
                    PlayerPrefsX.SetBool("PREF_MALEWEDDING_RACK_LOCKED",false);
                    PlayerPrefs.SetInt("COINS_EARNED", PlayerPrefs.GetInt("COINS_EARNED") - 7500);
                        PlayerPrefs.SetInt("MALEWEDDINGRACK_CURRENT_UPDATE", 1);
                        showPurchaseSuccessDialog();
                        isInApp = true;
                    }
                    else
                    {
                        showNotEnoughCoinsDialog();
                    }
                }
                break;
            case "FashBits_1000_price":
                eventName = "Fashbits 1000 purchase btn pressed";
                // Coin packs are passed to PurchaseController by a 1-based index in pack-size
                // order, from 1 for the 1000 pack to 4 for the 50000 pack. This method neither
                // checks nor changes COINS_EARNED for them.
                PurchaseController.Instance.BuyProduct(1);
                break;
            case "FashBits_10000_price":
                eventName = "Fashbits 10000 purchase btn pressed";
                PurchaseController.Instance.BuyProduct(2);
                break;
            case "FashBits_25000_price":
                eventName = "Fashbits 25000 purchase btn pressed";
                PurchaseController.Instance.BuyProduct(3);
                break;
            case "FashBits_50000_price":
                eventName = "Fashbits 50000 purchase btn pressed";
                PurchaseController.Instance.BuyProduct(4);
                break;
        }
        print(eventName);
        // Every press is logged under its event name, whether or not anything was bought.
        ConsoliAds.Instance.LogScreen(eventName);

    }
    //To process the event when upgrade tab is seleceted
    public void
        upgradeTabSelected(){
        // The three tab selectors each leave exactly one panel active; they are public so buttons
        // can call them, and initializeStoreUI also calls one at start.
        Debug.Log("Inside upgrade");
        upGradesTab.SetActive(true);
        powerUpsTab.SetActive(false);
        specialsTab.SetActive(false);
    }

    //To process the event when the powerup tab is selected
    public void powerupTabSelected(){
        upGradesTab.SetActive(false);
        powerUpsTab.SetActive(true);
        specialsTab.SetActive(false);
    }

    //To process the event when the special tab is selected
    public void specialsTabSelected(){
        upGradesTab.SetActive(false);
        powerUpsTab.SetActive(false);
        specialsTab.SetActive(true);
    }
	
	//To process the event when the back button is pressed
	public void backButton(){
        // Only three outcomes exist: MainMenu loads build index 0, the three gameplay item scenes
        // go to Gameplay, and any other source does nothing.
        if (GameManager.Instance.comingFromScene == GameManager.SceneName.MainMenu)
        {
			// Build index 0 is the scene homeBtnPressed also loads.
			Application.LoadLevel(0);
        }
        else if (GameManager.Instance.comingFromScene == GameManager.SceneName.Upgrade || GameManager.Instance.comingFromScene == GameManager.SceneName.PowerUp || GameManager.Instance.comingFromScene == GameManager.SceneName.Special)
        {
			// Returning from an Upgrade, PowerUp or Special entry marks the store as the previous
			// scene before loading the gameplay. From any other source scene the back button does
			// nothing.
			GameManager.Instance.comingFromScene=GameManager.SceneName.Store;
			Application.LoadLevel((int)Scene.ScenesName.Gameplay);
		}

	}

    //To process the event when the next button is pressed
	public void nextButton(){
        // Same destination as levelSelectionBtnPressed, cast from the shared Scene.ScenesName enum
        // to a build index.
        Application.LoadLevel((int)Scene.ScenesName.LevelSelection);
	}

  

   public void homeBtnPressed()
    {
        // Loads build index 0, the same scene the back button loads when the player came from the
        // main menu.
        Application.LoadLevel(0);
    }

    public void rateUsBtnPressed()
    {

    }

    public void moreFunBtnPressed()
    {

    }

    public void levelSelectionBtnPressed()
    {
        Application.LoadLevel((int)Scene.ScenesName.LevelSelection);
    }

    public void removeAdsBtnPressed()
    {

    }

    void showNotEnoughCoinsDialog()
    {
        print("Inside not enough coins");
        // Both dialog helpers find their sound and dialog objects by exact name, and
        // GameObject.Find skips inactive objects, so these objects must be active in the scene or
        // the call throws.
        GameObject.Find("gameplay_item_popin-out2").GetComponent<AudioSource>().Play();
        GameObject.Find("GameDialog").GetComponent<DialogScript>().showDialog(DialogScript.DialogType.InsufficientCoinsDialog);
    }

    void showPurchaseSuccessDialog()
    {
        // The success sound object's name contains " (1)", so it must keep exactly that name for
        // Find to match it.
        GameObject.Find("gameplay_purchase_bonus (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("GameDialog").GetComponent<DialogScript>().showDialog(DialogScript.DialogType.PurchaseSuccessDialog);
    }
}
