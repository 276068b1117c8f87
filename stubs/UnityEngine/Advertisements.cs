// Stand-in for the Unity Ads service: no ad is shown. A placement is ready and its ad reports
// Finished unless a test sets otherwise.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool ready = true;
		public static ShowResult result = ShowResult.Finished;
		// How many ads were shown, for the host to tell.
		public static int shown;

		public static bool IsReady (string placementId) { return ready; }

		public static void Show (string placementId, ShowOptions showOptions)
		{
			shown++;
			showOptions.resultCallback (result);
		}
	}
}
