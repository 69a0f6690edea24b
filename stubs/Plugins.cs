// Stand-ins for the plug-ins the game scripts call: AdMobAndroid (the ad service), GoogleAnalytics
// (analytics), Social (the leaderboard sign-in service) and UnityScript.Lang.Array. Plain: each
// call is recorded for the host; no ad is fetched, nothing is sent anywhere.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum AdMobAndroidAd { BANNER_320_50, BANNER_300_250, BANNER_468_60, BANNER_728_90 }

public enum AdMobAdPlacement { TOP_CENTER, BOTTOM_CENTER }

public static class AdMobAndroid
{
	internal static bool interstitialReady;

	public static void init(string publisherId) { Host.Record("ad init"); }
	public static void setTestDevices(string[] testDevices) { Host.Record("ad test devices " + testDevices.Length); }

	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		Host.Record("ad banner " + type + " at " + placement);
	}

	public static void hideBanner(bool shouldHide) { Host.Record(shouldHide ? "ad banner hidden" : "ad banner shown"); }
	public static void destroyBanner() { Host.Record("ad banner destroyed"); }

	public static void requestInterstital(string adUnitId)
	{
		interstitialReady = true;
		Host.Record("ad interstitial requested");
	}

	/// <summary>Shows an interstitial only when one was requested.</summary>
	public static void displayInterstital()
	{
		Host.Record(interstitialReady ? "ad interstitial shown" : "ad interstitial not ready");
		interstitialReady = false;
	}
}

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake() { instance = this; }

	public void LogScreen(string title) { Host.Record("analytics screen " + title); }
}

namespace UnityEngine
{
	public static class Social
	{
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Host.Record("score " + score + " posted to " + board);
			callback(true);
		}

		public static void ShowLeaderboardUI() { Host.Record("leaderboard shown"); }
	}
}

namespace UnityScript.Lang
{
	/// <summary>A list that grows when a slot past its end is set.</summary>
	public class Array
	{
		readonly List<object> items = new List<object>();

		public object this[int index]
		{
			get { return items[index]; }
			set { while (items.Count <= index) items.Add(null); items[index] = value; }
		}
	}
}
