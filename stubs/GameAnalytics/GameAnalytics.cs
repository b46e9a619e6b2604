// Stand-in for the GameAnalytics SDK: each progression event is one log line.
using UnityEngine;

namespace GameAnalyticsSDK
{
	public enum GAProgressionStatus { Start, Complete }

	public static class GameAnalytics
	{
		public static void NewProgressionEvent(GAProgressionStatus progressionStatus, string progression01) =>
			Engine.Log("analytics " + progressionStatus + " " + progression01);
	}
}
