using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using Heyzap;
using StartApp;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{
    private static BannerView bannerView = null;
    private GoogleMobileAds.Api.InterstitialAd interstitial;

    private GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideo;

    public static string BannerId;

    public static string InterstitialId;
    private static AdsManager _instance;

    private string zoneId = "rewardedVideoZone";

    public static AdsManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<AdsManager>();
                DontDestroyOnLoad(_instance.gameObject);
            }

            return _instance;
        }
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this);
            // Start the ad networks once, before any Loading asks for an ad.
            RequestInterstitial();
            InitUnityadd("INSERT_UNITY_ADS_GAME_ID_HERE");
            InitHeyzapp("INSERT_HEYZAP_PUBLISHER_ID_HERE");
            InitStartApp();
        }
        else if (this != _instance)
        {
            Destroy(this.gameObject);
        }
    }

    public void RequestBannerAtTop()
    {
        #if UNITY_ANDROID
        string adUnitId = BannerId;
        #elif UNITY_IPHONE
        string adUnitId = "INSERT_IOS_BANNER_AD_UNIT_ID_HERE";
        #else
        string adUnitId = "unexpected_platform";
        #endif

        // Create a 320x50 banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);

        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
        
        // Load a banner ad.
        bannerView.LoadAd (createAdRequest ());
    }

    public void RequestBannerAtBottom()
    {
        #if UNITY_ANDROID
        string adUnitId = BannerId;
        #elif UNITY_IPHONE
        string adUnitId = "INSERT_IOS_BANNER_AD_UNIT_ID_HERE";
        #else
        string adUnitId = "unexpected_platform";
        #endif

        // Create a 320x50 banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

        // Load a banner ad.
        bannerView.LoadAd (createAdRequest ());
    }

    public void RequestSmartBannerAtTop()
    {
        #if UNITY_ANDROID
        string adUnitId = BannerId;
        #elif UNITY_IPHONE
        string adUnitId = "INSERT_IOS_BANNER_AD_UNIT_ID_HERE";
        #else
        string adUnitId = "unexpected_platform";
        #endif
        
        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
        
        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
        
        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    }

    public void RequestSmartBannerAtBottom()
    {
        #if UNITY_ANDROID
        string adUnitId = BannerId;
        #elif UNITY_IPHONE
        string adUnitId = "INSERT_IOS_BANNER_AD_UNIT_ID_HERE";
        #else
        string adUnitId = "unexpected_platform";
        #endif
        
        // Create a smart banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        
        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
        
        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    }

    public void ShowBannnerAtTop()
    {
        if (bannerView == null)
        {
            RequestBannerAtTop();
            bannerView.Show();
        }
    }

    public void ShowBannnerAtBottom()
    {

        if (bannerView == null)
        {
            RequestBannerAtBottom();
            bannerView.Show();
        }
    }

    public void ShowSmarBannnerAtTop()
    {
        if (bannerView == null)
        {
            RequestSmartBannerAtTop();
            bannerView.Show();
        }
    }
    
    public void ShowSmarBannnerAtBottom()
    {
        
        if (bannerView == null)
        {
            RequestSmartBannerAtBottom();
            bannerView.Show();
        }
    }

    public void HideBannner()
    {
        bannerView.Hide();
        bannerView.Destroy();
        bannerView = null;
    }

    public void RequestInterstitial()
    {
        #if UNITY_ANDROID
        string adUnitId = InterstitialId;
        #elif UNITY_IPHONE
        string adUnitId = "INSERT_IOS_INTERSTITIAL_AD_UNIT_ID_HERE";
        #else
        string adUnitId = "unexpected_platform";
        #endif

        // Create an interstitial.
        interstitial = new InterstitialAd(adUnitId);

        // Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

        // Load an interstitial ad.
        interstitial.LoadAd (createAdRequest ());
    }
    private void RequestInterstitial(string id)
    {
#if UNITY_ANDROID
        string adUnitId = id;

#elif UNITY_IPHONE
        string adUnitId = id;
#else
        string adUnitId = "unexpected_platform";
#endif
        
        // Create an interstitial.
        interstitial = new InterstitialAd(adUnitId);
        
        // Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
        
        // Load an interstitial ad.
        interstitial.LoadAd (createAdRequest ());
    }

    // Returns an ad request with custom ad targeting.
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
                .AddTestDevice(AdRequest.TestDeviceSimulator)
                .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
                .AddKeyword("game")
                .SetGender(Gender.Male)
                .SetBirthday(new System.DateTime(1985, 1, 1))
                .TagForChildDirectedTreatment(false)
                .AddExtra("color_bg", "9B30FF")
                .Build();
    }
    private void RequestRewardBasedVideo()
    {
        #if UNITY_ANDROID
        string adUnitId = "INSERT_ANDROID_REWARD_BASED_VIDEO_AD_UNIT_ID_HERE";
        #elif UNITY_IPHONE
        string adUnitId = "INSERT_IOS_REWARD_BASED_VIDEO_AD_UNIT_ID_HERE";
        #else
        string adUnitId = "unexpected_platform";
        #endif

        this.rewardBasedVideo.LoadAd(createAdRequest(), adUnitId);
    }
    public void InitStartApp()
    {
        StartAppWrapper.init();
     StartAppWrapper.loadAd();
    }
    public void ShowStartApp()
    {
        StartAppWrapper.showAd();
        StartAppWrapper.loadAd();
    }
    public void InitUnityadd(string unityid)
    {
        if (!Advertisement.isInitialized) { Advertisement.Initialize(unityid); }
    }

    public void ShowUnityadd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
    /// <summary>
    /// Logs whether the ad was displayed, skipped, or failed to display.
    /// </summary>
    /// <param name="result"></param>
    void HandleShowResult(ShowResult result)
    {

        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Video completed. User rewarded  credits.");
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");
                break;
            case ShowResult.Failed:
                Debug.LogError("Video failed to show.");
                break;
        }
    }
    /// <summary>
    /// Unityaddfirest then Heyzapp then Admob
    /// </summary>
    public void ShowUnityaddAndHeyzappAndAdmob()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            
            
        }
        else if (HZInterstitialAd.IsAvailable())
        {
            
            ShowHeyzapp();
        }
        
        
        else
        {
            ShowInterstitial();

        }

    }
	public void ShowUnityaddAndHeyzapp(){
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			ShowHeyzapp();
			
		}
	}
	public void showUnityHeyzapApplovinStartapp()
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else if (HZInterstitialAd.IsAvailable())
		{
			
			ShowHeyzapp();
		}
		else
		{
			ShowStartApp();
		}
	}
    public void ShowUnityaddAndAdmob()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            ShowInterstitial();

        }

    }
    public void InitHeyzapp(string Heyzappid)
    {
        HeyzapAds.Start(Heyzappid, 0);
        HZInterstitialAd.Fetch();
    }

    public void ShowHeyzapp()
    {
        HZInterstitialAd.Show();
    }
	public void heyzapAdmobUnityStartapp()
	{

		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else if (HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show();
		}


        else
        {
            ShowStartApp();
        }
       
		


    }
    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();

        }

    }

    private void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            print("Reward based video ad is not ready yet.");
        }
    }



    #region Banner callback handlers
     public void HandleAdLoaded(object sender, System.EventArgs args)
    {
    }

     public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

     public void HandleAdOpened(object sender, System.EventArgs args)
    {
    }

    void HandleAdClosing(object sender, System.EventArgs args)
    {
    }

     public void HandleAdClosed(object sender, System.EventArgs args)
    {
    }

     public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
    }
    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
    }

     public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {

    }

     public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
    }

    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
    }

     public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        if (Application.loadedLevel == 0)
        {
            Application.LoadLevel(Application.loadedLevel + 1);
        }
        interstitial.Destroy();
        RequestInterstitial (InterstitialId);
    }

     public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
    }

    #endregion

    #region RewardBasedVideo callback handlers
    
     public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
    {
    }
    
     public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }
    
     public void HandleRewardBasedVideoOpened(object sender, System.EventArgs args)
    {
    }
    
     public void HandleRewardBasedVideoStarted(object sender, System.EventArgs args)
    {
    }
    
     public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {
    }
    
     public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
    }
    
     public void HandleRewardBasedVideoLeftApplication(object sender, System.EventArgs args)
    {
    }

    #endregion

    public void OnGUI() {
        StartAppWrapper.showSplash();
    }
}
