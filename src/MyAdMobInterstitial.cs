using UnityEngine;

/// <summary>
/// Requests an interstitial and shows it at once on start; if loading has not finished, nothing may
/// appear.
/// </summary>
public class MyAdMobInterstitial : MonoBehaviour
{
	// Use this for initialization
	public void Start () 
	{
		// Request to load an ad and unique Admob ID
		AdMobAndroid.requestInterstital("YOUR_INTERSTITIAL_AD_UNIT_ID");

		// You may have to pause / mute the game audio while showing the ad ... this is entirely up to you!
		AdMobAndroid.displayInterstital();
	}
}
