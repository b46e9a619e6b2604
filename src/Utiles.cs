/*
 * Static helpers that grant rewards. One clears the remove-ads lock flag and hides the banner
 * through the ad singleton. The others each add a fixed number of coins to the saved total.
 */
using UnityEngine;

public class Utiles {

    public static void unlockRemoveAds()
    {
        PlayerPrefsX.SetBool(AppConstants.PREF_REMOVEADS_LOCKED, false);
        ConsoliAds.Instance.HideBanner();
        ConsoliAds.Instance.hideAds = true;
    }

    public static void add_OneThousand_SupaCoins()
    {
        // GetInt returns 0 for a missing key, so on a fresh save the first call stores exactly
        // 1000.
        PlayerPrefs.SetInt(AppConstants.PREF_COINS_EARNED, PlayerPrefs.GetInt(AppConstants.PREF_COINS_EARNED) + 1000);
    }

    public static void add_TenThousand_SupaCoins()
    {
        PlayerPrefs.SetInt(AppConstants.PREF_COINS_EARNED, PlayerPrefs.GetInt(AppConstants.PREF_COINS_EARNED) + 10000);
    }

    public static void add_TwentyFiveThousand_SupaCoins()
    {
        PlayerPrefs.SetInt(AppConstants.PREF_COINS_EARNED, PlayerPrefs.GetInt(AppConstants.PREF_COINS_EARNED) + 25000);
    }

    public static void add_FiftyThousand_SupaCoins()
    {
        PlayerPrefs.SetInt(AppConstants.PREF_COINS_EARNED, PlayerPrefs.GetInt(AppConstants.PREF_COINS_EARNED) + 50000);
    }
	
}
