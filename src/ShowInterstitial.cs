/*
 * Requests an interstitial from the shared AdsManager whenever this object becomes enabled.
 */
using UnityEngine;

public class ShowInterstitial : MonoBehaviour {

	private void OnEnable()
	{
		AdsManager.Instance.showInterstatial();
	}

}
