// Stand-in for Unity's ad service (UnityEngine.Advertisements). No ad is ready unless the player's
// `ad RESULT` or a test's own call (Player.MakeAdReady) makes one ready with the result it names; Show
// then hands that result to the callback and the ad is used up.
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
		internal static ShowResult? ready;

		public static bool IsReady (string placementId)
		{
			return ready != null;
		}

		public static void Show (string placementId, ShowOptions options)
		{
			ShowResult result = ready ?? ShowResult.Failed;
			if (ready != null)
				Player.Log ("ad " + placementId + " shown");
			ready = null;
			options.resultCallback (result);
		}
	}
}
