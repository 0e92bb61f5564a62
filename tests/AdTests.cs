/*
 * Tests of the ad flow, which point ad networks at numbered slots in the static AdConstants fields
 * and then call AdManager.ChangeState for a screen state, or call each network's UI manager
 * directly. What reached the screen is read back as strings from Host.shown and counted with
 * Count. A Host.Frame between two calls lets a network that loads first become ready, so a first
 * call often shows nothing and the next one does. ConfigureAds opens the main menu and empties
 * every slot, and each test then fills only the slots it needs.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class AdTests : GameTest {

	// The game's configuration: ads version 1 and no network in any slot until a test puts one.
	static AdManager ConfigureAds() {
		OpenMainMenu();
		// Only string fields are blanked, so int fields such as fOnPlayingShowAfterCount keep
		// their type and are set to 1 just below instead.
		foreach (FieldInfo field in typeof(AdConstants).GetFields()) {
			if (field.FieldType == typeof(string) && (field.Name.StartsWith("fOn") || field.Name.StartsWith("bOn") || field.Name.StartsWith("moreScreens"))) {
				field.SetValue(null, string.Empty);
			}
		}
		AdConstants.adVersion = 1;
		AdConstants.fOnPlayingShowAfterCount = 1;
		AdConstants.bOnPlayingShowAfterCount = 1;
		return Find<AdManager>();
	}

	/// <summary>
	/// Counts exact matches only, so a second showing of the same ad gives 2; the tests use this to
	/// prove that a network showed once and not again.
	/// </summary>
	static int Count(string shown) {
		return Host.shown.FindAll(s => s == shown).Count;
	}

	[Fact]
	public void TheFirstSlotWithAnAdReadyShowsAndNoLaterOne() {
		AdManager ads = ConfigureAds();
		AdConstants.fOnPlayingAdmobFullScreen = "1";
		AdConstants.fOnPlayingUnityAdVideo = "2";
		AdConstants.bOnPlayingAdmob = "1";
		AdConstants.bOnPlayingAmazon = "2";
		AdConstants.currentState = AdConstants.States.OnPlaying;
		// Slot "1" of each kind holds AdMob, which has not loaded yet, so the walk goes on to slot
		// "2": the Unity Ads video and the Amazon banner show, and no AdMob interstitial does.
		ads.ChangeState();
		Assert.Equal(1, Count("Unity Ads video"));
		Assert.Equal(1, Count("Amazon banner"));
		Assert.Equal(0, Count("AdMob interstitial " + AdConstants.admobIntersitialId));

		// After the frame AdMob is ready, so slot "1" shows its interstitial and banner and the
		// walk stops there, leaving the slot-2 counts at 1.
		Host.Frame();
		ads.ChangeState();
		Assert.Equal(1, Count("AdMob interstitial " + AdConstants.admobIntersitialId));
		Assert.Equal(1, Count("AdMob banner " + AdConstants.admobBannerId));
		Assert.Equal(1, Count("Unity Ads video"));
		Assert.Equal(1, Count("Amazon banner"));

		// The main-menu slots are still empty, so this change only hides the two banners left over
		// from playing.
		AdConstants.currentState = AdConstants.States.OnMainMenu;
		ads.ChangeState();
		Assert.Contains("AdMob banner hidden", Host.shown);
		Assert.Contains("Amazon banner hidden", Host.shown);
		// A main-menu banner shows after the others are hidden, and stays.
		AdConstants.bOnMainMenuAdmob = "1";
		ads.ChangeState();
		Host.Frame();
		// AdMob loads on the first call and shows on the second, after the frame, which is why its
		// banner is the last string logged.
		ads.ChangeState();
		Assert.Equal("AdMob banner " + AdConstants.admobBannerId, Host.shown[Host.shown.Count - 1]);

		// With ads turned off and a frame passed, the playing state shows nothing at all, yet the
		// more-games slot still opens the developer-account link.
		StoreItemsManagerScript.turnOffAds();
		Host.Frame();
		// Cleared so that Assert.Empty sees only what the next ChangeState logs.
		Host.shown.Clear();
		AdConstants.currentState = AdConstants.States.OnPlaying;
		ads.ChangeState();
		Assert.Empty(Host.shown);
		AdConstants.moreScreensDeveloperAccountLink = "1";
		AdConstants.currentState = AdConstants.States.OnMoreScreens;
		ads.ChangeState();
		Assert.Contains("OpenURL " + AdConstants.moreGamesDeveloperAccountLink, Host.shown);
	}

	[Fact]
	public void GameOverAndHalfTimeScreensUseTheirOwnSlots() {
		AdManager ads = ConfigureAds();
		// ConfigureAds sets only the playing counts, so the game-over count is set here before its
		// slot can show.
		AdConstants.fOnGameoverShowAfterCount = 1;
		AdConstants.fOnGameoverChartbhoost = "1";
		AdConstants.currentState = AdConstants.States.OnGameOver;
		ads.ChangeState();
		Assert.Equal(1, Count("Chartboost interstitial Default"));
		AdConstants.fOnLevelsMenuShowAfterCount = 1;
		AdConstants.fOnLevelsMenuAdColonyVideo = "1";
		// The levels-menu state reads its own fOnLevelsMenu slots: the AdColony video for
		// adColonyZone1 plays, while the game-over Chartboost count stays at 1.
		AdConstants.currentState = AdConstants.States.OnLevelsMenu;
		ads.ChangeState();
		Assert.Equal(1, Count("AdColony video " + AdConstants.adColonyZone1));
		Assert.Equal(1, Count("Chartboost interstitial Default"));
	}

	[Fact]
	public void AdMobAndAmazonLoadFirstThenShow() {
		OpenMainMenu();
		AdmobUIManager admob = Find<AdmobUIManager>();
		// The first call only starts the load and shows nothing; shouldBannerAdDisplay, set to
		// true after the frame, lets the next call show the banner, and that call clears the flag.
		admob.showAdmobBanner();
		Assert.Equal(0, Count("AdMob banner " + AdConstants.admobBannerId));
		Host.Frame();
		AdConstants.shouldBannerAdDisplay = true;
		admob.showAdmobBanner();
		Assert.Equal(1, Count("AdMob banner " + AdConstants.admobBannerId));
		Assert.False(AdConstants.shouldBannerAdDisplay);
		// A later call loads a new banner in place of the shown one.
		admob.showAdmobBanner();
		Assert.Equal(1, Count("AdMob banner destroyed"));
		// The interstitial follows the same order of load, frame, flag and show, with
		// shouldAdDisplay as its flag.
		admob.ShowInterstitalAdmob();
		Host.Frame();
		AdConstants.shouldAdDisplay = true;
		admob.ShowInterstitalAdmob();
		Assert.Equal(1, Count("AdMob interstitial " + AdConstants.admobIntersitialId));
		Assert.False(AdConstants.shouldAdDisplay);

		AmazonUIManager amazon = Find<AmazonUIManager>();
		// Amazon also loads on the first call and shows only after a frame, but it needs no flag.
		amazon.ShowAmazonInterstital();
		Assert.Equal(0, Count("Amazon interstitial"));
		Host.Frame();
		amazon.ShowAmazonInterstital();
		Assert.Equal(1, Count("Amazon interstitial"));
		amazon.showAmazonBanner();
		amazon.hideAmazonBanner();
		Assert.Equal(1, Count("Amazon banner"));
		Assert.Equal(1, Count("Amazon banner hidden"));

		Assert.Equal("AdMobManager", AdMobManager.instance.name);
		AdMobManager first = AdMobManager.instance;
		// Opening a second AdMobManager prefab keeps the first instance, and only one active
		// AdMobManager remains.
		Open("AdsManager/AdMobManager_IOS");
		Assert.Same(first, AdMobManager.instance);
		Assert.Single(Object.FindObjectsOfType(typeof(AdMobManager)));
	}

	[Fact]
	public void VideoInterstitialAndMoreAppsNetworksShowWhatIsReady() {
		OpenMainMenu();
		AdConstants.shouldAdDisplay = true;
		// An unknown zone plays nothing and leaves shouldAdDisplay true; adColonyZone2 plays and
		// clears it.
		Find<AdColonyUIManager>().PlayAVideo("unknown zone");
		Assert.True(AdConstants.shouldAdDisplay);
		Find<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone2);
		Assert.Equal(1, Count("AdColony video " + AdConstants.adColonyZone2));
		Assert.False(AdConstants.shouldAdDisplay);

		ChartbhoostUIManager chartboost = Find<ChartbhoostUIManager>();
		// The second call before a frame shows nothing more; after the frame one more interstitial
		// shows, making 2, and the more-apps page shows as well.
		chartboost.ShowChartBhoostInterstitial();
		chartboost.ShowChartBhoostInterstitial();
		Assert.Equal(1, Count("Chartboost interstitial Default"));
		Host.Frame();
		chartboost.ShowChartBhoostInterstitial();
		chartboost.ShowChartBhoostMoreGames();
		Assert.Equal(2, Count("Chartboost interstitial Default"));
		Assert.Equal(1, Count("Chartboost more apps Default"));

		UnityAdUIManager unityAds = Find<UnityAdUIManager>();
		// Without a frame between them, the second call shows no second video.
		unityAds.PlayAVideo();
		unityAds.PlayAVideo();
		Assert.Equal(1, Count("Unity Ads video"));

		UpSightUIManger upsight = Find<UpSightUIManger>();
		// Each Upsight placement shows once; after the frame, the string "false" in
		// ShowPlayhavenOnBecomeActive keeps on_become_active from showing again.
		upsight.ShowPlayhavenInterstital();
		upsight.ShowPlayhavenOnBecomeActive();
		upsight.ShowPlayhavenMoreGames();
		Assert.Equal(1, Count("Upsight interstitial"));
		Assert.Equal(1, Count("Upsight on_become_active"));
		Assert.Equal(1, Count("Upsight more_games"));
		Host.Frame();
		AdConstants.ShowPlayhavenOnBecomeActive = "false";
		upsight.ShowPlayhavenOnBecomeActive();
		AdConstants.ShowPlayhavenOnBecomeActive = "true";
		Assert.Equal(1, Count("Upsight on_become_active"));
	}

	[Fact]
	public void MoreGamesScreenWalksItsSlots() {
		AdManager ads = ConfigureAds();
		AdConstants.currentState = AdConstants.States.OnMoreScreens;
		AdConstants.moreScreensChartbhoost = "1";
		AdConstants.moreScreensPlayhaven = "2";
		// Each call shows only the network in slot "1" and not the one in slot "2"; each next step
		// empties slot 1 and moves slot 2 up, so every network gets its turn in the first slot.
		ads.ChangeState();
		Assert.Equal(1, Count("Chartboost more apps Default"));
		Assert.Equal(0, Count("Upsight more_games"));

		AdConstants.moreScreensChartbhoost = string.Empty;
		AdConstants.moreScreensPlayhaven = "1";
		AdConstants.moreScreensAdColonyVideo = "2";
		ads.ChangeState();
		Assert.Equal(1, Count("Upsight more_games"));
		Assert.Equal(0, Count("AdColony video " + AdConstants.adColonyZone2));

		AdConstants.moreScreensPlayhaven = string.Empty;
		AdConstants.moreScreensAdColonyVideo = "1";
		AdConstants.moreScreensDeveloperAccountLink = "2";
		ads.ChangeState();
		Assert.Equal(1, Count("AdColony video " + AdConstants.adColonyZone2));
		Assert.Equal(0, Count("OpenURL " + AdConstants.moreGamesDeveloperAccountLink));

		AdConstants.moreScreensAdColonyVideo = string.Empty;
		AdConstants.moreScreensDeveloperAccountLink = "1";
		AdConstants.moreScreensFeatureGameLink = "2";
		// Unlike the network slots, the developer link in slot "1" does not end the walk, so the
		// feature link in slot "2" opens too.
		ads.ChangeState();
		Assert.Equal(1, Count("OpenURL " + AdConstants.moreGamesDeveloperAccountLink));
		Assert.Equal(1, Count("OpenURL " + AdConstants.moreGamesFeatureLink));
	}
}
