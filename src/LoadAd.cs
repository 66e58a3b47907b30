using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Prepares ads at startup, depending on the two inspector flags.
/// </summary>
public class LoadAd : MonoBehaviour 
{
	public bool LoadAdmobAd;
	public bool InitUnityAd;

	[Header("If Admob Ad is marked!")]
	public GoogleMobileAdsDemoScript mAd;
	
	// Use this for initialization
	void Start () 
	{
		if (LoadAdmobAd) 
		{
			// Requests the AdMob interstitial ahead of time. mAd must be assigned when LoadAdmobAd
			// is set.
			mAd.RequestInterstitial();
		}

		if (InitUnityAd)                                   
		{  
			//                                       set this to true if want to test Ads
			Advertisement.Initialize("UNITY_ADS_GAME_ID",false);
		}
	}

}
