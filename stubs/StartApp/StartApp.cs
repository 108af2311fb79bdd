// Stand-in for the StartApp SDK, with no network: loadAd makes one ad ready at once, showAd prints
// a line and spends it, and the splash shows once a launch.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded, splashShown;

		public static void init() { }

		public static void loadAd()
		{
			loaded = true;
		}

		public static void showAd()
		{
			if (loaded)
				Console.WriteLine("ad: StartApp interstitial shown");
			loaded = false;
		}

		public static void showSplash()
		{
			if (!splashShown)
				Console.WriteLine("ad: StartApp splash shown");
			splashShown = true;
		}
	}
}
