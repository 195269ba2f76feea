using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine and the SDK hold static state (PlayerPrefs, Time, the SDK's events, the objects
// alive), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds the scene as the start does, from empty PlayerPrefs, reads what the scripts
/// and the SDK stand-in logged, and destroys the scene's objects when it ends.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected readonly Scene scene;
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Console.SetOut(log);
		scene = new Scene();
	}

	protected string[] Lines()
	{
		return log.ToString().Split(Environment.NewLine);
	}

	/// <summary>What the SDK was asked by one call, in order: "requestInterstitialAd" gives the unit ids.</summary>
	protected string[] Calls(string call)
	{
		string start = "MoPub " + call + ": ";
		return Lines().Where(line => line.StartsWith(start)).Select(line => line.Substring(start.Length)).ToArray();
	}

	public void Dispose()
	{
		scene.Destroy();
		Console.SetOut(console);
	}
}
