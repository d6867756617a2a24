// Stand-in for the Chartboost SDK: caching a location makes its interstitial ready; showing it
// uses it up.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public enum CBLocation
	{
		MainMenuStart,
		MainMenuEnd,
		GameLoopEnd,
		Static
	}

	public static class Chartboost
	{
		private static HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static bool hasInterstitial(CBLocation location)
		{
			return cached.Contains(location);
		}

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			cached.Remove(location);
			AdLog.Add("Chartboost.showInterstitial " + location);
		}

		internal static void Reset()
		{
			cached.Clear();
		}
	}
}
