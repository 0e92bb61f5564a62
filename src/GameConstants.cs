/*
 * Gathers configuration in static fields so any script can read it without a reference: store and
 * leaderboard keys, rate-dialog texts, sharing links, notification settings and a few runtime
 * flags. Most fields are mutable statics, so a value set at runtime is seen by every reader until
 * the process ends. The two methods keep the ad preference in PlayerPrefs under "ADS_KEY".
 */
using UnityEngine;
using System;

public class GameConstants : System.Object
{
	public const string base64EncodedPublicKey = "YOUR_BASE64_ENCODED_PUBLIC_KEY";
	
	public const string twitterConsumerKey = "YOUR_TWITTER_CONSUMER_KEY"; 
	public const string twitterConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET"; 
	
	/// <summary>
	/// Read by SkipMenuListener to choose between stopping the replay and starting the half-time
	/// animation.
	/// </summary>
	public static bool isHalfTimeAnimationRunning = false;
	
	public static int TOTAL_NUMBER_OF_TEAMS = 5;
	
	//===========================================================================================================
	
	public static string REMOVE_ADS_KEY = "inapp.RemoveAds.FCFootball2014";
	/// <summary>
	/// Used as the leaderboard id for showing, submitting and loading scores in the Google Play
	/// scripts.
	/// </summary>
	public static string  leaderBoardKey = "leaderboard_score";
	
	//===================================================================================================
	
	
	public static string INAPPKEY_GOLDEN_SHOES			= "inapp.runfast.streetsoccer";
	public static string INAPPKEY_PERFECT_SNATCH		= "inapp.perfectsnatch.streetsoccer";
	public static string INAPPKEY_UNLOCK_ALL			= "inapp.unlockall.streetsoccer";
	public static string INAPPKEY_REMOVEADS				= "inapp.removeads.streetsoccer";
	
	
	//===========================================================================================================
	
	public static string FACEBOOK_PAGE_LINK				= "https://m.facebook.com/myWelvitro";
	
	//===========================================================================================================
	
	public static int perfectSnatchAvailableCount    	= 2;
	//===================================================================================================
	
	public static int signupGooglePlayServices;
	
	//===================================================================================================
	
	public static int getEmail;
	
	public static bool isfirstTime						= true; 
	
	//==================================================================
	
	public static int comeBackMessagesArraySize;
	
	/// <summary>
	/// comeBackTitle and comeBackMessages start null, and the notification button in
	/// GooglePlayServicesHandling reads the title and only the first message.
	/// </summary>
	public static string comeBackTitle;
	public static string[] comeBackMessages;
	
	
	/// <summary>
	/// Passed as the delay argument when the come-back local notification is scheduled.
	/// </summary>
	public static int comeBackMessageAfterSeconds				= 86400;
	
	//===========================================================================
	
	public static string storeAppID								= string.Empty;// For Google Play Store
	
	/// <summary>
	/// The rate-dialog texts below are handed unchanged to the rate and plain dialogs in
	/// GooglePlayServicesHandling, and ratepopubUrl is also appended to the social sharing message.
	/// </summary>
	public static int ratepopubRateMeAfter						= 3;// ask for review after this number of tapps
	public static string ratepopubTitle							= "a";// title text
	public static string ratepopubMessage						= "a";// message text
	public static string ratepopubOkButtonText					= "a";// confirmation button text
	public static string ratepopubLaterButtonText				= "a";// cancel button text
	public static string ratepopubMoreGamesButtonText			= "a";
	public static string ratepopubUrl							= string.Empty;// Store URL
	public static string ratepopubMoreGamesUrl					= string.Empty;
	
	//===========================================================================
	
	public static string shareFacebook							= string.Empty;
	public static string shareTwitter							= string.Empty;
	public static string shareGooglePlus						= string.Empty;
	public static string shareWebsite							= string.Empty;
	
	//=========================================================
	
	public static string googleAnalyticsKey						= string.Empty;
	
//	============Methods============================================
	
	public static bool shoudDisplayAds(){
		// An unset key defaults to 1, so ads show until disableAds stores 0, and any stored value
		// other than 1 also hides them.
		return (PlayerPrefs.GetInt("ADS_KEY",1) == 1);
	}
	
	//===================
	
	public static void disableAds(){
		PlayerPrefs.SetInt("ADS_KEY",0);
		// Saved immediately so the choice survives an abrupt exit.
		PlayerPrefs.Save();
	}
	
	
}
