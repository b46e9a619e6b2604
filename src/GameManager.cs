using UnityEngine;

/// <summary>
/// Plain C# singleton created on first access; it is not a Unity object, so its fields persist
/// across scene loads for the life of the process.
/// </summary>
public class GameManager {
    //singleton design here
    static GameManager instance;
    public static GameManager Instance
    {
        get {
            if(instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

    private GameManager()
    {
    }

    //Vaiables
    public int coinsEarned = 0;             // there are coins in the game
    public int autoServe;                   // to show if auto serve option is taken
    /// <summary>
    /// The shown code does not enforce the limit of two per level described here.
    /// </summary>
    public int relaxAvailable = 0;      // to show how many times the player had taken relax in the game. Can be used only two times per level
    public int lives;                       //Player number of lives in the levels
    public int lastCustomerImage;           // to show which customer image was shown last to the player
    public string CurrentLevelRack;         // Current level rack(Row) is present in memory for the levels
    public bool isRackOnCarShown = false;      // To show the if the row is put on car to show in the screen
    public int selectedLevel;               // Name of the selected level, saved in memory

    /// <summary>
    /// The numeric values of these scenes follow declaration order, 0 to 6, so inserting a member
    /// shifts every later value.
    /// </summary>
    public enum SceneName{
        MainMenu,
        Upgrade,
        PowerUp,
        Special,
        Gameplay,
        Store,
        CarScene
    };

    /// <summary>
    /// Sorting orders are spaced with gaps so new layers can fit between them; a higher value draws
    /// on top, so Dialogs at 18 covers UI at 16.
    /// </summary>
    public enum SortingOrder
    {
        WindowOutside = 0,          // order of sorting layer for Window outside the shop in level
        Background = 3,             // order of sorting layer for Background in level
        Racks = 4,                  // order of sorting layer for the Racks in the level
        RackItem = 7,               // order of sorting layer for the items on racks in the level
        Customer = 9,               // order of sorting layer for the the Customer(image,parsley) in the level
        Counter = 10,               // order of sorting layer for the the counter in the level
        CounterItems = 11,          // order of sorting layer for the the items on the counter in the level
        Machines = 13,              // order of sorting layer for the all the machines in the level
        UI = 16,                    // order of sorting layer for the UI items in the level
        Dialogs = 18                // order of sorting layer for the Dialogs of powerup in the level
    }

    public string[] currentLevelUpdates;
    public float totalBill = 0;             // Total bill of the customers is present in memory to calculated the coints earned in the gameplay
    public float paymentByCustomer = 0; 
    public bool isCustomerPmtReceived = false;
    public bool isItemValueEntered = false;
    public float balance = 0;               // Balance amount to return is calculated in memory
    public bool isReturningBalance = false;
    public int returnedNotes = 0;           // Notes to be return is calculated in memory
    public int totalNotes = 0;              // Count of total notes returned to cutomer
    public float xPosOfBalancePmt = -33f;
    public int PATIENCE_TIME = 60;          // Patience time for all the customers in the game
    public SceneName comingFromScene;
    /// <summary>
    /// Defaults to true even before any powerup is taken.
    /// </summary>
    public bool isHandAssistanceActivated = true;  // To check whether to enable hints in the levels. Is true if "AUTO_SERVE" powerup is taken in the game    
    public string lastPowerupDialog = "OBJECT_SCANNER";
    public string lastPowerUpDialogFor = "Scanner";
    public bool isrewardedvideobuttonpress=false;
    public bool isrewardedVideoAvailable=false;
    /// <summary>
    /// Set and cleared by PurchaseController when the app pauses and resumes.
    /// </summary>
    public bool isGamePause=false;
}
