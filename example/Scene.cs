// The engine's part: builds the objects that the game's scenes hold, with the real components from
// src/ and their inspector fields set, and runs Start and Update in the engine's order. The start
// (Program.cs) and the tests join the scripts through it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

/// <summary>
/// Every object is made through Make, so objects lists them in creation order, which is also the
/// order Start and Update reach them.
/// </summary>
public class Scene
{
	public readonly List<GameObject> objects = new List<GameObject>();
	public AdsManager ads;
	public AdsManagerEventListener listener;
	public RewardedVideoChecker checker;
	public GameObject interstitialPanel;
	public CountSelection count;
	public GameObject audio;
	public GameObject goat, car;
	public Agent wolf;
	public SwarmCenter swarm;
	public SoundManager sound;
	public SmoothFollow follow;
	public changeCamera cameraButton;
	public CalculateDistance distance;

	public Scene()
	{
		// The listener shares the AdsManager's object, so deactivating that object unhooks it from
		// MoPubManager's events.
		GameObject adsObject = Make("AdsManager");
		ads = adsObject.AddComponent<AdsManager>();
		ads.banner_adunit_array = new[] { "banner-1" };
		ads.interstatial_adunit_array = new[] { "interstitial-1", "interstitial-2", "interstitial-3" };
		ads.rewarded_adunit_array = new[] { "rewarded-1", "rewarded-2" };
		listener = adsObject.AddComponent<AdsManagerEventListener>();

		checker = Make("RewardedCanvas").AddComponent<RewardedVideoChecker>();
		checker.getMoreCoinsButton = Make("GetMoreCoinsButton");
		checker.rewardedNotAvailableDlg = Make("RewardedNotAvailableDialog");
		// Hidden from the start, the dialog object gets no Start or Update from this class until
		// it is shown.
		checker.rewardedNotAvailableDlg.SetActive(false);
		checker.coins = Make("Coins").AddComponent<Text>();

		interstitialPanel = Make("PausePanel");
		// The panel is deactivated before ShowInterstitial is added. Its OnEnable therefore does
		// not run now, only each time the panel is activated.
		interstitialPanel.SetActive(false);
		interstitialPanel.AddComponent<ShowInterstitial>();

		count = Make("Collector").AddComponent<CountSelection>();
		count._objectiveImage = Slots<Image>("ObjectiveImage");
		count.objectiveText = Slots<Text>("ObjectiveText");
		count.dialogueImage = Slots<Image>("DialogueImage");
		count.dialogueText = Slots<Text>("DialogueText");
		// Each sprite carries only the name that Panel prints, such as "carrot".
		count.cabbage = Art("cabbage");
		count.pumpkin = Art("pumpkin");
		count.corn = Art("corn");
		count.barrel = Art("barrel");
		count._waterbarrel = Art("waterbarrel");
		count.carrot = Art("carrot");
		count.fence = Art("fence");
		count.sunflower = Art("sunflower");
		count.straw = Art("straw");
		count.watermelon = Art("watermelon");
		count.box = Art("box");
		count.pack = Art("pack");
		count.gascylinder = Art("gascylinder");
		count.levelComplete = Make("LevelComplete");
		count.levelComplete.SetActive(false);
		count.Collection = Make("Collection");
		count.Collection.SetActive(false);
		audio = Make("Audio");

		goat = Make("Goat");
		// The wolf's trigger reacts to this tag.
		goat.tag = "Goat";
		goat.AddComponent<Collider>();
		goat.transform.position = new Vector3(10, 0, 0);
		car = Make("Car");
		car.transform.position = new Vector3(0, 0, 30);
		GameObject wolfObject = Make("WOLF");
		// The agent is disabled here and is enabled by the chase on its first frame.
		wolfObject.AddComponent<NavMeshAgent>().enabled = false;
		wolfObject.AddComponent<Animation>();
		wolf = wolfObject.AddComponent<Agent>();
		wolf.Goat = goat.transform;
		wolf.Car = car.transform;
		wolf.failed = Make("FailedPanel");
		wolf.failed.SetActive(false);

		swarm = Make("SwarmCenter").AddComponent<SwarmCenter>();
		swarm.speed = 30;

		sound = Make("SoundManager").AddComponent<SoundManager>();
		sound.buttonClick = sound.gameObject.AddComponent<AudioSource>();
		GameObject camera = Make("Main Camera");
		follow = camera.AddComponent<SmoothFollow>();
		// changeCamera picks its presets by the target's name: "CameraTarget" gives the three car
		// presets, while "GoatCameraTarget" and other names give others.
		follow.target = Make("CameraTarget").transform;
		cameraButton = camera.AddComponent<changeCamera>();
		cameraButton.SM = follow;

		distance = Make("DistanceReadout").AddComponent<CalculateDistance>();
		// The distance readout measures to the goat.
		distance.Player = goat;
	}

	public void Start()
	{
		Send("Start");
	}

	public void Frame(float deltaTime)
	{
		// Set before Update so every script reads the same step; the stub does not scale it by
		// Time.timeScale.
		Time.deltaTime = deltaTime;
		Send("Update");
	}

	public void Destroy()
	{
		// Each object leaves Find and FindObjectOfType, and active ones get OnDisable first.
		foreach (GameObject go in objects)
			Object.Destroy(go);
	}

	// A panel of five icons and texts as the player reads it, "carrot 0/5, watermelon 0/4, ...".
	public static string Panel(Image[] images, Text[] texts)
	{
		// Image i is paired with text i, so texts needs at least as many entries as images.
		return string.Join(", ", images.Select((image, i) => image.sprite.name + " " + texts[i].text));
	}

	void Send(string message)
	{
		// Only active objects get the message, and SendMessage does not check Behaviour.enabled,
		// so a disabled script still gets Start and Update. An object inactive when Start() runs
		// never gets Start from this class later.
		foreach (GameObject go in objects)
			if (go.activeSelf)
				go.SendMessage(message);
	}

	GameObject Make(string name)
	{
		GameObject go = new GameObject(name);
		objects.Add(go);
		return go;
	}

	// The five slots of a panel, each on its own object: name0 to name4.
	T[] Slots<T>(string name) where T : Component, new()
	{
		// Five slots, the size of each objectives and dialogue panel.
		T[] slots = new T[5];
		for (int i = 0; i < 5; i++)
			slots[i] = Make(name + i).AddComponent<T>();
		return slots;
	}

	// Blank placeholder art: a sprite that carries only its name.
	static Sprite Art(string name)
	{
		return new Sprite { name = name };
	}
}
