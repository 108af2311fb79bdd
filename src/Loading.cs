using UnityEngine;

public class Loading : MonoBehaviour 
{
	/// <summary>
	/// Fires on every enable, so each reactivation requests another interstitial.
	/// </summary>
	void OnEnable()
	{
		AdsManager.Instance.ShowInterstitial();	// Show Interstitial add on scene start
	}
}
