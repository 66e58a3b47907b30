// Stand-in for the AdMob plug-in's GoogleMobileAdsDemoScript: no ad service here, it prints what was asked.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void RequestInterstitial () => Console.WriteLine ("AdMob: interstitial requested");
}
