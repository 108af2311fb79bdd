// Stand-in for the Heyzap SDK, with no network: Fetch makes one interstitial ready at once, and
// Show prints a line and spends it.
using System;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static void Start(string publisherId, int options) { }
	}

	public static class HZInterstitialAd
	{
		static bool available;

		public static void Fetch()
		{
			available = true;
		}

		public static bool IsAvailable()
		{
			return available;
		}

		public static void Show()
		{
			if (available)
				Console.WriteLine("ad: Heyzap interstitial shown");
			available = false;
		}
	}
}
