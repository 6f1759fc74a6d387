// Stand-in of Unity Ads (not Unity's code): no ad is fetched or shown; the video "plays" at once,
// the placement is printed, and the result callback answers `result` (Finished unless a test sets it).
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static ShowResult result = ShowResult.Finished;

		public static void Show(string placementId) => Show(placementId, null);

		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("[ad] " + placementId);
			options?.resultCallback?.Invoke(result);
		}
	}
}
