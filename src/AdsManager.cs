using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Persists across scenes and rotates through the interstitial and rewarded ad units. It keeps a
/// loaded flag for each unit, and the current rotation index is stored in PlayerPrefs.
/// </summary>
public class AdsManager : MonoBehaviour
{
	[SerializeField] public string[]banner_adunit_array;
	[SerializeField] public string[]interstatial_adunit_array;
	[SerializeField] public string[]rewarded_adunit_array;
	[HideInInspector]
	public List<MoPubMediationSetting> mediationSettings;
	public static AdsManager Instance {get;set;}
	private Dictionary<string, List<MoPubManager.MoPubReward>> _adUnitToRewardsMapping = new Dictionary<string, List<MoPubManager.MoPubReward>>();
	private int no_of_interstatial_ids;
	private int no_of_rewarded_ids;
	private int banner_id;
	void Start()
	{
		// Instance is assigned only here in Start, so any script that uses AdsManager.Instance
		// must run after this Start.
		Instance = this;
		DontDestroyOnLoad(this.gameObject);
		initMopubAdUnits();
		// Interstitial rotation starts again at the first unit on every launch. Rewarded_id and
		// Banner_id keep their stored values between launches.
		PlayerPrefs.SetInt("Interstatial_id", 0);

	}

	//This method creates ad units and set intial parameters
	public void initMopubAdUnits()
	{
		//Calculating no of ad ids in arrays
		no_of_interstatial_ids = interstatial_adunit_array.Length - 1;
		// Both fields hold the highest valid index, not the count. For example, three units give
		// 2, and the show methods wrap back to 0 once the index reaches it.
		no_of_rewarded_ids = rewarded_adunit_array.Length - 1;
		// This class never writes Banner_id, so the stored value must be a valid index into
		// banner_adunit_array.
		banner_id = PlayerPrefs.GetInt("Banner_id", 0);

        //setting the loaded ads variable to default
      
        foreach (string bAutoId in interstatial_adunit_array)
            interstatialLoaded.Add(bAutoId, false);
        // Dictionary.Add throws on a duplicate key. Each array must therefore hold distinct ids,
        // and this method can run only once because the dictionaries are never cleared.
        foreach (string rAutoId in rewarded_adunit_array)
            rewardedLoaded.Add(rAutoId, false);

    //initialize the ad unit loaded codeless plugins
    MoPub.loadBannerPluginsForAdUnits(banner_adunit_array);
        MoPub.loadInterstitialPluginsForAdUnits(interstatial_adunit_array);
        MoPub.loadRewardedVideoPluginsForAdUnits(rewarded_adunit_array);
        //Starts a cache of rewarded videos for the provided app ids.
        if (!IsAdUnitArrayNullOrEmpty(rewarded_adunit_array))
            MoPub.initializeRewardedVideo();
		//We are getting the mediationSettings of the rewarded if any
		mediationSettings = GetMediationSettings ();
		//Request interstatial and rewarded ads
		requestInterstatials();
		// mediationSettings must be assigned before this call, which passes it to every rewarded
		// request. GetMediationSettings returns an empty list.
		requestRewardedVideo();
	}

	//This functiom creates a dictionary of interstatial ad ids to monitor its availability
	Dictionary<string, bool>interstatialLoaded =new Dictionary<string,bool>();
	/// <summary>
	/// The indexer adds an id that is not yet present, so a load event for an unlisted unit does
	/// not throw.
	/// </summary>
	public void interstatialAdLoaded(string adUnit)
	{
		interstatialLoaded [adUnit] = true;
	}

	public void interstatialAdDismissed(string adUnit)
	{
		interstatialLoaded [adUnit] = false;
	}

	//This functiom creates a dictionary of rewarded ad ids to monitor its availability
	Dictionary<string, bool> rewardedLoaded = new Dictionary<string, bool>();
	public void rewardedAdLoaded (string adUnit) { rewardedLoaded[adUnit] = true; }
	public void rewardedAdDismissed (string adUnit) { rewardedLoaded[adUnit] = false; }
	public void loadAvailableRewards(string adUnitId, List<MoPubManager.MoPubReward> availableRewards)
	{
		// The old entry is removed first, so a null rewards list clears it instead of leaving the
		// previous rewards in place.
		_adUnitToRewardsMapping.Remove( adUnitId );
		if( availableRewards != null)
		_adUnitToRewardsMapping[adUnitId] = availableRewards;
	}

	//This method checks if the loaded ad id array is empty
	private static bool IsAdUnitArrayNullOrEmpty(string [] adUnitArray)
	{
		return (adUnitArray == null || adUnitArray.Length == 0);
	}


	//Show Banner ad
	public void showBottomBanner()
	{   

		string bannerid;
		// An empty array falls back to an empty id instead of indexing out of range. A non-empty
		// array still relies on banner_id being in range.
		if (banner_adunit_array.Length == 0) {
			bannerid = string.Empty;
		} else {
			bannerid = banner_adunit_array[banner_id];
		}
		MoPub.createBanner ( bannerid, MoPubAdPosition.BottomCenter );
		MoPub.showBanner( bannerid, true );
	}
	public void showTopBanner()
	{
		string bannerid;
		if (banner_adunit_array.Length == 0) {
			bannerid = string.Empty;
		} else {
			bannerid = banner_adunit_array[banner_id];
		}
		MoPub.createBanner ( bannerid, MoPubAdPosition.TopCenter );
		MoPub.showBanner( bannerid, true );
	}
	//Hide banner ad
	public void hideBanner()
	{
		string bannerid;
		if (banner_adunit_array.Length == 0) {
			bannerid = string.Empty;
		} else {
			bannerid = banner_adunit_array[banner_id];
		}
		MoPub.showBanner( bannerid, false );
	}
	//destroy banner ad
	public void destroyBanner()
	{
		string bannerid;
		if (banner_adunit_array.Length == 0) {
			bannerid = string.Empty;
		} else {
			bannerid = banner_adunit_array[banner_id];
		}
		MoPub.destroyBanner( bannerid);
	}

	//Show Interstatial ad
	public void showInterstatial()
	{
		// The stored index must be within the array. With an empty array this indexing throws.
		int interstatial_id = PlayerPrefs.GetInt("Interstatial_id", 0);
		string interstatialid =  interstatial_adunit_array[interstatial_id];
		// If the current unit has not loaded, nothing is shown and the index stays the same. The
		// next call retries the same unit.
		if(interstatialLoaded[interstatialid])
		{
			// The index advances only after a show. With three units it cycles 0, 1, 2, 0.
			MoPub.showInterstitialAd(interstatialid);
			//After showing add moving to next add or resetting if all ads are used
			if (interstatial_id >= no_of_interstatial_ids) {
				PlayerPrefs.SetInt ("Interstatial_id", 0);
			} else {
				PlayerPrefs.SetInt ("Interstatial_id", interstatial_id + 1);
			}
		}
	}
	//Create new interstatials to avoid same ad ids close to each other
	private void requestInterstatials()
	{
		foreach (string adUnitId in interstatial_adunit_array)
		{
			MoPub.requestInterstitialAd( adUnitId, string.Empty );
		}
	}
	//This methos request rewarded video
	private void requestRewardedVideo()
	{
		foreach (string adUnitId in rewarded_adunit_array) {
			// The listener repeats these same arguments when it re-requests a rewarded unit, so
			// the two places must change together.
			MoPub.requestRewardedVideo (adUnitId, mediationSettings, "rewarded, video, mopub", 37.7833, 122.4167, "customer101" );
		}
	}

	//Show rewarded video ad
	public void showRewardedVideo()
	{
		// Rewarded_id is not reset at launch. If the array gets shorter, a stored index past its
		// end throws here.
		int rewarded_id = PlayerPrefs.GetInt("Rewarded_id", 0);
		string rewardedid = rewarded_adunit_array[rewarded_id];
		if(rewardedLoaded[rewardedid])
		{
			MoPub.showRewardedVideo(rewardedid);
			//After showing add moving to next add or resetting if all ads are used
			if (rewarded_id >= no_of_rewarded_ids) {
				PlayerPrefs.SetInt ("Rewarded_id", 0);
			} else {
				PlayerPrefs.SetInt ("Rewarded_id", rewarded_id + 1);
			}
		}
	}

	private List<MoPubMediationSetting> GetMediationSettings()
	{
		var result = new List<MoPubMediationSetting>();

		return result;
	}

	/* This method calls the show ad on the main menu play button
	 * We are using a software add counter to display ads or not
	 * We take j=Add ad on every jth click 
	 */
	public void showAdOnMainMenuPlayButton(int j)
	{   
          int play_click_count;
		// This counter starts at 1 and is read before it is incremented, so with j = 3 ads show on
		// clicks 3, 6, 9. j must be non-zero or the modulo throws.
		play_click_count = PlayerPrefs.GetInt ("play_click_count", 1);
		PlayerPrefs.SetInt ("play_click_count", play_click_count + 1);
		if (play_click_count % j == 0) {
			showInterstatial ();
		}
	}
	/* This method calls the show ad on the vehicle selection play button
	 * We are using a software add counter to display ads or not
	 * We take j=Add ad on every jth click 
	 */
	public void showAdOnVehicleSelectionPlayButton(int j )
	{   
		int play_click_count;
		// This counter starts at 0, so the first click already shows an ad. With j = 3 ads show on
		// clicks 1, 4, 7.
		play_click_count = PlayerPrefs.GetInt ("play_click_count1", 0);
		PlayerPrefs.SetInt ("play_click_count1", play_click_count + 1);
		if (play_click_count % j == 0) {
			showInterstatial ();
		}
	}


}
