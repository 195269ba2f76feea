using UnityEngine;

/// <summary>
/// Plays the game's interface sounds. Instance is set when it wakes, so buttons can reach it from
/// any scene.
/// </summary>
public class SoundManager : MonoBehaviour {

	public AudioSource buttonClick;
	public static SoundManager Instance {get;set;}

	void Awake () {
		Instance = this;
	}

	public void ButtonSound(){
		buttonClick.Play ();
	}
}
