using UnityEngine;

using System;

public class AdColonyUIManager : MonoBehaviour {

	public bool isAdColonyVideoAdsRunning = false;
	// Use this for initialization
	public void Start () {
		Initialize ();	
	}
	
	public void Initialize () {




		// The handler is set before Configure, so it is already in place when any video plays.
		AdColony.OnVideoFinished = OnVideoFinished;	
		
		AdColony.Configure("version:1.0,store:google", // this should match the "Version" and "Store" enumerated types on your AdColony publisher page
		                  AdConstants.adColonyAppID,
		                  AdConstants.adColonyZone1,AdConstants.adColonyZone2,"YOUR_ADCOLONY_ZONE_ID"); //this should be the app id and one or more of your zone ids, as listed on the publisher.

	}
	   

	public void PlayAVideo(string zoneID)
	{
		Debug.Log ("///////////////// ad  adcoloony  3 ");

		// If no video is ready, nothing is shown and shouldAdDisplay keeps its value.
		if(AdColony.IsVideoAvailable(zoneID))
		{
			AdColony.ShowVideoAd(zoneID);
			AdConstants.shouldAdDisplay = false;
			Debug.Log ("///////////////// ad  adcoloony  4 ");
		}
		
	}
	
	void OnVideoFinished(bool ad_was_shown){
		Debug.Log ("///////////////// ad  adcoloony  6 ");
	}
	
	void RestartGame()
	{
		// The flag is cleared before the reload starts, so a second call does not load the match
		// again.
		if(AdConstants.isAdColonyAdRunning)
		{
			AdConstants.isAdColonyAdRunning = false;
			Instantiate(Resources.Load("SubMenus/LoadingMenu"));
			Application.LoadLevelAsync("Football_match");
		}
	}
}
