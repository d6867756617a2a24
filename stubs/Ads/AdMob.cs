// Stand-in for the AdMob plug-in: a requested banner shows until it is hidden or destroyed, and an
// interstitial is always loaded.
public static class AdMob
{
	public static bool bannerShown;

	public static void RequestBanner()
	{
		bannerShown = true;
		AdLog.Add("AdMob.RequestBanner");
	}

	public static void HideBanner()
	{
		bannerShown = false;
		AdLog.Add("AdMob.HideBanner");
	}

	public static void DestroyBanner()
	{
		bannerShown = false;
		AdLog.Add("AdMob.DestroyBanner");
	}

	public static bool IsInterstitialReady()
	{
		return true;
	}

	public static void ShowInterstitial()
	{
		AdLog.Add("AdMob.ShowInterstitial");
	}
}
