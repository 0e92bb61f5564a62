/*
 * Shows ads when the game's screen state changes, reading every setting and flag from the static
 * AdConstants class. Awake spawns the ad network manager prefabs. A caller then sets
 * AdConstants.currentState and calls ChangeState. ChangeState gates each state on a random roll,
 * then walks numbered priority slots: it writes AdConstants.adPriorityNumber and calls that
 * state's interstitial or banner method once per slot. Each of those methods fires any network
 * whose configured slot string equals the current slot, and it stops firing once a manager clears
 * shouldAdDisplay or shouldBannerAdDisplay.
 */
using UnityEngine;
using System.Collections;

public class AdManager : MonoBehaviour
{
	
	/// <summary>
	/// Creates one copy of each manager prefab from Resources/AdsManager before any Start runs.
	/// Resources.Load returns null for a path with no prefab, and Instantiate then throws, so each
	/// of these five paths must exist inside a Resources folder.
	/// </summary>
	void Awake ()
	{
		Instantiate (Resources.Load ("AdsManager/CBManager"));
		Instantiate (Resources.Load ("AdsManager/AdMobManager_IOS"));
		Instantiate (Resources.Load ("AdsManager/UpSightManger"));
		Instantiate (Resources.Load ("AdsManager/AmazonManger"));
		Instantiate (Resources.Load ("AdsManager/AdColonyManager"));
	}
	
	// Use this for initialization
	void Start ()
	{
		StartCoroutine ("Hold");
	}

	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	IEnumerator Hold ()
	{
		yield return new WaitForSeconds (2f);
	}
	
	
	//Finding
	
	private float findRandomNumber ()
	{
		// Returns a roll in the range 0 to 1, with both ends included by Unity's float
		// Random.Range. ChangeState draws a new roll for each gate, so the interstitial gate and
		// the banner gate of one state are independent.
		return Random.Range (0.0f, 1.0f);
	}
	
	
	
	#region Change Method
	
	//when state change
	public void ChangeState ()
	{
		// Runs when the state is OnMoreScreens or AdConstants.shoudDisplayAds() returns true, so
		// the more-games screen bypasses that check. Set AdConstants.currentState before calling.
		// A state not matched by the branches below shows nothing.
		if (AdConstants.currentState == AdConstants.States.OnMoreScreens || AdConstants.shoudDisplayAds()) {
			
			// When adVersion is below 1, no state shows anything, more screens included.
			if (AdConstants.adVersion >= 1) {
				// Only one branch runs per call, chosen by currentState, and each gate inside it
				// draws its own roll.
				if (AdConstants.currentState == AdConstants.States.OnBecomeActive) {
					// The ShowAfterCount settings act as probabilities. With a value of 0.3, the
					// gate passes when the roll is at most 0.3, about three calls in ten. A value
					// of 1 or more always passes, and a negative value never does.
					if (AdConstants.fOnBecomeActiveShowAfterCount >= findRandomNumber ()) {
						// Set to true before the pass so the first matching network can fire. A
						// manager that shows an ad, such as AdmobUIManager, clears it, which makes
						// every later slot of this pass skip its networks.
						AdConstants.shouldAdDisplay = true;
						// Slots 1 to 6 are tried in order, one method call per slot. A network set
						// to slot 1 is therefore tried before one set to slot 3, and a slot number
						// outside 1 to 6 is never reached.
						for (int i=1; i<7; i++) {
							AdConstants.adPriorityNumber = i;
							IOnBecomeActiveAd ();
						}
					}
					// The banner gate rolls again, independently of the interstitial gate, so one
					// call can show both kinds, either one or neither.
					if (AdConstants.bOnBecomeActiveShowAfterCount >= findRandomNumber ()) {
						AdConstants.shouldBannerAdDisplay = true;
						// Banners use only slots 1 to 4 and only the Admob and Amazon settings, so
						// a banner slot of 5 or 6 never fires.
						for (int i=1; i<5; i++) {
							AdConstants.adPriorityNumber = i;
							BOnBecomeActiveAd ();
						}
					}
			
				} else if (AdConstants.currentState == AdConstants.States.OnGameOver) {	
					// Game over uses the same two independent gates and slot loops as
					// OnBecomeActive, with its own probability and slot settings.
					if (AdConstants.fOnGameoverShowAfterCount >= findRandomNumber ()) {
						AdConstants.shouldAdDisplay = true;
						for (int i=1; i<7; i++) {
							AdConstants.adPriorityNumber = i;
							IOnGameoverAd ();
						}
					}

					if (AdConstants.bOnGameoverShowAfterCount >= findRandomNumber ()) {
						AdConstants.shouldBannerAdDisplay = true;
						for (int i=1; i<5; i++) {
							AdConstants.adPriorityNumber = i;
							BOnGameoverAd ();
						}
					}
			
			
				} else if (AdConstants.currentState == AdConstants.States.OnLevelsMenu) {	
					// The levels menu follows the same pattern, reading the OnLevelsMenu settings.
					if (AdConstants.fOnLevelsMenuShowAfterCount >= findRandomNumber ()) {
						AdConstants.shouldAdDisplay = true;
						for (int i=1; i<7; i++) {
							AdConstants.adPriorityNumber = i;
							IOnLevelsMenuAd ();
						}
					}
					if (AdConstants.bOnLevelsMenuShowAfterCount >= findRandomNumber ()) {
						AdConstants.shouldBannerAdDisplay = true;
						for (int i=1; i<5; i++) {
							AdConstants.adPriorityNumber = i;
							BOnLevelsMenuAd ();
						}
					}
			
			
				} else if (AdConstants.currentState == AdConstants.States.OnMoreScreens) {	
					Debug.Log ("/////////////more screens " + AdConstants.moreScreenShowAfterCount);
					// There is no random roll here. Entering more screens always sets the flag and
					// tries only slots 1 and 2, which matches the slot range MoreGames is built
					// for.
					AdConstants.shouldAdDisplay = true;
					for (int i=1; i<3; i++) {
						AdConstants.adPriorityNumber = i;
						MoreGames ();
					}
			
			
				} else if (AdConstants.currentState == AdConstants.States.OnPause) {	
					// Pause follows the same pattern with the OnPause settings.
					if (AdConstants.fOnPauseShowAfterCount >= findRandomNumber ()) {
						AdConstants.shouldAdDisplay = true;
						for (int i=1; i<7; i++) {
							AdConstants.adPriorityNumber = i;
							IOnPauseAd ();
						}
					}
					if (AdConstants.bOnPauseShowAfterCount >= findRandomNumber ()) {
						AdConstants.shouldBannerAdDisplay = true;
						for (int i=1; i<5; i++) {
							AdConstants.adPriorityNumber = i;
							BOnPauseAd ();
						}
					}
			
				} else if (AdConstants.currentState == AdConstants.States.OnPlaying) {	
					// Playing follows the same pattern with the OnPlaying settings.
					if (AdConstants.fOnPlayingShowAfterCount >= findRandomNumber ()) {
						AdConstants.shouldAdDisplay = true;
						for (int i=1; i<7; i++) {
							AdConstants.adPriorityNumber = i;
							IOnPlayingAd ();
						}
					}
					if (AdConstants.bOnPlayingShowAfterCount >= findRandomNumber ()) {
						AdConstants.shouldBannerAdDisplay = true;
						for (int i=1; i<5; i++) {
							AdConstants.adPriorityNumber = i;
							BOnPlayingAd ();
						}
					}
				} else if (AdConstants.currentState == AdConstants.States.OnMainMenu) {	
					if (AdConstants.fOnPlayingShowAfterCount >= findRandomNumber ()) {
						AdConstants.shouldAdDisplay = true;
						for (int i=1; i<7; i++) {
							AdConstants.adPriorityNumber = i;
							IOnMainMenuAd ();
						}
					}
					if (AdConstants.bOnPlayingShowAfterCount >= findRandomNumber ()) {
						AdConstants.shouldBannerAdDisplay = true;
						// Banners from other screens are hidden first, so only a main-menu banner
						// shown in this pass stays.
						HideBannerAds ();
						for (int i=1; i<5; i++) {
							AdConstants.adPriorityNumber = i;
							BOnMainMenuAd ();
						}
					}
				
			
				}

			}
		}
	
	}
	
	
	//change state interstitial ad methods
	public void IOnGameoverAd ()
	{
		
		// Each check fires a network when its setting is non-empty, parses to the current
		// adPriorityNumber, and shouldAdDisplay is still true. The flag is rechecked for each
		// network, so if two networks share a slot and the first clears the flag, the second is
		// skipped. A non-numeric, non-empty setting makes int.Parse throw FormatException, which
		// ends this method and ChangeState's loop.
		if (AdConstants.fOnGameoverChartbhoost != string.Empty && int.Parse (AdConstants.fOnGameoverChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			// The tagged "UI" object is looked up again on every call. If no such object exists,
			// FindGameObjectWithTag returns null and the chained call throws, ending the pass.
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
        // ShowAmazonInterstital leaves shouldAdDisplay set even when it shows, so later checks and
        // slots in this pass can still fire other networks.
        if (AdConstants.fOnGameoverAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnGameoverAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().ShowAmazonInterstital();
        }
        // Example: with this setting "2" and the Chartbhoost setting "1", slot 1 calls the
        // Chartbhoost manager. If shouldAdDisplay is still true at slot 2, ShowInterstitalAdmob
        // shows a loaded ad and clears the flag. With nothing loaded, it only starts a load, which
        // leaves slots 3 to 6 free to try other networks.
        if (AdConstants.fOnGameoverAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnGameoverAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
       
		if (AdConstants.fOnGameoverUnityAdVideo != string.Empty && int.Parse(AdConstants.fOnGameoverUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			Debug.Log ("///////////  ads  game over intestital revmob called");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
		}
        if (AdConstants.fOnGameoverAdColonyVideo != string.Empty && int.Parse(AdConstants.fOnGameoverAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            Debug.Log("///////////////// ad  adcoloony  1 ");
            // Interstitial slots play AdColony zone adColonyZone1, while the more-games path plays
            // adColonyZone2.
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
            Debug.Log("///////////////// ad  adcoloony  2 ");
        }
        // This is the last check of the method. A matching UpSightUIManger slot fires here
        // whatever the earlier checks did, as long as shouldAdDisplay is still true.
        if (AdConstants.fOnGameoverPlayhaven != string.Empty && int.Parse(AdConstants.fOnGameoverPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
                GameObject.FindGameObjectWithTag("UI").GetComponent<UpSightUIManger>().ShowPlayhavenInterstital();
        }
	}

    /// <summary>
    /// Only the Admob and Amazon banner settings are checked, in that order, each against
    /// shouldBannerAdDisplay.
    /// </summary>
    public void BOnGameoverAd()
    {

        // When no Admob banner has finished loading, showAdmobBanner only starts a load and shows
        // nothing. A later pass then shows it and clears shouldBannerAdDisplay.
        if (AdConstants.bOnGameoverAdmob != string.Empty && int.Parse(AdConstants.bOnGameoverAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            Debug.Log("///////////  ads  game over admob banner ad called ");
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();

        }
        // showAmazonBanner does not touch shouldBannerAdDisplay. With Amazon at slot 1 and Admob
        // at slot 2, both banners can therefore be requested in the same pass.
        if (AdConstants.bOnGameoverAmazon != string.Empty && int.Parse(AdConstants.bOnGameoverAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            Debug.Log("///////////  ads  game over revmob banner ad called ");
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().showAmazonBanner();
        }
    }

	/// <summary>
	/// Uses the same slot matching as IOnGameoverAd, reading the OnPlaying settings.
	/// </summary>
	public void IOnPlayingAd ()
	{
		if (AdConstants.fOnPlayingChartbhoost != string.Empty && int.Parse (AdConstants.fOnPlayingChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
        if (AdConstants.fOnPlayingAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnPlayingAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().ShowAmazonInterstital();
        }
        if (AdConstants.fOnPlayingAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnPlayingAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
		if (AdConstants.fOnPlayingUnityAdVideo != string.Empty && int.Parse (AdConstants.fOnPlayingUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			Debug.Log ("///////////////// ad  unity ad  1 ");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
			Debug.Log ("///////////////// ad  unity ad  2 ");
		}
        if (AdConstants.fOnPlayingAdColonyVideo != string.Empty && int.Parse(AdConstants.fOnPlayingAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
        }
        if (AdConstants.fOnPlayingPlayhaven != string.Empty && int.Parse(AdConstants.fOnPlayingPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
                GameObject.FindGameObjectWithTag("UI").GetComponent<UpSightUIManger>().ShowPlayhavenInterstital();
        }
	}
    /// <summary>
    /// Playing banners follow BOnGameoverAd, using the OnPlaying settings.
    /// </summary>
    public void BOnPlayingAd()
    {

        if (AdConstants.bOnPlayingAdmob != string.Empty && int.Parse(AdConstants.bOnPlayingAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
        }
        if (AdConstants.bOnPlayingAmazon != string.Empty && int.Parse(AdConstants.bOnPlayingAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().showAmazonBanner();
        }
    }
    /// <summary>
    /// Uses the same slot matching as IOnGameoverAd, reading the OnMainMenu settings.
    /// </summary>
    public void IOnMainMenuAd()
    {
        if (AdConstants.fOnMainMenuChartbhoost != string.Empty && int.Parse(AdConstants.fOnMainMenuChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
        }
        if (AdConstants.fOnMainMenuAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnMainMenuAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().ShowAmazonInterstital();
        }
        if (AdConstants.fOnMainMenuAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnMainMenuAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
        if (AdConstants.fOnMainMenuUnityAdVideo != string.Empty && int.Parse(AdConstants.fOnMainMenuUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
        }
        if (AdConstants.fOnMainMenuAdColonyVideo != string.Empty && int.Parse(AdConstants.fOnMainMenuAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
        }
        if (AdConstants.fOnMainMenuPlayhaven != string.Empty && int.Parse(AdConstants.fOnMainMenuPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
                GameObject.FindGameObjectWithTag("UI").GetComponent<UpSightUIManger>().ShowPlayhavenInterstital();
        }
    }
    public void BOnMainMenuAd()
    {

        if (AdConstants.bOnMainMenuAdmob != string.Empty && int.Parse(AdConstants.bOnMainMenuAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
        }
        if (AdConstants.bOnMainMenuAmazon != string.Empty && int.Parse(AdConstants.bOnMainMenuAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().showAmazonBanner();
        }
    }

	public void IOnBecomeActiveAd ()
	{
        Debug.Log("///////////////// ad    6 ");
		if (AdConstants.fOnBecomeActiveChartbhoost != string.Empty && int.Parse (AdConstants.fOnBecomeActiveChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			Debug.Log ("////////// charbhoost onbecome active call");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
        if (AdConstants.fOnBecomeActiveAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnBecomeActiveAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            Debug.Log("///////////////// amazon ad    4 ");
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().ShowAmazonInterstital();
            Debug.Log("///////////////// amazon ad    5 ");
        }
        if (AdConstants.fOnBecomeActiveAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnBecomeActiveAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
		if (AdConstants.fOnBecomeActiveUnityAdVideo != string.Empty && int.Parse (AdConstants.fOnBecomeActiveUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
		}
		if (AdConstants.fOnBecomeActiveAdColonyVideo != string.Empty && int.Parse (AdConstants.fOnBecomeActiveAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager> ().PlayAVideo (AdConstants.adColonyZone1);
		}
        // For this state only, the UpSightUIManger slot calls ShowPlayhavenOnBecomeActive instead
        // of the plain interstitial call.
        if (AdConstants.fOnBecomeActivePlayhaven != string.Empty && int.Parse(AdConstants.fOnBecomeActivePlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
                GameObject.FindGameObjectWithTag("UI").GetComponent<UpSightUIManger>().ShowPlayhavenOnBecomeActive();
        }
	}

    public void BOnBecomeActiveAd()
    {
        if (AdConstants.bOnBecomeActiveAdmob != string.Empty && int.Parse(AdConstants.bOnBecomeActiveAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
        }
        if (AdConstants.bOnBecomeActiveAmazon != string.Empty && int.Parse(AdConstants.bOnBecomeActiveAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().showAmazonBanner();
        }
    }

	/// <summary>
	/// Hides the banners of both networks whatever the current state is. The Admob view is hidden
	/// but kept, not destroyed, and Amazon's HideBanner is passed true.
	/// </summary>
	public void HideBannerAds ()
	{
        Debug.Log("///////////  ads  game over hide banner ad function clled. " + AdConstants.admobBannerId);
		
		// Both lookups assume the "UI" object carries an AdmobUIManager and an AmazonUIManager.
		GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().HideAdmobBanner ();
        GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().hideAmazonBanner();
	}
	
	/// <summary>
	/// Pause interstitials use the same checks as IOnGameoverAd, with the OnPause settings.
	/// </summary>
	public void IOnPauseAd ()
	{
       
		if (AdConstants.fOnPauseChartbhoost != string.Empty && int.Parse (AdConstants.fOnPauseChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
        if (AdConstants.fOnPauseAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnPauseAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().ShowAmazonInterstital();
        }
        if (AdConstants.fOnPauseAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnPauseAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
		if (AdConstants.fOnPauseUnityAdVideo != string.Empty && int.Parse (AdConstants.fOnPauseUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
		}
        if (AdConstants.fOnPauseAdColonyVideo != string.Empty && int.Parse(AdConstants.fOnPauseAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
        }
        if (AdConstants.fOnPausePlayhaven != string.Empty && int.Parse(AdConstants.fOnPausePlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
                Debug.Log("///////////////// ad playhaven   1 ");
                GameObject.FindGameObjectWithTag("UI").GetComponent<UpSightUIManger>().ShowPlayhavenInterstital();
                Debug.Log("///////////////// ad playhaven   2 ");
        }
	}
    public void BOnPauseAd()
    {

        if (AdConstants.bOnPauseAdmob != string.Empty && int.Parse(AdConstants.bOnPauseAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
        }
        if (AdConstants.bOnPauseAmazon != string.Empty && int.Parse(AdConstants.bOnPauseAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().showAmazonBanner();
        }
    }
	/// <summary>
	/// Levels-menu interstitials use the same checks as IOnGameoverAd, with the OnLevelsMenu
	/// settings.
	/// </summary>
	public void IOnLevelsMenuAd ()
	{
		if (AdConstants.fOnLevelsMenuChartbhoost != string.Empty && int.Parse (AdConstants.fOnLevelsMenuChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
        if (AdConstants.fOnLevelsMenuAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnLevelsMenuAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().ShowAmazonInterstital();
        }
        if (AdConstants.fOnLevelsMenuAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnLevelsMenuAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
		if (AdConstants.fOnLevelsMenuUnityAdVideo != string.Empty && int.Parse (AdConstants.fOnLevelsMenuUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
		}
        if (AdConstants.fOnLevelsMenuAdColonyVideo != string.Empty && int.Parse(AdConstants.fOnLevelsMenuAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
        }
        if (AdConstants.fOnLevelsMenuPlayhaven != string.Empty && int.Parse(AdConstants.fOnLevelsMenuPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
                GameObject.FindGameObjectWithTag("UI").GetComponent<UpSightUIManger>().ShowPlayhavenInterstital();
        }
	}
    public void BOnLevelsMenuAd()
    {

        if (AdConstants.bOnLevelsMenuAdmob != string.Empty && int.Parse(AdConstants.bOnLevelsMenuAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
        }
        if (AdConstants.bOnLevelsMenuAmazon != string.Empty && int.Parse(AdConstants.bOnLevelsMenuAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AmazonUIManager>().showAmazonBanner();
        }
    }
	
	
	/// <summary>
	/// ChangeState calls this for slots 1 and 2. The two link settings open a URL through
	/// Application.OpenURL, which does not clear shouldAdDisplay, so a later slot in the same pass
	/// can still fire.
	/// </summary>
	public void MoreGames ()
	{
      
		if (AdConstants.moreScreensChartbhoost != string.Empty && int.Parse (AdConstants.moreScreensChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			Debug.Log ("///////////  ads  more screenchartbhooost ad called ");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostMoreGames ();
		}
        if (AdConstants.moreScreensPlayhaven != string.Empty && int.Parse(AdConstants.moreScreensPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            Debug.Log("///////////  ads  more screenplayhaven ad called ");
            // More games uses the dedicated ShowPlayhavenMoreGames and ShowChartBhoostMoreGames
            // calls rather than the interstitial ones.
            GameObject.FindGameObjectWithTag("UI").GetComponent<UpSightUIManger>().ShowPlayhavenMoreGames();
        }
		if (AdConstants.moreScreensAdColonyVideo != string.Empty && int.Parse (AdConstants.moreScreensAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			Debug.Log ("///////////  ads  more screenad colony vidoeo  ad called ");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager> ().PlayAVideo(AdConstants.adColonyZone2);
		}
		// moreScreensDeveloperAccountLink holds the slot number, and moreGamesDeveloperAccountLink
		// holds the URL that is opened.
		if (AdConstants.moreScreensDeveloperAccountLink != string.Empty && int.Parse (AdConstants.moreScreensDeveloperAccountLink) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			Application.OpenURL(AdConstants.moreGamesDeveloperAccountLink);
		}
		if (AdConstants.moreScreensFeatureGameLink != string.Empty && int.Parse (AdConstants.moreScreensFeatureGameLink) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay) {
			// The slot comes from moreScreensFeatureGameLink but the URL opened is
			// moreGamesFeatureLink.
			Application.OpenURL(AdConstants.moreGamesFeatureLink);
		}
			
	}
	
	#endregion

	
	
	
	
}
