/*
 * Tests AdsManager and AdsManagerEventListener through the Scene and the MoPub stub. Each test
 * plays the ad network by raising MoPubManager's events, then checks PlayerPrefs and what the stub
 * logged. A unit counts as loaded only after its loaded event, and shown, dismissed, closed or
 * expired events take it out again. Most tests therefore call LoadAll after scene.Start, before
 * any show. Expected strings are the text the stub logs after each call's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class AdsTests : SceneTest
{
	/// <summary>
	/// Matches the stub's requestRewardedVideo log for the fixed arguments AdsManager passes with
	/// every rewarded request, with no mediation settings.
	/// </summary>
	const string RewardedArguments = " (0 mediation settings, rewarded, video, mopub, 37.7833, 122.4167, customer101)";

	void LoadAll()
	{
		// Plays the network reporting every interstitial and rewarded unit loaded, which a show
		// needs.
		foreach (string unit in scene.ads.interstatial_adunit_array)
			MoPubManager.onInterstitialLoadedEvent(unit);
		foreach (string unit in scene.ads.rewarded_adunit_array)
			MoPubManager.onRewardedVideoLoadedEvent(unit);
	}

	[Fact]
	public void StartUpResetsTheInterstitialRotationAndRequestsEveryUnitNotYetLoaded()
	{
		// Ids are stored before Start: the interstitial one is reset to 0, and the rewarded one is
		// kept.
		PlayerPrefs.SetInt("Interstatial_id", 2);
		PlayerPrefs.SetInt("Rewarded_id", 1);
		scene.Start();

		Assert.Same(scene.ads, AdsManager.Instance);
		Assert.Equal(0, PlayerPrefs.GetInt("Interstatial_id"));
		Assert.Equal(1, PlayerPrefs.GetInt("Rewarded_id"));
		Assert.Equal(new[] { "banner-1" }, Calls("loadBannerPluginsForAdUnits"));
		Assert.Equal(new[] { "interstitial-1, interstitial-2, interstitial-3" }, Calls("loadInterstitialPluginsForAdUnits"));
		Assert.Equal(new[] { "rewarded-1, rewarded-2" }, Calls("loadRewardedVideoPluginsForAdUnits"));
		Assert.Single(Lines(), "MoPub initializeRewardedVideo");
		// With nothing loaded yet, Start requests every unit of both kinds once.
		Assert.Equal(new[] { "interstitial-1", "interstitial-2", "interstitial-3" }, Calls("requestInterstitialAd"));
		Assert.Equal(new[] { "rewarded-1" + RewardedArguments, "rewarded-2" + RewardedArguments }, Calls("requestRewardedVideo"));

		// No unit has loaded, so neither show reaches the SDK.
		scene.ads.showInterstatial();
		scene.ads.showRewardedVideo();
		Assert.Empty(Calls("showInterstitialAd"));
		Assert.Empty(Calls("showRewardedVideo"));
	}

	[Fact]
	public void StartUpWithoutRewardedUnitsDoesNotInitializeRewardedVideo()
	{
		// An empty rewarded list means no rewarded-video set-up at all.
		scene.ads.rewarded_adunit_array = new string[0];
		scene.Start();

		Assert.DoesNotContain("MoPub initializeRewardedVideo", Lines());
	}

	[Fact]
	public void BannersUseTheUnitAtBannerIdOrAnEmptyId()
	{
		scene.ads.banner_adunit_array = new[] { "banner-1", "banner-2" };
		// Banner_id chooses the banner unit, here index 1, which is banner-2.
		PlayerPrefs.SetInt("Banner_id", 1);
		scene.Start();

		scene.ads.showBottomBanner();
		scene.ads.showTopBanner();
		scene.ads.hideBanner();
		scene.ads.destroyBanner();
		Assert.Equal(new[] { "banner-2 at BottomCenter", "banner-2 at TopCenter" }, Calls("createBanner"));
		// Each show call turns the banner on, and hideBanner turns it off.
		Assert.Equal(new[] { "banner-2 True", "banner-2 True", "banner-2 False" }, Calls("showBanner"));
		Assert.Equal(new[] { "banner-2" }, Calls("destroyBanner"));

		// With no banner units the id passed is empty, so the log reads " at TopCenter".
		scene.ads.banner_adunit_array = new string[0];
		scene.ads.showTopBanner();
		Assert.Equal(" at TopCenter", Calls("createBanner").Last());
	}

	[Fact]
	public void InterstitialsShowInTurnAndWrapToTheFirst()
	{
		scene.Start();
		LoadAll();

		// Three units and four shows: the fourth wraps to interstitial-1 and leaves the index at
		// 1.
		for (int show = 0; show < 4; show++)
			scene.ads.showInterstatial();
		Assert.Equal(new[] { "interstitial-1", "interstitial-2", "interstitial-3", "interstitial-1" }, Calls("showInterstitialAd"));
		Assert.Equal(1, PlayerPrefs.GetInt("Interstatial_id"));
	}

	[Fact]
	public void RewardedVideosShowInTurnAndWrapToTheFirst()
	{
		scene.Start();
		LoadAll();

		// Two units and three shows: the third wraps to rewarded-1.
		for (int show = 0; show < 3; show++)
			scene.ads.showRewardedVideo();
		Assert.Equal(new[] { "rewarded-1", "rewarded-2", "rewarded-1" }, Calls("showRewardedVideo"));
		Assert.Equal(1, PlayerPrefs.GetInt("Rewarded_id"));
	}

	[Fact]
	public void AUnitNotLoadedShowsNothingAndKeepsItsIndex()
	{
		scene.Start();
		// Only the second units load. Index 0 is not loaded, so nothing shows and neither index
		// skips ahead to a loaded unit.
		MoPubManager.onInterstitialLoadedEvent("interstitial-2");
		MoPubManager.onRewardedVideoLoadedEvent("rewarded-2");

		scene.ads.showInterstatial();
		scene.ads.showRewardedVideo();
		Assert.Empty(Calls("showInterstitialAd"));
		Assert.Empty(Calls("showRewardedVideo"));
		Assert.Equal(0, PlayerPrefs.GetInt("Interstatial_id"));
		Assert.Equal(0, PlayerPrefs.GetInt("Rewarded_id"));
	}

	[Fact]
	public void ThePausePanelShowsAnInterstitialEachTimeItIsEnabled()
	{
		scene.Start();
		LoadAll();

		// The deactivation in between is needed, since OnEnable runs only when the panel goes from
		// inactive to active.
		scene.interstitialPanel.SetActive(true);
		scene.interstitialPanel.SetActive(false);
		scene.interstitialPanel.SetActive(true);
		Assert.Equal(new[] { "interstitial-1", "interstitial-2" }, Calls("showInterstitialAd"));
	}

	[Fact]
	public void PlayButtonsShowAnAdOnTheirOwnClicks()
	{
		scene.Start();
		LoadAll();

		// With j = 3 the main menu shows an ad on every third click starting at 3, and the vehicle
		// selection on every third click starting at the first.
		Assert.Equal(new[] { 3, 6 }, ClicksThatShow(6, () => scene.ads.showAdOnMainMenuPlayButton(3)));
		Assert.Equal(new[] { 1, 4, 7 }, ClicksThatShow(7, () => scene.ads.showAdOnVehicleSelectionPlayButton(3)));
	}

	List<int> ClicksThatShow(int clicks, Action click)
	{
		List<int> shown = new List<int>();
		// A click counts as showing when the number of logged showInterstitialAd calls grew during
		// it.
		for (int i = 1; i <= clicks; i++)
		{
			int before = Calls("showInterstitialAd").Length;
			click();
			if (Calls("showInterstitialAd").Length > before)
				shown.Add(i);
		}
		return shown;
	}

	[Fact]
	public void TheListenerHearsEveryEventWhileEnabledOnly()
	{
		// The reflection reads every public static field of MoPubManager. The listener must
		// therefore hook all of them while enabled and unhook all of them on OnDisable.
		FieldInfo[] events = typeof(MoPubManager).GetFields(BindingFlags.Public | BindingFlags.Static);
		Assert.All(events, field => Assert.NotNull(field.GetValue(null)));

		scene.listener.gameObject.SetActive(false);
		Assert.All(events, field => Assert.Null(field.GetValue(null)));
	}

	[Fact]
	public void ShownDismissedClosedOrExpiredUnitsAreNotLoadedAndRequestedAgain()
	{
		scene.Start();
		// Each round loads interstitial-1, ends it with one event and tries to show it. Nothing
		// shows, and each of the three ends re-requests the unit, giving four requests together
		// with the one from Start.
		foreach (Action<string> done in new[] { MoPubManager.onInterstitialShownEvent, MoPubManager.onInterstitialDismissedEvent, MoPubManager.onInterstitialExpiredEvent })
		{
			MoPubManager.onInterstitialLoadedEvent("interstitial-1");
			done("interstitial-1");
			scene.ads.showInterstatial();
		}
		foreach (Action<string> done in new[] { MoPubManager.onRewardedVideoShownEvent, MoPubManager.onRewardedVideoClosedEvent, MoPubManager.onRewardedVideoExpiredEvent })
		{
			MoPubManager.onRewardedVideoLoadedEvent("rewarded-1");
			done("rewarded-1");
			scene.ads.showRewardedVideo();
		}

		Assert.Empty(Calls("showInterstitialAd"));
		Assert.Empty(Calls("showRewardedVideo"));
		Assert.Equal(4, Calls("requestInterstitialAd").Count(unit => unit == "interstitial-1"));
		Assert.Equal(4, Calls("requestRewardedVideo").Count(unit => unit == "rewarded-1" + RewardedArguments));
	}

	[Fact]
	public void ARewardedVideoWatchedToItsEndGivesOneHundredCoinsOnce()
	{
		// 50 stored coins plus the 100-coin reward gives 150.
		PlayerPrefs.SetInt("Coins", 50);
		scene.Start();
		Assert.False(scene.checker.getMoreCoinsButton.activeSelf);

		MoPubManager.onRewardedVideoLoadedEvent("rewarded-1");
		// After the loaded event and one frame, ActiveRewardedButton is "yes" and the button is
		// shown.
		scene.Frame(0.1f);
		Assert.Equal("yes", PlayerPrefs.GetString("ActiveRewardedButton"));
		Assert.True(scene.checker.getMoreCoinsButton.activeSelf);

		scene.ads.showRewardedVideo();
		MoPubManager.onRewardedVideoShownEvent("rewarded-1");
		MoPubManager.onRewardedVideoClosedEvent("rewarded-1");
		// Shown followed by closed flags the video as finished at once, before any frame.
		Assert.Equal("yes", PlayerPrefs.GetString("RewardedVideoFinished"));
		// The coins, the flag reset and the hidden button are checked only after two frames.
		scene.Frame(0.1f);
		scene.Frame(0.1f);

		Assert.Equal(150, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("150", scene.checker.coins.text);
		Assert.False(scene.checker.getMoreCoinsButton.activeSelf);
		Assert.Equal("no", PlayerPrefs.GetString("RewardedVideoFinished"));
		Assert.Equal("no", PlayerPrefs.GetString("RewardedShown"));
		Assert.False(scene.checker.rewardedNotAvailableDlg.activeSelf);
	}

	[Fact]
	public void ARewardedVideoClosedWithoutBeingShownOpensTheNotAvailableDialogOnce()
	{
		scene.Start();
		MoPubManager.onRewardedVideoLoadedEvent("rewarded-1");
		scene.ads.showRewardedVideo();
		// Closed with no shown event sets RewardedNotShown rather than RewardedVideoFinished.
		MoPubManager.onRewardedVideoClosedEvent("rewarded-1");
		Assert.Equal("yes", PlayerPrefs.GetString("RewardedNotShown"));
		scene.Frame(0.1f);

		Assert.True(scene.checker.rewardedNotAvailableDlg.activeSelf);
		Assert.False(scene.checker.getMoreCoinsButton.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		// onOk and one frame hide the dialog again.
		scene.checker.onOk();
		scene.Frame(0.1f);
		Assert.False(scene.checker.rewardedNotAvailableDlg.activeSelf);
	}
}
