// Stand-in for the Unity Ads SDK, with no network: Initialize makes one video ready at once, and
// Show prints a line and spends it.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public static class Advertisement
	{
		public static bool isInitialized;
		static bool ready;

		public static void Initialize(string gameId)
		{
			isInitialized = true;
			ready = true;
		}

		public static bool IsReady()
		{
			return ready;
		}

		public static void Show()
		{
			if (ready)
				Console.WriteLine("ad: Unity Ads video shown");
			ready = false;
		}
	}
}
