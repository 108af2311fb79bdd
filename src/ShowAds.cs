/*
 * Forwards public calls to the AdsManager singleton to show or hide ads, and reloads scenes, so UI
 * events can trigger them without holding an ads reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowAds : MonoBehaviour 
{
	public void Splash()
	{
		// Loads the scene at build index 0.
		Application.LoadLevel(0);
	}
	public void ShowInterstitial()
	{
		AdsManager.Instance.ShowInterstitial();
	}
	public void ShowStartApp()
	{
		AdsManager.Instance.ShowStartApp();
	}
	public void ShowUnityadd()
	{
		AdsManager.Instance.ShowUnityadd();
	}
	public void ShowHeyzapp()
	{
		AdsManager.Instance.ShowHeyzapp();
	}
	public void ShowBanner()
	{
		AdsManager.Instance.ShowBannnerAtTop ();
	}
	public void HideBanner()
	{
		AdsManager.Instance.HideBannner ();
	}

	public void Restart()
	{
		// Reloads the active scene by passing its own build index.
		Application.LoadLevel(Application.loadedLevel);
	}
}
