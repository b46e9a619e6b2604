/*
 * Seeds saved game state on first run and can put progress back to its starting values. Start
 * reads the first-run flag through PlayerPrefsX with a default of false. When that check fails,
 * Start writes the starting coins, quantities and level, sets every lock, and zeroes every rack
 * update counter. resetAllValues writes the same progress values but leaves the remove-ads flag
 * and GameManager's selected level as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class LockInApps : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // The branch runs unless IS_NOT_FIRST_TIME holds exactly 1. Both an absent key and a
        // stored 0 read as false.
        if (!PlayerPrefsX.GetBool(AppConstants.IS_NOT_FIRST_TIME, false))
        {
            Debug.Log("Inside in apps");
            // GameManager.Instance must already exist when this Start runs, and level 1 here
            // matches CURRENT_LEVEL below.
            GameManager.Instance.selectedLevel = 1;
            // Only this first-run path sets the remove-ads flag, so a later resetAllValues cannot
            // lock ad removal again.
            PlayerPrefsX.SetBool(AppConstants.PREF_REMOVEADS_LOCKED, true);
            PlayerPrefs.SetInt(AppConstants.PREF_COINS_EARNED, 0);
            PlayerPrefs.SetInt(AppConstants.PREF_AUTOSERV_QTY, 0);
            PlayerPrefs.SetInt(AppConstants.PREF_RELAX_QTY, 0);
            PlayerPrefs.SetInt(AppConstants.PREF_CURRENT_LEVEL, 1);
            // Lock flags go through PlayerPrefsX, so locked is stored as the int 1.
            PlayerPrefsX.SetBool(AppConstants.PREF_CCMACHINE_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_SCANNER_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_MALEFORMAL_RACK_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_FEMALEFORMAL_RACK_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_FEMALESHOES_RACK_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_FEMALESTYLE_RACK_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_MALESHOES_RACK_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_MALESTYLE_RACK_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_FEMALEWORK_RACK_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_MALEWORK_RACK_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_FEMALEWALK_RACK_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_MALEWALK_RACK_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_FEMALEWEDDING_RACK_LOCKED, true);
            PlayerPrefsX.SetBool(AppConstants.PREF_MALEWEDDING_RACK_LOCKED, true);

            // Only the eight racks that have an update key get a counter, and each starts at 0.
            PlayerPrefs.SetInt(AppConstants.FEMALECASUALRACK_CURRENT_UPDATE, 0);
            PlayerPrefs.SetInt(AppConstants.MALECASUALRACK_CURRENT_UPDATE, 0);
            PlayerPrefs.SetInt(AppConstants.FEMALEFORMALRACK_CURRENT_UPDATE, 0);
            PlayerPrefs.SetInt(AppConstants.MALEFORMALRACK_CURRENT_UPDATE, 0);
            PlayerPrefs.SetInt(AppConstants.FEMALESHOESRACK_CURRENT_UPDATE, 0);
            PlayerPrefs.SetInt(AppConstants.MALESHOESRACK_CURRENT_UPDATE, 0);
            PlayerPrefs.SetInt(AppConstants.FEMALEWEDDINGRACK_CURRENT_UPDATE, 0);
            PlayerPrefs.SetInt(AppConstants.MALEWEDDINGRACK_CURRENT_UPDATE, 0);
        }
		
	}
    /// <summary>
    /// Nothing here calls PlayerPrefs.Save, so writing these values to disk is left to Unity's own
    /// PlayerPrefs saving.
    /// </summary>
    public void resetAllValues()
    {
        PlayerPrefs.SetInt(AppConstants.PREF_COINS_EARNED, 0);
        PlayerPrefs.SetInt(AppConstants.PREF_AUTOSERV_QTY, 0);
        // The level is reset only in prefs, so an in-memory GameManager.selectedLevel keeps
        // whatever value it had.
        PlayerPrefs.SetInt(AppConstants.PREF_CURRENT_LEVEL, 1);
        PlayerPrefs.SetInt(AppConstants.PREF_RELAX_QTY, 0);
        PlayerPrefsX.SetBool(AppConstants.PREF_CCMACHINE_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_SCANNER_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_MALEFORMAL_RACK_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_FEMALEFORMAL_RACK_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_FEMALESHOES_RACK_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_FEMALESTYLE_RACK_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_MALESHOES_RACK_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_MALESTYLE_RACK_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_FEMALEWORK_RACK_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_MALEWORK_RACK_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_FEMALEWALK_RACK_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_MALEWALK_RACK_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_FEMALEWEDDING_RACK_LOCKED, true);
        PlayerPrefsX.SetBool(AppConstants.PREF_MALEWEDDING_RACK_LOCKED, true);

        PlayerPrefs.SetInt(AppConstants.FEMALECASUALRACK_CURRENT_UPDATE, 0);
        PlayerPrefs.SetInt(AppConstants.MALECASUALRACK_CURRENT_UPDATE, 0);
        PlayerPrefs.SetInt(AppConstants.FEMALEFORMALRACK_CURRENT_UPDATE, 0);
        PlayerPrefs.SetInt(AppConstants.MALEFORMALRACK_CURRENT_UPDATE, 0);
        PlayerPrefs.SetInt(AppConstants.FEMALESHOESRACK_CURRENT_UPDATE, 0);
        PlayerPrefs.SetInt(AppConstants.MALESHOESRACK_CURRENT_UPDATE, 0);
        PlayerPrefs.SetInt(AppConstants.FEMALEWEDDINGRACK_CURRENT_UPDATE, 0);
        PlayerPrefs.SetInt(AppConstants.MALEWEDDINGRACK_CURRENT_UPDATE, 0);

    }
}
