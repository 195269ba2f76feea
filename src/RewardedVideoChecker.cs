using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Polls the PlayerPrefs strings every frame because the listener writes only these strings and
/// holds no reference to this UI.
/// </summary>
public class RewardedVideoChecker : MonoBehaviour {

	public GameObject getMoreCoinsButton;
	public GameObject rewardedNotAvailableDlg;
	public Text coins;

	// Use this for initialization
	void Start () {
		getMoreCoinsButton.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetString ("ActiveRewardedButton", "no")=="yes"){
			getMoreCoinsButton.SetActive (true);
		}

		if (PlayerPrefs.GetString ("RewardedVideoFinished", "no") == "yes") {
			GiveReward ();
		}

		if (PlayerPrefs.GetString ("RewardedNotShown", "no") == "yes") {
			RewardedNotAvailable ();
		}

	}
	public void GiveReward(){
		onRewardedVideoFinishedActions ();
		// The flags are reset before the reward code runs, so the reward is given once and not on
		// every frame.
		PlayerPrefs.SetString ("RewardedVideoFinished", "no");
		PlayerPrefs.SetString ("RewardedShown", "no");
		ExecuteRewardedCode ();

		
	}


	private void RewardedNotAvailable(){
		rewardedNotAvailableDlg.SetActive (true);
		// Reset so the dialog opens once for each close that happened without a shown event.
		PlayerPrefs.SetString ("RewardedNotShown", "no");
		onRewardedVideoFinishedActions ();

	}

	private void onRewardedVideoFinishedActions(){
		PlayerPrefs.SetString ("ActiveRewardedButton", "no");
		getMoreCoinsButton.SetActive (false);
	}
	public void onOk()
	{
		rewardedNotAvailableDlg.SetActive (false);
	}
	/// <summary>
	/// A video watched to its end adds 100 coins to the total kept under "Coins" and shows it.
	/// </summary>
	public void ExecuteRewardedCode(){
		int total = PlayerPrefs.GetInt ("Coins", 0) + 100;
		PlayerPrefs.SetInt ("Coins", total);
		coins.text = total.ToString ();
	}
}
