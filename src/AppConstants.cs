/*
 * Holds the string keys under which game state is saved in PlayerPrefs, names of scene objects,
 * dialogs and rack textures, and a few integer codes, all as compile-time constants. LockInApps
 * and Utiles read and write saved state through the PREF_ and CURRENT_UPDATE keys, going through
 * PlayerPrefsX for flags stored as 1 or 0. PlayerPrefs looks data up by the exact key string, so
 * changing a key's value makes anything saved under the old value unreachable.
 */
using UnityEngine;

/// <summary>
/// Every member is const, so each is read through the type name and no instance or scene component
/// is needed to use them.
/// </summary>
public class AppConstants : MonoBehaviour
{

    //PlayerPrefs Key For First time opening App
    public const string IS_NOT_FIRST_TIME = "isNotFirstTime";
    //PlayerPrefs Key For Lock BTN
    public const string LOCK_BTN = "LockBtn";

    /// <summary>
    /// The IMG_ and OBJ_ constants come in pairs whose values differ only in the Img or Obj suffix,
    /// so swapping one for the other still compiles but names a different thing.
    /// </summary>
    public const string IMG_CCMACHINE = "CCMachineImg";

    public const string OBJ_CCMACHINE = "CCMachineObj";

    public const string IMG_BARCODE = "barCodeImg";

    public const string OBJ_BARCODE = "barCodeObj";

    public const string OBJ_AUTOCUSTOMER = "helpDesk";

    /// <summary>
    /// Dialog names are matched as literal strings, so the exact spelling of each value matters,
    /// even where it does not follow the constant's own name.
    /// </summary>
    public const string DIALOG_INSUFFICIENT_COINS = "InsuffiecientCoinsDialog";

    public const string DIALOG_AUTOSERVE_UNAVAILABLE = "DontHaveAutoServe";

    public const string DIALOG_UNLOCK_SHAMPOO = "UnlockDialog";

    public const string LEVEL_MANAGER = "LevelManager";

    /// <summary>
    /// Each customer expression id uses its own constant name as its value, which keeps the five
    /// values distinct.
    /// </summary>
    public const string CUSTOMER_EXP_SMILE = "CUSTOMER_EXP_SMILE";

    public const string CUSTOMER_EXP_CONFUSED = "CUSTOMER_EXP_CONFUSED";

    public const string CUSTOMER_EXP_SAD = "CUSTOMER_EXP_SAD";

    public const string CUSTOMER_EXP_ANGRY = "CUSTOMER_EXP_ANGRY";

    public const string CUSTOMER_EXP_HAPPY = "CUSTOMER_EXP_HAPPY";

    /// <summary>
    /// OBJECT_CALCULATOR is the one OBJECT_ constant whose value is not its own name; every other
    /// OBJECT_ constant below repeats its name as its value.
    /// </summary>
    public const string OBJECT_CALCULATOR = "Calculator";

    public const string OBJECT_SCANNER = "OBJECT_SCANNER";

    public const string OBJECT_CCMACHINE = "OBJECT_CCMACHINE";

    public const string OBJECT_CCMACHINE_IMG = "OBJECT_CCMACHINE_IMG";

    public const string OBJECT_CASHREGISTER = "OBJECT_CASHREGISTER";

    public const string OBJECT_ORDERITEM = "OBJECT_ORDERITEM";

    public const string OBJECT_MORECOINS = "OBJECT_MORECOINS";

    public const string OBJECT_MORERELAX = "OBJECT_MORERELAX";

    public const string OBJECT_MOREAUTOSERV = "OBJECT_MOREAUTOSERV";

    public const string OBJECT_PAUSEBTN = "OBJECT_PAUSEBTN";

    public const string CAR_SCENE_TEXTURE_PATH = "Gameplay/CarScene";

    #region Texture Names

    /**
    * All The Costumes Rack Image Names
    **/
    public const string IMG_FEMALE_CASUAL_RACK = "Female_Casual_Rack";

    /// <summary>
    /// The names come in Rack and Bountie pairs for seven outfit categories and both genders, 28
    /// names in all.
    /// </summary>
    public const string IMG_FEMALE_CASUAL_BOUNTIE = "Female_Casual_Bountie";

    public const string IMG_MALE_CASUAL_RACK = "Male_Casual_Rack";

    public const string IMG_MALE_CASUAL_BOUNTIE = "Male_Casual_Bountie";

    public const string IMG_FEMALE_STYLE_RACK = "Female_Style_Rack";

    public const string IMG_FEMALE_STYLE_BOUNTIE = "Female_Style_Bountie";

    public const string IMG_MALE_STYLE_RACK = "Male_Style_Rack";

    public const string IMG_MALE_STYLE_BOUNTIE = "Male_Style_Bountie";

    public const string IMG_FEMALE_FORMAL_RACK = "Female_Formal_Rack";

    public const string IMG_FEMALE_FORMAL_BOUNTIE = "Female_Formal_Bountie";

    public const string IMG_MALE_FORMAL_RACK = "Male_Formal_Rack";

    public const string IMG_MALE_FORMAL_BOUNTIE = "Male_Formal_Bountie";

    public const string IMG_FEMALE_WORK_RACK = "Female_Work_Rack";

    public const string IMG_FEMALE_WORK_BOUNTIE = "Female_Work_Bountie";

    public const string IMG_MALE_WORK_RACK = "Male_Work_Rack";

    public const string IMG_MALE_WORK_BOUNTIE = "Male_Work_Bountie";

    public const string IMG_FEMALE_SHOES_RACK = "Female_Shoes_Rack";

    public const string IMG_FEMALE_SHOES_BOUNTIE = "Female_Shoes_Bountie";

    public const string IMG_MALE_SHOES_RACK = "Male_Shoes_Rack";

    public const string IMG_MALE_SHOES_BOUNTIE = "Male_Shoes_Bountie";

    public const string IMG_FEMALE_WALK_RACK = "Female_Walk_Rack";

    public const string IMG_FEMALE_WALK_BOUNTIE = "Female_Walk_Bountie";

    public const string IMG_MALE_WALK_RACK = "Male_Walk_Rack";

    public const string IMG_MALE_WALK_BOUNTIE = "Male_Walk_Bountie";

    public const string IMG_FEMALE_WEDDING_RACK = "Female_Wedding_Rack";

    public const string IMG_FEMALE_WEDDING_BOUNTIE = "Female_Wedding_Bountie";

    public const string IMG_MALE_WEDDING_RACK = "Male_Wedding_Rack";

    public const string IMG_MALE_WEDDING_BOUNTIE = "Male_Wedding_Bountie";
    #endregion

    #region PlayerPrefs Key

    /// <summary>
    /// There is one lock flag for each non-casual rack, twelve in all; LockInApps sets every one of
    /// them to true on first run and on reset. No lock key is defined for the casual racks.
    /// </summary>
    public const string PREF_FEMALESTYLE_RACK_LOCKED = "PREF_FEMALESTYLE_RACK_LOCKED";

    public const string PREF_MALESTYLE_RACK_LOCKED = "PREF_MALESTYLE_RACK_LOCKED";

    public const string PREF_FEMALEFORMAL_RACK_LOCKED = "PREF_FEMALEFORMAL_RACK_LOCKED";

    public const string PREF_MALEFORMAL_RACK_LOCKED = "PREF_MALEFORMAL_RACK_LOCKED";

    public const string PREF_FEMALEWORK_RACK_LOCKED = "PREF_FEMALEWORK_RACK_LOCKED";

    public const string PREF_MALEWORK_RACK_LOCKED = "PREF_MALEWORK_RACK_LOCKED";

    public const string PREF_FEMALESHOES_RACK_LOCKED = "PREF_FEMALESHOES_RACK_LOCKED";

    public const string PREF_MALESHOES_RACK_LOCKED = "PREF_MALESHOES_RACK_LOCKED";

    public const string PREF_FEMALEWALK_RACK_LOCKED = "PREF_FEMALEWALK_RACK_LOCKED";

    public const string PREF_MALEWALK_RACK_LOCKED = "PREF_MALEWALK_RACK_LOCKED";

    public const string PREF_FEMALEWEDDING_RACK_LOCKED = "PREF_FEMALEWEDDING_RACK_LOCKED";

    public const string PREF_MALEWEDDING_RACK_LOCKED = "PREF_MALEWEDDING_RACK_LOCKED";

    /*
     * Texture Update PlayerPrefs Key
     * */
    public const string FEMALECASUALRACK_CURRENT_UPDATE = "FEMALECASUALRACK_CURRENT_UPDATE";

    /// <summary>
    /// Update counters exist only for the casual, formal, shoes and wedding racks of each gender,
    /// and LockInApps sets all eight to 0 on first run and on reset.
    /// </summary>
    public const string MALECASUALRACK_CURRENT_UPDATE = "MALECASUALRACK_CURRENT_UPDATE";

    public const string FEMALEFORMALRACK_CURRENT_UPDATE = "FEMALEFORMALRACK_CURRENT_UPDATE";

    public const string MALEFORMALRACK_CURRENT_UPDATE = "MALEFORMALRACK_CURRENT_UPDATE";

    public const string FEMALESHOESRACK_CURRENT_UPDATE = "FEMALESHOESRACK_CURRENT_UPDATE";

    public const string MALESHOESRACK_CURRENT_UPDATE = "MALESHOESRACK_CURRENT_UPDATE";

    public const string FEMALEWEDDINGRACK_CURRENT_UPDATE = "FEMALEWEDDINGRACK_CURRENT_UPDATE";

    public const string MALEWEDDINGRACK_CURRENT_UPDATE = "MALEWEDDINGRACK_CURRENT_UPDATE";

    /**
    * Rating Pref Keys
    **/
    public const string PREF_RATING_RESPONSE = "RATING_RESPONSE";
    public const string PREF_NO_OF_TIMES_PLAYED = "NO_OF_TIMES_PLAYED";
    /// <summary>
    /// Codes saved under PREF_RATING_RESPONSE start at 1, so a missing key, which
    /// PlayerPrefs.GetInt reads as 0, is told apart from every answer.
    /// </summary>
    public const int RATING_RESPONSE_RATEUS = 1;
    public const int RATING_RESPONSE_LATER = 2;
    public const int RATING_RESPONSE_NO = 3;

    /// <summary>
    /// LockInApps resets these two locks to true, the quantities and coins to 0, and the level to
    /// 1.
    /// </summary>
    public const string PREF_CCMACHINE_LOCKED = "CCMACHINE_LOCKED";
    public const string PREF_AUTOSERV_QTY = "AUTOSERV_QTY";
    public const string PREF_RELAX_QTY = "RELAX_QTY";
    /// <summary>
    /// Utiles adds fixed amounts to this total by reading it, adding and writing it back, with no
    /// upper bound applied.
    /// </summary>
    public const string PREF_COINS_EARNED = "COINS_EARNED";
    public const string PREF_SCANNER_LOCKED = "SCANNER_LOCKED";
    /// <summary>
    /// Only the first run in LockInApps sets this flag to true, and resetAllValues leaves it alone.
    /// Utiles.unlockRemoveAds sets it to false.
    /// </summary>
    public const string PREF_REMOVEADS_LOCKED = "REMOVEADS_LOCKED";
    public const string PREF_CURRENT_LEVEL = "CURRENT_LEVEL";
    public const string PREF_HAND_ASSISTANCE = "HAND_ASSISTANCE";

    #endregion

}
