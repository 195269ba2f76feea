// Stand-in for the MoPub ads SDK, an ad service that is not rebuilt: each call the game makes
// writes what it was asked to the log, and no ad is fetched or shown. MoPubManager's events are
// public static delegates, so that the ad network's part (the example, a test) raises them.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum MoPubAdPosition
{
	TopCenter,
	BottomCenter
}

public class MoPubMediationSetting { }

public static class MoPub
{
	public static void loadBannerPluginsForAdUnits(string[] adUnitIds)
	{
		Debug.Log("MoPub loadBannerPluginsForAdUnits: " + string.Join(", ", adUnitIds));
	}

	public static void loadInterstitialPluginsForAdUnits(string[] adUnitIds)
	{
		Debug.Log("MoPub loadInterstitialPluginsForAdUnits: " + string.Join(", ", adUnitIds));
	}

	public static void loadRewardedVideoPluginsForAdUnits(string[] adUnitIds)
	{
		Debug.Log("MoPub loadRewardedVideoPluginsForAdUnits: " + string.Join(", ", adUnitIds));
	}

	public static void initializeRewardedVideo()
	{
		Debug.Log("MoPub initializeRewardedVideo");
	}

	public static void createBanner(string adUnitId, MoPubAdPosition position)
	{
		Debug.Log("MoPub createBanner: " + adUnitId + " at " + position);
	}

	public static void showBanner(string adUnitId, bool shouldShow)
	{
		Debug.Log("MoPub showBanner: " + adUnitId + " " + shouldShow);
	}

	public static void destroyBanner(string adUnitId)
	{
		Debug.Log("MoPub destroyBanner: " + adUnitId);
	}

	public static void requestInterstitialAd(string adUnitId, string keywords)
	{
		Debug.Log("MoPub requestInterstitialAd: " + adUnitId);
	}

	public static void showInterstitialAd(string adUnitId)
	{
		Debug.Log("MoPub showInterstitialAd: " + adUnitId);
	}

	public static void requestRewardedVideo(string adUnitId, List<MoPubMediationSetting> mediationSettings, string keywords, double latitude, double longitude, string customerId)
	{
		Debug.Log("MoPub requestRewardedVideo: " + adUnitId + " (" + mediationSettings.Count + " mediation settings, " + keywords + ", " + latitude + ", " + longitude + ", " + customerId + ")");
	}

	public static void showRewardedVideo(string adUnitId)
	{
		Debug.Log("MoPub showRewardedVideo: " + adUnitId);
	}

	public static List<MoPubManager.MoPubReward> getAVailableRewards(string adUnitId)
	{
		// This stub returns an empty list for every unit, whereas the SDK lists the rewards
		// available for that unit.
		return new List<MoPubManager.MoPubReward>();
	}
}

public static class MoPubManager
{
	public class MoPubReward { }

	public class RewardedVideoData { }

	public static Action<float> onAdLoadedEvent;
	public static Action<string> onAdFailedEvent;
	public static Action<string> onAdClickedEvent;
	public static Action<string> onAdExpandedEvent;
	public static Action<string> onAdCollapsedEvent;
	public static Action<string> onInterstitialLoadedEvent;
	public static Action<string> onInterstitialFailedEvent;
	public static Action<string> onInterstitialShownEvent;
	public static Action<string> onInterstitialClickedEvent;
	public static Action<string> onInterstitialDismissedEvent;
	public static Action<string> onInterstitialExpiredEvent;
	public static Action<string> onRewardedVideoLoadedEvent;
	public static Action<string> onRewardedVideoFailedEvent;
	public static Action<string> onRewardedVideoExpiredEvent;
	public static Action<string> onRewardedVideoShownEvent;
	public static Action<string> onRewardedVideoClickedEvent;
	public static Action<string> onRewardedVideoFailedToPlayEvent;
	public static Action<RewardedVideoData> onRewardedVideoReceivedRewardEvent;
	public static Action<string> onRewardedVideoClosedEvent;
	public static Action<string> onRewardedVideoLeavingApplicationEvent;
}
