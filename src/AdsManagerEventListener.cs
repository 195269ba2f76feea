using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Connects the static MoPubManager events to the AdsManager loaded flags and to the PlayerPrefs
/// strings that RewardedVideoChecker polls.
/// </summary>
public class AdsManagerEventListener : MonoBehaviour
{
    #region Private Vars

	// ADS Manager
	private AdsManager adsManager;

    #endregion
   
    #region Unity Methods

    private void OnEnable()
    {
		// AdsManager
		try
		{
			// AdsManager is found by search because Instance is set only in AdsManager.Start,
			// which may not have run yet. If none is found only a warning is logged, and the
			// handlers below require adsManager to be set.
			adsManager = FindObjectOfType(typeof(AdsManager)) as AdsManager;
            if (adsManager == null)
            {
                Debug.LogWarning("AdsManager not initialized.");
            }
        }
        catch (UnityException e)
        {
            Debug.LogException(e);
        }

		// Fired when an AdView successfully loads an ad (banner only)
		MoPubManager.onAdLoadedEvent += onAdLoadedEvent;

		// Fired when an AdView fails to load an ad (banner only)
		MoPubManager.onAdFailedEvent += onAdFailedEvent;

		// Fired when an AdView has been clicked (banner only)
		MoPubManager.onAdClickedEvent += onAdClickedEvent;
        
		// Fired when a 320x50 MREC ad expands to fullscreen
		MoPubManager.onAdExpandedEvent += onAdExpandedEvent;

		// Fired when a 320x50 MREC ad collapses to its normal size.
		MoPubManager.onAdCollapsedEvent += onAdCollapsedEvent;

		// Fired when an interstitial ad successfully loads
		MoPubManager.onInterstitialLoadedEvent += onInterstitialLoadedEvent;

		// Fired when a loaded interstitial fails to show
		MoPubManager.onInterstitialFailedEvent += onInterstitialFailedEvent;

		// Fired when an interstitial ad is displayed
		MoPubManager.onInterstitialShownEvent += onInterstitialShownEvent;

		// Fired when an interstitial ad is clicked
		MoPubManager.onInterstitialClickedEvent += onInterstitialClickedEvent;

		// Fired when an interstitial ad is closed
		MoPubManager.onInterstitialDismissedEvent += onInterstitialDismissedEvent;

		// Fired when an interstitial ad expires
		MoPubManager.onInterstitialExpiredEvent += onInterstitialExpiredEvent;

		// Fired when a rewarded video is successfully loaded and is ready to be played.
		MoPubManager.onRewardedVideoLoadedEvent += onRewardedVideoLoadedEvent;

		// Fired when a rewarded video fails to load
		MoPubManager.onRewardedVideoFailedEvent += onRewardedVideoFailedEvent;

		// Fired when a rewarded video expires.
		MoPubManager.onRewardedVideoExpiredEvent += onRewardedVideoExpiredEvent;

		// Fired when the video player has successfully played the rewarded video.
		MoPubManager.onRewardedVideoShownEvent += onRewardedVideoShownEvent;

		// Fired when a rewarded video is clicked
		MoPubManager.onRewardedVideoClickedEvent += onRewardedVideoClickedEvent;

		// Fired when the video player encounters errors during playback
		MoPubManager.onRewardedVideoFailedToPlayEvent += onRewardedVideoFailedToPlayEvent;

		// Fired when the user is eligible for a reward
		MoPubManager.onRewardedVideoReceivedRewardEvent += onRewardedVideoReceivedRewardEvent;

		// Fired when the rewarded video ad is closed.
		MoPubManager.onRewardedVideoClosedEvent += onRewardedVideoClosedEvent;

		// Fired when the user has been redirected to another application
		MoPubManager.onRewardedVideoLeavingApplicationEvent += onRewardedVideoLeavingApplicationEvent;
    }

	/// <summary>
	/// Handlers are removed here so the static events stop calling a disabled or destroyed
	/// listener. Re-enabling then does not register them twice.
	/// </summary>
	private void OnDisable()
	{
		// Fired when an AdView successfully loads an ad (banner only)
		MoPubManager.onAdLoadedEvent -= onAdLoadedEvent;

		// Fired when an AdView fails to load an ad (banner only)
		MoPubManager.onAdFailedEvent -= onAdFailedEvent;

		// Fired when an AdView has been clicked (banner only)
		MoPubManager.onAdClickedEvent -= onAdClickedEvent;

		// Fired when a 320x50 MREC ad expands to fullscreen
		MoPubManager.onAdExpandedEvent -= onAdExpandedEvent;

		// Fired when a 320x50 MREC ad collapses to its normal size.
		MoPubManager.onAdCollapsedEvent -= onAdCollapsedEvent;

		// Fired when an interstitial ad successfully loads
		MoPubManager.onInterstitialLoadedEvent -= onInterstitialLoadedEvent;

		// Fired when a loaded interstitial fails to show
		MoPubManager.onInterstitialFailedEvent -= onInterstitialFailedEvent;

		// Fired when an interstitial ad is displayed
		MoPubManager.onInterstitialShownEvent -= onInterstitialShownEvent;

		// Fired when an interstitial ad is clicked
		MoPubManager.onInterstitialClickedEvent -= onInterstitialClickedEvent;

		// Fired when an interstitial ad is closed
		MoPubManager.onInterstitialDismissedEvent -= onInterstitialDismissedEvent;

		// Fired when an interstitial ad expires
		MoPubManager.onInterstitialExpiredEvent -= onInterstitialExpiredEvent;

		// Fired when a rewarded video is successfully loaded and is ready to be played.
		MoPubManager.onRewardedVideoLoadedEvent -= onRewardedVideoLoadedEvent;

		// Fired when a rewarded video fails to load
		MoPubManager.onRewardedVideoFailedEvent -= onRewardedVideoFailedEvent;

		// Fired when a rewarded video expires.
		MoPubManager.onRewardedVideoExpiredEvent -= onRewardedVideoExpiredEvent;

		// Fired when the video player has successfully played the rewarded video.
		MoPubManager.onRewardedVideoShownEvent -= onRewardedVideoShownEvent;

		// Fired when a rewarded video is clicked
		MoPubManager.onRewardedVideoClickedEvent -= onRewardedVideoClickedEvent;

		// Fired when the video player encounters errors during playback
		MoPubManager.onRewardedVideoFailedToPlayEvent -= onRewardedVideoFailedToPlayEvent;

		// Fired when the user is eligible for a reward
		MoPubManager.onRewardedVideoReceivedRewardEvent -= onRewardedVideoReceivedRewardEvent;

		// Fired when the rewarded video ad is closed.
		MoPubManager.onRewardedVideoClosedEvent -= onRewardedVideoClosedEvent;

		// Fired when the user has been redirected to another application
		MoPubManager.onRewardedVideoLeavingApplicationEvent -= onRewardedVideoLeavingApplicationEvent;
	}

    #endregion

    #region Private Methods

	private void onAdLoadedEvent( float height ) {}

	private void onAdFailedEvent( string errorMsg ) {}

	private void onAdClickedEvent( string adUnitId ) {}

	private void onAdExpandedEvent( string adUnitId ) {}

	private void onAdCollapsedEvent( string adUnitId ) {}

	private void onInterstitialLoadedEvent( string adUnitId ) { adsManager.interstatialAdLoaded(adUnitId); }

	private void onInterstitialFailedEvent( string errorMsg ) {}

	/// <summary>
	/// Both the shown and the dismissed handler clear the flag and re-request, so one display
	/// issues two requests for the same unit. Clearing on show stops a second showInterstatial call
	/// from reusing the unit.
	/// </summary>
	private void onInterstitialShownEvent( string adUnitId ) { 
		adsManager.interstatialAdDismissed (adUnitId);
		MoPub.requestInterstitialAd( adUnitId, string.Empty );
	}

	private void onInterstitialClickedEvent( string adUnitId ) {}

	private void onInterstitialDismissedEvent( string adUnitId ) { 
		adsManager.interstatialAdDismissed (adUnitId);
		MoPub.requestInterstitialAd( adUnitId, string.Empty );
	}

    /// <summary>
    /// An expired unit is marked unloaded and re-requested, so the rotation can show it again once
    /// it reloads.
    /// </summary>
    private void onInterstitialExpiredEvent(string adUnitId)
    {
		adsManager.interstatialAdDismissed (adUnitId);
		MoPub.requestInterstitialAd( adUnitId, string.Empty );
    }

    /* Rewarded video */
    private void onRewardedVideoLoadedEvent( string adUnitId )
	{ 
		// Set when any rewarded unit loads, not only the one the rotation will show next.
		// RewardedVideoChecker polls this string.
		PlayerPrefs.SetString ("ActiveRewardedButton", "yes");
		List<MoPubManager.MoPubReward> availableRewards = MoPub.getAVailableRewards (adUnitId);
		adsManager.rewardedAdLoaded(adUnitId);
		// When the SDK returns null rewards, the mapping for the unit is removed.
		adsManager.loadAvailableRewards( adUnitId, availableRewards );
	}

	private void onRewardedVideoFailedEvent( string errorMsg ) {}
	private void onRewardedVideoExpiredEvent( string adUnitId ) { 
		adsManager.rewardedAdDismissed( adUnitId);
		// adsManager is used for the flag, while the request arguments come from
		// AdsManager.Instance. Both must be set.
		MoPub.requestRewardedVideo (adUnitId, AdsManager.Instance.mediationSettings, "rewarded, video, mopub", 37.7833, 122.4167, "customer101");
	}

	private void onRewardedVideoShownEvent( string adUnitId ) { 
		// Closed reads this string to decide between granting the reward and reporting it as not
		// shown.
		PlayerPrefs.SetString ("RewardedShown", "yes"); 
		adsManager.rewardedAdDismissed(adUnitId);
		MoPub.requestRewardedVideo (adUnitId, AdsManager.Instance.mediationSettings, "rewarded, video, mopub", 37.7833, 122.4167, "customer101");
	}
    private void onRewardedVideoClickedEvent(string adUnitId) { }
    private void onRewardedVideoFailedToPlayEvent(string errorMsg) { }
    /// <summary>
    /// The reward event is unused. Rewarding follows the RewardedShown flag checked when the video
    /// closes.
    /// </summary>
    private void onRewardedVideoReceivedRewardEvent(MoPubManager.RewardedVideoData rewardedVideoData) { }
    private void onRewardedVideoClosedEvent(string adUnitId)
	{ 
		// Shown must fire before Closed for the reward to be granted. RewardedShown goes back to
		// "no" only in GiveReward.
		if (PlayerPrefs.GetString ("RewardedShown", "no") == "yes") {
			PlayerPrefs.SetString ("RewardedVideoFinished", "yes");
		} else {
			PlayerPrefs.SetString ("RewardedNotShown", "yes");
		}
		adsManager.rewardedAdDismissed(adUnitId);
		MoPub.requestRewardedVideo (adUnitId, AdsManager.Instance.mediationSettings, "rewarded, video, mopub", 37.7833, 122.4167, "customer101");
	}

    private void onRewardedVideoLeavingApplicationEvent(string adUnitId) { }

    #endregion

}
