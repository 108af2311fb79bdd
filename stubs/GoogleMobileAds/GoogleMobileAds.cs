// Stand-in for the Google Mobile Ads (AdMob) SDK, with no network: a load makes one ad ready at
// once and raises its loaded event, and a show prints a line and spends that ad. An interstitial
// stays open until the start closes it, which raises OnAdClosed.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdSize { Banner, SmartBanner }
	public enum AdPosition { Top, Bottom }
	public enum Gender { Unknown, Male, Female }

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public Builder AddKeyword(string keyword) { return this; }
			public Builder SetGender(Gender gender) { return this; }
			public Builder SetBirthday(DateTime birthday) { return this; }
			public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment) { return this; }
			public Builder AddExtra(string key, string value) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class Reward : EventArgs
	{
		public string Type;
		public double Amount;
	}

	public class BannerView
	{
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		AdSize size;
		AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.size = size;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show()
		{
			Console.WriteLine("ad: AdMob " + size + " shown at the " + position);
		}

		public void Hide()
		{
			Console.WriteLine("ad: AdMob " + size + " hidden");
		}

		public void Destroy()
		{
			Console.WriteLine("AdMob " + size + " destroyed");
		}
	}

	public class InterstitialAd
	{
		// The interstitial on the screen, which the start closes.
		public static InterstitialAd open;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			open = this;
			Console.WriteLine("ad: AdMob interstitial shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
		}

		// What the player's close button does.
		public void Close()
		{
			open = null;
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy()
		{
			loaded = false;
			Console.WriteLine("AdMob interstitial destroyed");
		}
	}

	public class RewardBasedVideoAd
	{
		public void LoadAd(AdRequest request, string adUnitId) { }
		public bool IsLoaded() { return false; }
		public void Show() { }
	}
}
