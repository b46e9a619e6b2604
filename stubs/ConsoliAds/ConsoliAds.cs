// Stand-in for the ConsoliAds ad SDK: shows nothing and logs each call. A rewarded video
// completes at once, since there is no ad to watch; its completion event is the only way a
// reward reaches the game.
using System;
using UnityEngine;

public class ConsoliAds
{
	public static class AD_Interstitials
	{
		public const int AD_Pause = 3;
		public const int AD_LevelComplate = 4;
	}

	static ConsoliAds instance;
	public static ConsoliAds Instance => instance ??= new ConsoliAds();

	static ConsoliAds() { Engine.ResetServices += () => { instance = null; onRewardedVideoAdCompletedEvent = null; }; }

	/// <summary>Raised when a rewarded video has been watched to the end.</summary>
	public static event Action onRewardedVideoAdCompletedEvent;

	public bool hideAds;

	public string MoreFunURL() => "store://more-games";
	public string RateUsURL() => "store://rate-this-game";
	public void HideBanner() => Engine.Log("ad hide banner");
	public void LogScreen(string title) => Engine.Log("ad screen " + title);
	public void ShowBanner(int sceneIndex) => Engine.Log("ad banner " + sceneIndex);
	public void ShowInterstitial(int index) => Engine.Log("ad interstitial " + index);

	public void ShowRewardedVideo(int index)
	{
		Engine.Log("ad rewarded video " + index);
		onRewardedVideoAdCompletedEvent?.Invoke();
	}
}

namespace ConsoliDLL
{
	public static class ConsoliDLLNamespace { }
}
