// The start: a short scripted run of the game's scripts. Scene does the engine's part; here the
// player presses the buttons, collects items and meets the wolf, and the ad network answers the
// SDK's requests and shows by raising MoPubManager's events. Each job prints what it did.
using System;
using UnityEngine;
using UnityEngine.AI;

// Building the scene runs each component's Awake as it is added, and OnEnable on active objects.
// The listener is therefore already hooked to MoPubManager's events before Start.
Scene scene = new Scene();
AdsManager ads = scene.ads;

Console.WriteLine("== Start: Awake and OnEnable ran as each object was made; now Start for all");
scene.Start();
// The swarm centre picks its random yaw in Start, so the yaw is read here, before any frame turns
// it. The last section prints it beside a later turn.
float startYaw = scene.swarm.transform.eulerAngles.y;
// Start resets Interstatial_id to 0 and leaves a stored Rewarded_id as it is.
Console.WriteLine("AdsManager.Instance set: " + (AdsManager.Instance == ads) + "; Interstatial_id " + PlayerPrefs.GetInt("Interstatial_id") + ", Rewarded_id " + PlayerPrefs.GetInt("Rewarded_id"));
Console.WriteLine("get-more-coins button shown: " + scene.checker.getMoreCoinsButton.activeSelf);

Console.WriteLine("== Ad network: every requested unit loads; one frame (CalculateDistance prints each frame)");
// Start only requested the units. Until a unit is reported loaded, a show call for it shows
// nothing and the index stays where it is.
foreach (string unit in ads.interstatial_adunit_array)
	MoPubManager.onInterstitialLoadedEvent(unit);
foreach (string unit in ads.rewarded_adunit_array)
	MoPubManager.onRewardedVideoLoadedEvent(unit);
// A frame lets RewardedVideoChecker's Update see the loaded rewarded unit and show the
// get-more-coins button.
scene.Frame(0.5f);
Console.WriteLine("ActiveRewardedButton " + PlayerPrefs.GetString("ActiveRewardedButton") + "; get-more-coins button shown: " + scene.checker.getMoreCoinsButton.activeSelf);

Console.WriteLine("== Banners");
ads.showBottomBanner();
ads.showTopBanner();
ads.hideBanner();
ads.destroyBanner();

Console.WriteLine("== Interstitial rotation");
// Three units and four shows give interstitial-1, -2, -3 and then interstitial-1 again, leaving
// Interstatial_id at 1.
for (int show = 0; show < 4; show++)
	Console.WriteLine(Interstitial(ads.showInterstatial));
// The unit due next is marked expired, so the following show finds it not loaded: nothing is shown
// and the index stays until it loads again.
string next = ads.interstatial_adunit_array[PlayerPrefs.GetInt("Interstatial_id")];
MoPubManager.onInterstitialExpiredEvent(next);
Console.WriteLine("after " + next + " expired: " + Interstitial(ads.showInterstatial));
MoPubManager.onInterstitialLoadedEvent(next);
Console.WriteLine("after " + next + " loaded again: " + Interstitial(ads.showInterstatial));
// Activating the panel runs ShowInterstitial's OnEnable, which shows the next unit in the
// rotation.
Console.WriteLine("pause panel opened: " + Interstitial(() => scene.interstitialPanel.SetActive(true)));
// Deactivated again, since the stub runs OnEnable only when the active state changes.
scene.interstitialPanel.SetActive(false);

Console.WriteLine("== Play-button ads: main menu and vehicle selection, j = 3");
// From a fresh start the tests see main menu clicks 3 and 6 show an ad, and vehicle selection
// clicks 1 and 4. This run prints what it finds after the earlier shows.
for (int click = 1; click <= 6; click++)
	Console.WriteLine("main menu click " + click + ": " + Interstitial(() => ads.showAdOnMainMenuPlayButton(3)));
for (int click = 1; click <= 4; click++)
	Console.WriteLine("vehicle selection click " + click + ": " + Interstitial(() => ads.showAdOnVehicleSelectionPlayButton(3)));

Console.WriteLine("== Rewarded video watched to its end");
// The unit is read before showing, since showRewardedVideo moves Rewarded_id on to the next unit.
string rewarded = ads.rewarded_adunit_array[PlayerPrefs.GetInt("Rewarded_id")];
ads.showRewardedVideo();
// Shown and then closed marks the video as watched to its end, and RewardedVideoFinished becomes
// "yes" at once.
MoPubManager.onRewardedVideoShownEvent(rewarded);
MoPubManager.onRewardedVideoClosedEvent(rewarded);
Console.WriteLine("RewardedShown " + PlayerPrefs.GetString("RewardedShown") + ", RewardedVideoFinished " + PlayerPrefs.GetString("RewardedVideoFinished") + ", Rewarded_id " + PlayerPrefs.GetInt("Rewarded_id"));
// On this frame RewardedVideoChecker adds the 100-coin reward and clears the flags.
scene.Frame(0.5f);
Console.WriteLine("coins shown: " + scene.checker.coins.text + "; Coins " + PlayerPrefs.GetInt("Coins") + "; RewardedVideoFinished " + PlayerPrefs.GetString("RewardedVideoFinished") + "; get-more-coins button shown: " + scene.checker.getMoreCoinsButton.activeSelf);

Console.WriteLine("== Rewarded video closed without being shown");
rewarded = ads.rewarded_adunit_array[PlayerPrefs.GetInt("Rewarded_id")];
ads.showRewardedVideo();
// The failure event carries a message, not a unit. The close that follows comes with no shown
// event, so RewardedNotShown is set instead of a reward.
MoPubManager.onRewardedVideoFailedToPlayEvent("playback error");
MoPubManager.onRewardedVideoClosedEvent(rewarded);
// The frame opens the not-available dialog; onOk closes it again.
scene.Frame(0.5f);
Console.WriteLine("not-available dialog shown: " + scene.checker.rewardedNotAvailableDlg.activeSelf + "; RewardedNotShown " + PlayerPrefs.GetString("RewardedNotShown") + "; Rewarded_id " + PlayerPrefs.GetInt("Rewarded_id"));
scene.checker.onOk();
Console.WriteLine("after OK, not-available dialog shown: " + scene.checker.rewardedNotAvailableDlg.activeSelf);

// With LevelNo not yet stored, GetInt gives 0, and the first level's objectives are drawn.
Console.WriteLine("== Level objectives, level " + PlayerPrefs.GetInt("LevelNo"));
Console.WriteLine("collection panel shown: " + scene.count.Collection.activeSelf);
Console.WriteLine("objective: " + Scene.Panel(scene.count._objectiveImage, scene.count.objectiveText));
Console.WriteLine("dialogue:  " + Scene.Panel(scene.count.dialogueImage, scene.count.dialogueText));
// Tags are matched exactly: the two "Box" count, "box" counts nothing, and only one of the two
// water barrels needed is given.
foreach (string tag in new[] { "carrot", "carrot", "carrot", "carrot", "carrot", "watermelon", "watermelon", "watermelon", "watermelon", "Box", "box", "Box", "straw", "straw", "waterbarrel" })
	scene.count.setCount(tag);
Console.WriteLine("one water barrel short (\"box\" counted nothing): " + Scene.Panel(scene.count._objectiveImage, scene.count.objectiveText) + "; level complete shown: " + scene.count.levelComplete.activeSelf);
// The last water barrel completes the level: the complete panel shows, the collection panel and
// Audio hide, and LevelNo is saved as 1.
scene.count.setCount("waterbarrel");
Console.WriteLine("last item collected: " + Scene.Panel(scene.count._objectiveImage, scene.count.objectiveText));
Console.WriteLine("level complete shown: " + scene.count.levelComplete.activeSelf + ", collection panel shown: " + scene.count.Collection.activeSelf + ", Audio active: " + scene.audio.activeSelf + ", LevelNo now " + PlayerPrefs.GetInt("LevelNo"));

Console.WriteLine("== Chase");
// The agent starts disabled in Scene. Earlier frames enabled it and set its destination to the
// goat, 10 units away and inside the 40-unit range.
NavMeshAgent agent = scene.wolf.GetComponent<NavMeshAgent>();
Console.WriteLine("goat 10 units away: agent enabled " + agent.enabled + ", destination " + agent.destination);
// With the goat inactive, the wolf turns to the car, 30 units away.
scene.goat.SetActive(false);
scene.Frame(0.5f);
Console.WriteLine("goat gone, car 30 units away: destination " + agent.destination);
// At 100 units the car is past the 40-unit range, so no new destination is set and the old one
// stays.
scene.car.transform.position = new Vector3(0, 0, 100);
scene.Frame(0.5f);
Console.WriteLine("car driven 100 units away: destination stays " + agent.destination);
scene.goat.SetActive(true);
// SendMessage with the goat's collider calls the wolf's OnTriggerEnter. The goat is tagged "Goat",
// and the object named WOLF plays standBite, where one named BEAR plays bite.
scene.wolf.gameObject.SendMessage("OnTriggerEnter", scene.goat.GetComponent<Collider>());
Console.WriteLine("goat touched the wolf: standBite playing " + scene.wolf.GetComponent<Animation>().IsPlaying("standBite") + ", Time.timeScale " + Time.timeScale + ", failed panel shown " + scene.wolf.failed.activeSelf);

Console.WriteLine("== Swarm centre, 30 degrees a second");
// Time.timeScale is now 0, but the stub does not scale deltaTime by it, so the swarm still turns
// 30 × 0.5 = 15 degrees; a yaw of 350 wraps to 5.
float yaw = scene.swarm.transform.eulerAngles.y;
scene.Frame(0.5f);
Console.WriteLine("random yaw at start " + startYaw.ToString("F2") + "; one more frame of 0.5 s turns it from " + yaw.ToString("F2") + " to " + scene.swarm.transform.eulerAngles.y.ToString("F2"));

Console.WriteLine("== Camera presets, target " + scene.follow.target.name);
// For a target named CameraTarget the presses give distance and height of (1, 0.53), (7, 3) and
// (5, 2.5), and each press plays the button click.
for (int press = 1; press <= 3; press++)
{
	scene.cameraButton.ChangeCamera();
	Console.WriteLine("press " + press + ": distance " + scene.follow.distance + ", height " + scene.follow.height + ", button sound playing " + scene.sound.buttonClick.isPlaying);
}

Console.WriteLine("== Distance readout: the goat moves to (3, 4, 0); one frame, CalculateDistance prints");
// The goat at (3, 4, 0) is printed as 5, the hypotenuse of a 3-4-5 triangle.
scene.goat.transform.position = new Vector3(3, 4, 0);
scene.Frame(0.5f);

// The network's part for interstitials: a unit that was shown is reported shown and dismissed,
// then loads again.
string Interstitial(Action press)
{
	// The index is read before pressing, so a show is known by the id having moved on, and unit is
	// the one just shown.
	int index = PlayerPrefs.GetInt("Interstatial_id");
	string unit = ads.interstatial_adunit_array[index];
	press();
	if (PlayerPrefs.GetInt("Interstatial_id") == index)
		return "nothing shown, Interstatial_id stays " + index;
	// Shown and dismissed mark the unit not loaded. The loaded event puts it back, so the rotation
	// can show it when it comes round again.
	MoPubManager.onInterstitialShownEvent(unit);
	MoPubManager.onInterstitialDismissedEvent(unit);
	MoPubManager.onInterstitialLoadedEvent(unit);
	return unit + " shown, Interstatial_id now " + PlayerPrefs.GetInt("Interstatial_id");
}
