/*
 * Holds the game's shared ad settings as static fields of one class, so every script reads and
 * writes the same values without needing an instance. Identifiers for each network are grouped by
 * game state into b-prefixed and f-prefixed sets, and each set has a matching ShowAfterCount
 * value. The AdColony manager reads adColonyAppID and the two zone fields when it configures the
 * plugin. It clears shouldAdDisplay after starting a video, and it checks and resets
 * isAdColonyAdRunning before reloading the match scene. Whether ads are wanted at all is kept
 * across sessions as a PlayerPrefs integer.
 */
using UnityEngine;

/// <summary>
/// Not a MonoBehaviour and has only static members, so it needs no scene object, and values set at
/// runtime stay in place across scene loads.
/// </summary>
public class AdConstants {

	/// <summary>
	/// Game states at which an ad may be requested. Seven of the nine members have their own b- and
	/// f-prefixed field groups below, OnMoreScreens uses the moreScreens fields, and Default has no
	/// fields of its own.
	/// </summary>
	public enum States{
		OnGameOver,
		OnPlaying,
		OnBecomeActive,
		OnPause,
		OnMainMenu,
		OnMoreScreens,
		OnLevelsMenu,
		Default,	
		OnHalfTime
	}
	/// <summary>
	/// Has no initialiser, so it starts as the enum's zero value, OnGameOver (the first member),
	/// rather than Default, until some script assigns it.
	/// </summary>
	public static AdConstants.States currentState;

	/// <summary>
	/// Set by a static initialiser rather than read from a saved preference, so it is true again on
	/// every launch.
	/// </summary>
	public static bool isfirstTime = true;
	// Sample Application IDs for testing
	public static string amazonAppID 					= "YOUR_AMAZON_APP_ID";
	public static string chartbhoostAppID 				= "YOUR_CHARTBOOST_APP_ID";
	public static string chartbhoostAppSignature 		= "YOUR_CHARTBOOST_APP_SIGNATURE";
	public static string flurryAppID 					= "VBNFX4P7SPHK8FC9FMB2";
	public static string mopubAdUnitCustomRect 			= "82f9a010582c4b36a9ce6094154f460c";
	public static string ShowPlayhavenOnBecomeActive 	= "true";

	//Ad unit IDs for test application with sample codes
	public static string admobIntersitialId = "YOUR_ADMOB_INTERSTITIAL_ID";
	public static string admobBannerId 		= "ca-app-pub-4921234158243313/8751274381";
	public static string mopubAdUnitIDMedium 			= "25ab6b1520674a1bbb7f12a3cc88ca64"; // medium rectangle

	public static string playhavenAppID = "8213559724e049e99fbc0bb037bf8f54";

	public static string playhavenAppSecret = "deb68d54cd78d95b0e44c36ef93d4bc4";

	public static string unityAdsAppID = "5679";

	public static string tapjoyAppID = "453ae240-d294-4948-8e5a-bca03cd11028";

	public static string tapjoyAppSecret = "NVOwUvTNXJMBSjvnvonK";

	public static string adColonyAppID = "appbfafdda774bb4af1bdf2e3";

	public static string adColonyZone1 = "vz56dfe800329f40a3a9180d";

	public static string adColonyZone2 = "vz3990341e64904f5da63983";

	public static string storeAppID = "754284620";

	public static string vungleAppID = "54e7f7322078f1140b0001ef";

	//These are for test app only need to replace with your ad IDs
	public static string bOnBecomeActiveApplovin 	= "39855d9cb6aff8d4738e8c5a89f5458d";
	/// <summary>
	/// Each b-prefixed group holds one identifier per network for one state. Several states hold
	/// identical strings, yet each is a separate field, so editing one state's entry leaves the
	/// others unchanged.
	/// </summary>
	public static string bOnBecomeActiveAdmob 		= "ca-app-pub-3940256099942544/6300978111";
	public static string bOnBecomeActiveAmazon 		= "2d1cddd9b0c4469096f6f1aa3b56eb6e";

	public static string bOnHalfTimeApplovin 		= "f4df56eff82fb921f94a0eccefcbe47d";
	public static string bOnHalfTimeAdmob	 		= "ca-app-pub-3940256099942544/6300978111";
	public static string bOnHalfTimeAmazon 			= "2d1cddd9b0c4469096f6f1aa3b56eb6e";

	public static string bOnGameoverApplovin 		= "39855d9cb6aff8d4738e8c5a89f5458d";
	public static string bOnGameoverAdmob 			= "ca-app-pub-3940256099942544/6300978111";
	public static string bOnGameoverAmazon 			= "2d1cddd9b0c4469096f6f1aa3b56eb6e";

	public static string bOnPlayingApplovin 		= "39855d9cb6aff8d4738e8c5a89f5458d";
	public static string bOnPlayingAdmob 			= "ca-app-pub-3940256099942544/6300978111";
	public static string bOnPlayingAmazon 			= "2d1cddd9b0c4469096f6f1aa3b56eb6e";

	public static string bOnMainMenuApplovin		= "39855d9cb6aff8d4738e8c5a89f5458d";
	public static string bOnMainMenuAdmob 			= "ca-app-pub-3940256099942544/6300978111";
	public static string bOnMainMenuAmazon 			= "2d1cddd9b0c4469096f6f1aa3b56eb6e";

	public static string bOnPauseApplovin 			= "39855d9cb6aff8d4738e8c5a89f5458d";
	public static string bOnPauseAdmob 				= "ca-app-pub-3940256099942544/6300978111";
	public static string bOnPauseAmazon 			= "2d1cddd9b0c4469096f6f1aa3b56eb6e";

	public static string bOnLevelsMenuApplovin 		= "39855d9cb6aff8d4738e8c5a89f5458d";
	public static string bOnLevelsMenuAdmob 		= "ca-app-pub-3940256099942544/6300978111";
	public static string bOnLevelsMenuAmazon 		= "2d1cddd9b0c4469096f6f1aa3b56eb6e";

	/// <summary>
	/// Each f-prefixed group follows the same per-state layout with nine fields, adding more
	/// networks and a custom popup entry. fOnBecomeActiveAdColonyVideo holds the same value as
	/// adColonyZone1, one of the zones that AdColonyUIManager.Initialize passes to Configure.
	/// </summary>
	public static string fOnHalfTimeApplovin 		= "4eb496fea363ab4f9c08344bb6f2ffc8";  // fball_fullscreenmarch15
	public static string fOnHalfTimeChartbhoost 	= "pausebetween2";
	public static string fOnHalfTimeCustomPopup 	= "newgamevideo7";
	public static string fOnHalfTimeAmazonFullScreen 	= "d4d1887222e946c6baed64bd8b24ab7c";
	public static string fOnHalfTimeAdmobFullScreen = "ca-app-pub-3940256099942544/1033173712";
	public static string fOnHalfTimePlayhaven 		= "Pause_Between";
	public static string fOnHalfTimeUnityAdVideo 	= "rewardedVideoZone";
	public static string fOnHalfTimeAdColonyVideo 	= "vz9355217529f34c329a9e13";
	public static string fOnHalfTimeVungleVideo 	= "FBThreeFlagCaptain-NewInstall-iOS-v4p3-30s-CTAEndCard_50297";

	public static string fOnBecomeActiveApplovin 	= "4eb496fea363ab4f9c08344bb6f2ffc8"; // fball_fullscreenmarch15
	public static string fOnBecomeActiveChartbhoost = "restart_backKey";
	public static string fOnBecomeActiveCustomPopup = "fball_scorechange";
	public static string fOnBecomeActiveAmazonFullScreen = "d4d1887222e946c6baed64bd8b24ab7c";
	public static string fOnBecomeActiveAdmobFullScreen = "ca-app-pub-3940256099942544/1033173712";
	public static string fOnBecomeActivePlayhaven 	= "restart_backKey";
	public static string fOnBecomeActiveUnityAdVideo	= "gameFlow";
	public static string fOnBecomeActiveAdColonyVideo 	= "vz56dfe800329f40a3a9180d";
	public static string fOnBecomeActiveVungleVideo 	= "FBThreeFlagCaptain-iOS-403x403_300772";
	
	public static string fOnMainMenuApplovin 		= "4eb496fea363ab4f9c08344bb6f2ffc8"; // fball_fullscreenmarch15
	public static string fOnMainMenuChartbhoost 	= "firstinterstitial";
	public static string fOnMainMenuCustomPopup 	= "newgamevideo7";
	public static string fOnMainMenuAmazonFullScreen 	= "d4d1887222e946c6baed64bd8b24ab7c";
	public static string fOnMainMenuAdmobFullScreen = "ca-app-pub-3940256099942544/1033173712";
	public static string fOnMainMenuPlayhaven 		= "Main_Menu";
	public static string fOnMainMenuUnityAdVideo 	= "rewardedVideoZone";
	public static string fOnMainMenuAdColonyVideo 	= "vz9355217529f34c329a9e13";
	public static string fOnMainMenuVungleVideo 	= "Football_Full_Screen_Video";

	public static string fOnPlayingApplovin 		= "5bbcadbe83381c5f7f1bfa2f9871d69b"; // testinter
	public static string fOnPlayingChartbhoost 		= "pausebetween2";
	public static string fOnPlayingCustomPopup 		= "noads_ad_customised";
	public static string fOnPlayingAmazonFullScreen 	= "d4d1887222e946c6baed64bd8b24ab7c";
	public static string fOnPlayingAdmobFullScreen 	= "ca-app-pub-3940256099942544/1033173712";
	public static string fOnPlayingPlayhaven 		= "Paused";
	public static string fOnPlayingUnityAdVideo 	= "rewardedVideoZone";
	public static string fOnPlayingAdColonyVideo 	= "vz9355217529f34c329a9e13";
	public static string fOnPlayingVungleVideo 		= "FBThreeFlagCaptain-NewInstall-iOS-v4p3-30s-CTAEndCard_50297";

	public static string fOnPauseApplovin 			= "4eb496fea363ab4f9c08344bb6f2ffc8"; // fball_fullscreenmarch15
	public static string fOnPauseChartbhoost 		= "exit_menu";
	public static string fOnPauseCustomPopup 		= "pause_menu1";
	public static string fOnPauseAmazonFullScreen 	= "d4d1887222e946c6baed64bd8b24ab7c";
	public static string fOnPauseAdmobFullScreen 	= "ca-app-pub-3940256099942544/1033173712";
	public static string fOnPausePlayhaven 			= "Pause_Menu";
	public static string fOnPauseUnityAdVideo 		= "rewardedVideoZone";
	public static string fOnPauseAdColonyVideo 		= "vz9355217529f34c329a9e13";
	public static string fOnPauseVungleVideo 		= "FBThreeFlagCaptain-NewInstall-iOS-v4p3-30s-CTAEndCard_50297";

	public static string fOnLevelsMenuApplovin 		= "4eb496fea363ab4f9c08344bb6f2ffc8"; // fball_fullscreenmarch15
	public static string fOnLevelsMenuChartbhoost 	= "exit_menu";
	public static string fOnLevelsMenuCustomPopup 	= "multiplayer_ad13";
	public static string fOnLevelsMenuAmazonFullScreen 	= "d4d1887222e946c6baed64bd8b24ab7c";
	public static string fOnLevelsMenuAdmobFullScreen = "ca-app-pub-3940256099942544/1033173712";
	public static string fOnLevelsMenuPlayhaven 	= "Paused";
	public static string fOnLevelsMenuUnityAdVideo 	= "rewardedVideoZone";
	public static string fOnLevelsMenuAdColonyVideo 	= "vz9355217529f34c329a9e13";
	public static string fOnLevelsMenuVungleVideo 		= "FBThreeFlagCaptain-NewInstall-iOS-v4p3-30s-CTAEndCard_50297";

	public static string fOnGameoverApplovin 		= "4eb496fea363ab4f9c08344bb6f2ffc8"; // fball_fullscreenmarch15
	public static string fOnGameoverChartbhoost 	= "restart_backKey";
	public static string fOnGameoverCustomPopup 	= "fball_scorechange";
	public static string fOnGameoverAmazonFullScreen 	= "d4d1887222e946c6baed64bd8b24ab7c";
	public static string fOnGameoverAdmobFullScreen = "ca-app-pub-3940256099942544/1033173712";
	public static string fOnGameoverPlayhaven 		= "GameOver";
	public static string fOnGameoverUnityAdVideo 	= "gameFlow";
	public static string fOnGameoverAdColonyVideo 	= "vz9355217529f34c329a9e13";
	public static string fOnGameoverVungleVideo 	= "FBThreeFlagCaptain-NewInstall-iOS-v4p3-30s-CTAEndCard_50297";

	/// <summary>
	/// Identifiers, links and sprite names used by the more-screens and more-games views, which sit
	/// outside the per-state groups above.
	/// </summary>
	public static string moreScreensChartbhoost 	= "more_screen";
	public static string moreScreensPlayhaven 		= "More_Screens";
	public static string moreScreensDeveloperAccountLink 	= "https://itunes.apple.com/WebObjects/MZSearch.woa/wa/advancedSearchResults?artistTerm=Gallarex+Games";
	public static string moreScreensFeatureGameLink 	= "https://play.google.com/store/apps/details?id=com.pelviria.dubmesoccer";	
	public static string moreScreensAdColonyVideo 		= "vz17f4e8c1099d4e3ab03298";	
	public static string moreGamesFeatureLink 	= "https://itunes.apple.com/us/app/sink-the-flying-golfball-putt/id582963136?ls=1&mt=8";
	public static string moreGamesLink1 		= "https://play.google.com/store/apps/details?id=com.PelviRia.BubbleShooterPuzzle";
	public static string moreGamesLink2 		= "https://play.google.com/store/apps/details?id=com.PelviRia.FastCarSpeedDemon";
	public static string moreGamesLink3 		= "https://play.google.com/store/apps/details?id=com.PelviRia.ThreeFlagCaptain";
	public static string moreGamesLink4 		= "https://play.google.com/store/apps/details?id=com.PelviRia.FlyingForceJet";
	public static string moreGamesLink5 		= "https://play.google.com/store/apps/details?id=com.PelviRia.BatAssaultHDShooter";
	public static string moreGamesHudSprite 	= "More_Game";
	public static string moreGamesFeatureSprite = "more_games_hud_sprite";
	public static string moreGamesHudSpriteClickedOpen = "more_games_hud_sprite_clicked";
	public static string moreGamesDeveloperAccountLink	= "https://itunes.apple.com/WebObjects/MZSearch.woa/wa/advancedSearchResults?artistTerm=Gallarex+Games";

	 /// <summary>
	 /// Has no initialiser, so it reads 0 until assigned elsewhere.
	 /// </summary>
	 public static float adVersion;


	/// <summary>
	/// AdColonyUIManager.RestartGame only loads the menu and the match scene while this is true,
	/// and it clears the flag first, so a second call does nothing until something sets it to true
	/// again.
	/// </summary>
	public  static bool isAdColonyAdRunning = false; 

	/// <summary>
	/// One show-after count per b-prefixed state group. As float statics without initialisers they
	/// all start at 0, and nothing in this class assigns them.
	/// </summary>
	public static float bOnBecomeActiveShowAfterCount;
	public static float bOnHalfTimeShowAfterCount;
	public static float bOnGameoverShowAfterCount;
	public static float bOnPlayingShowAfterCount;
	public static float bOnMainMenuShowAfterCount;
	public static float bOnPauseShowAfterCount;
	public static float bOnLevelsMenuShowAfterCount;

	/// <summary>
	/// The same kind of count for each of the seven f-prefixed groups, also starting at 0.
	/// </summary>
	public static float fOnHalfTimeShowAfterCount;
	public static float fOnBecomeActiveShowAfterCount;
	public static float fOnMainMenuShowAfterCount;
	public static float fOnPlayingShowAfterCount;
	public static float fOnPauseShowAfterCount;
	public static float fOnLevelsMenuShowAfterCount;
	public static float fOnGameoverShowAfterCount;

	/// <summary>
	/// Both of these start at 0 because neither has an initialiser.
	/// </summary>
	public static float moreScreenShowAfterCount;
	public static int	AdColonyAdOnStart;

	/// <summary>
	/// adPriorityNumber starts at 0 and both display flags start false.
	/// AdColonyUIManager.PlayAVideo sets shouldAdDisplay to false right after showing a video, and
	/// does so only when a video was available for the requested zone.
	/// </summary>
	public static int adPriorityNumber = 0;
	public static bool shouldAdDisplay = false;
	public static bool shouldBannerAdDisplay = false;

	/// <summary>
	/// Reads the persisted switch. A missing ADS_KEY defaults to 1, so ads are on for a fresh
	/// install, and only the exact value 1 counts as on: a stored 0 or 2 both return false.
	/// </summary>
	public static bool shoudDisplayAds()
	{
		return (PlayerPrefs.GetInt("ADS_KEY",1) == 1);
	}
	/// <summary>
	/// Writes 0 under the same key that shoudDisplayAds reads, then calls Save so the value reaches
	/// disk at once instead of waiting for application quit. Nothing in this class writes 1 back,
	/// so shoudDisplayAds returns false from then on unless other code changes the key.
	/// </summary>
	public static void disableAds()
	{
		PlayerPrefs.SetInt("ADS_KEY", 0);
		PlayerPrefs.Save();
	}
}
