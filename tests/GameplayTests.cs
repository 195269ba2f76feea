/*
 * Tests CountSelection's objectives and level progress, the wolf's chase and bite, SwarmCenter's
 * turning, changeCamera's presets and CalculateDistance's printout, driving each through the
 * Scene. Level tests set LevelNo before scene.Start, since Start draws the objectives for the
 * stored level.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class GameplayTests : SceneTest
{
	string Objectives()
	{
		return Scene.Panel(scene.count._objectiveImage, scene.count.objectiveText);
	}

	// "carrot:5 Box:2" collects five carrots, then two boxes.
	void Collect(string items)
	{
		// Each item is tag:count, and an item without ":count" throws when its count is read.
		foreach (string item in items.Split(' '))
		{
			string[] tagAndCount = item.Split(':');
			for (int i = 0; i < int.Parse(tagAndCount[1]); i++)
				scene.count.setCount(tagAndCount[0]);
		}
	}

	[Fact]
	public void TheLevelsObjectivesAreDrawnAndItemsCountedByTheirExactTag()
	{
		PlayerPrefs.SetInt("LevelNo", 2);
		scene.Start();

		Assert.True(scene.count.Collection.activeSelf);
		Assert.Equal("box 0/4, sunflower 0/3, corn 0/5, pumpkin 0/4, fence 0/10", Objectives());
		// The dialogue panel shows the same objectives as the objectives panel.
		Assert.Equal(Objectives(), Scene.Panel(scene.count.dialogueImage, scene.count.dialogueText));

		// Only one of "box" and "Box" counts toward level 2, and "pumpcine" adds nothing to this
		// level's objectives.
		Collect("pumpcine:1 pumpkin:1 box:1 Box:1 fence:2");
		Assert.Equal("box 1/4, sunflower 0/3, corn 0/5, pumpkin 1/4, fence 2/10", Objectives());
	}

	[Fact]
	public void MeetingEveryTargetCompletesTheLevelAndSavesTheNext()
	{
		scene.Start();

		Collect("carrot:5 watermelon:4 Box:2 straw:2 waterbarrel:1");
		Assert.False(scene.count.levelComplete.activeSelf);
		// The second water barrel is the last target met.
		scene.count.setCount("waterbarrel");

		Assert.True(scene.count.levelComplete.activeSelf);
		Assert.False(scene.count.Collection.activeSelf);
		Assert.False(scene.audio.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
		// Redrawing for the saved level 1 shows the counts carried over from the first level:
		// carrot 5 of 6, and watermelon already past its 3.
		scene.count.OnSetObjective();
		Assert.Equal("carrot 5/6, box 2/3, pack 0/3, cabbage 0/2, watermelon 4/3", Objectives());
	}

	[Fact]
	public void TheLastLevelLeadsBackToLevelOne()
	{
		// Level 14 is the last, so completing it saves LevelNo as 1 rather than 15.
		PlayerPrefs.SetInt("LevelNo", 14);
		scene.Start();

		Collect("carrot:15 watermelon:20 pumpcine:20 fence:30 sunflower:25");
		Assert.True(scene.count.levelComplete.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
	}

	[Fact]
	public void TheWolfChasesTheGoatWithin40UnitsElseTheCar()
	{
		NavMeshAgent agent = scene.wolf.GetComponent<NavMeshAgent>();
		// Exactly 40 units is still within range.
		scene.goat.transform.position = new Vector3(40, 0, 0);
		scene.Start();
		scene.Frame(0.1f);
		Assert.True(agent.enabled);
		Assert.Equal(new Vector3(40, 0, 0), agent.destination);

		// At 41 units the goat is out of range, and the destination is left as it was.
		scene.goat.transform.position = new Vector3(41, 0, 0);
		scene.Frame(0.1f);
		Assert.Equal(new Vector3(40, 0, 0), agent.destination);

		// An inactive goat is ignored, so the wolf heads for the car at 30 units; past 40, the car
		// is dropped too.
		scene.goat.SetActive(false);
		scene.Frame(0.1f);
		Assert.Equal(new Vector3(0, 0, 30), agent.destination);
		scene.car.transform.position = new Vector3(0, 0, 41);
		scene.Frame(0.1f);
		Assert.Equal(new Vector3(0, 0, 30), agent.destination);
	}

	[Fact]
	public void TheGoatTouchingTheWolfStopsTimeAndOpensTheFailedPanel()
	{
		scene.Start();
		scene.wolf.gameObject.SendMessage("OnTriggerEnter", scene.goat.GetComponent<Collider>());

		Assert.True(scene.wolf.GetComponent<Animation>().IsPlaying("standBite"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(scene.wolf.failed.activeSelf);

		// The bite animation depends on the object's name: WOLF plays standBite and BEAR plays
		// bite.
		scene.wolf.gameObject.name = "BEAR";
		scene.wolf.gameObject.SendMessage("OnTriggerEnter", scene.goat.GetComponent<Collider>());
		Assert.True(scene.wolf.GetComponent<Animation>().IsPlaying("bite"));
	}

	[Fact]
	public void TheSwarmCentreStartsAtARandomYawAndTurnsSpeedDegreesASecond()
	{
		scene.Start();
		float yaw = scene.swarm.transform.eulerAngles.y;
		Assert.InRange(yaw, 0f, 360f);

		scene.Frame(0.5f);
		// Speed 30 × deltaTime 0.5 gives 15 degrees. The modulo covers a start above 345, so 350
		// turns to 5, and the check uses three decimals.
		Assert.Equal((yaw + 15f) % 360f, scene.swarm.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void TheCameraButtonStepsThroughThreePresetsForTheCarAndTheGoat()
	{
		scene.Start();
		float[] presets = new float[6];
		for (int press = 0; press < 3; press++)
		{
			scene.cameraButton.ChangeCamera();
			presets[press * 2] = scene.follow.distance;
			presets[press * 2 + 1] = scene.follow.height;
		}
		// Presses one to three give (distance, height) of (1, 0.53), (7, 3) and (5, 2.5) for the
		// target named CameraTarget.
		Assert.Equal(new[] { 1f, 0.53f, 7f, 3f, 5f, 2.5f }, presets);
		Assert.True(scene.sound.buttonClick.isPlaying);

		// Other target names pick other presets: a goat target gets height 0.5, and an unknown
		// name falls back to distance 1 and height 0.5.
		scene.follow.target.name = "GoatCameraTarget";
		scene.cameraButton.ChangeCamera();
		Assert.Equal(0.5f, scene.follow.height);

		scene.follow.target.name = "Tree";
		scene.cameraButton.ChangeCamera();
		Assert.Equal(1f, scene.follow.distance);
		Assert.Equal(0.5f, scene.follow.height);
	}

	[Fact]
	public void TheDistanceToThePlayerIsPrintedEveryFrame()
	{
		scene.Start();
		scene.goat.transform.position = new Vector3(3, 4, 0);
		scene.Frame(0.1f);
		scene.Frame(0.1f);

		// The goat at (3, 4, 0) is printed as 5, once on each of the two frames.
		Assert.Equal(2, System.Array.FindAll(Lines(), line => line == "5").Length);
	}
}
