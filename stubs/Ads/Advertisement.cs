// Stand-in for Unity Ads (UnityEngine.Advertisements): an ad is always ready, and one shown with
// options reports its result at once, Finished unless a test set another.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static ShowResult nextResult = ShowResult.Finished;

		public static bool IsReady()
		{
			return true;
		}

		public static bool IsReady(string placementId)
		{
			return true;
		}

		public static void Show()
		{
			AdLog.Add("Advertisement.Show");
		}

		public static void Show(string placementId, ShowOptions options)
		{
			AdLog.Add("Advertisement.Show " + placementId);
			options?.resultCallback?.Invoke(nextResult);
		}
	}
}
