/*
 * Drives the menu screens through the test host: each test opens a menu prefab or scene, calls its
 * button handlers or clicks named objects, steps time with Host.Frame or Host.Run, then checks
 * static game state, spawned clones and the strings gathered in Host.shown. Much of the state
 * lives in statics (ControllerScript, GameModeManager, AdConstants, MenuManager) and PlayerPrefs,
 * so a test often sets a static first and then opens the menu that reads it. Menus that are
 * destroyed or instantiated by a handler are only seen after a frame, which is why most
 * menu-changing calls are followed by Host.Frame before Find or Named is asserted.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void MenuSceneOpensTheMenuOfItsStateWithTheSlidingMenu() {
		OpenMainMenu();
		Assert.NotNull(Find<MainMenuListener>());
		Assert.NotNull(Find<MoreGamesSlidingMenuManager>());
		Assert.Equal(AdConstants.States.OnMainMenu, AdConstants.currentState);

		// Setting MenuManager.state before the load is what picks which menu the scene opens; 0.1
		// s of run lets the scene's start-up code finish.
		MenuManager.state = MenuManager.MenuState.TOURNAMENT_MENU;
		AdConstants.currentState = AdConstants.States.Default;
		Host.LoadLevel("MainMenuScene");
		Host.Run(0.1f);
		Assert.Null(Find<MainMenuListener>());
		// "Warm Up" is the title shown before any tournament match is played, matching a freshly
		// opened levels menu in the tournament test.
		Assert.Equal("Warm Up", Find<TorunamentLevelsMenuManager>().matchTitleLabel.text);
		Assert.Equal(AdConstants.States.OnMainMenu, AdConstants.currentState);
	}

	[Fact]
	public void MainMenuButtonsOpenTheirMenus() {
		MainMenuListener menu = OpenMainMenu();
		menu.RateUsButtonClicked();
		Assert.True(ControllerScript.hasUserRatedApp());
		Assert.Contains("OpenURL " + GameConstants.ratepopubUrl, Host.shown);
		menu.MoreGamesButtonClicked();
		Assert.Equal(AdConstants.States.OnMoreScreens, AdConstants.currentState);
		menu.SettingsButtonClicked();
		// Escape pressed while settings is open must log a "Quit" prompt while the settings clone
		// stays in place.
		Host.keysDown.Add("escape");
		Host.Frame();
		Assert.NotNull(Named("SettingsMenu(Clone)"));
		Assert.Contains("Quit", Host.shown);

		// League play replaces the main menu with the team select menu; the main menu only counts
		// as gone after the frame.
		menu.PlayLeagueButtonClicked();
		Host.Frame();
		Assert.Equal(GameModeManager.GameMode.LEAGUE, GameModeManager.mode);
		Assert.Null(Find<MainMenuListener>());
		Assert.NotNull(Named("TeamSelectMenu(Clone)"));

		// The league button destroyed the main menu, so each later button is called on a freshly
		// opened copy; tournament and quick play are only checked by the mode they set.
		Open("Menus/MainMenu").GetComponent<MainMenuListener>().PlayTournamentButtonClicked();
		Assert.Equal(GameModeManager.GameMode.TOURNAMENT, GameModeManager.mode);
		Open("Menus/MainMenu").GetComponent<MainMenuListener>().QuickPlayButtonClicked();
		Assert.Equal(GameModeManager.GameMode.QUICK_MATCH, GameModeManager.mode);
		Open("Menus/MainMenu").GetComponent<MainMenuListener>().PlayerAchievementsButtonClicked();
		Host.Frame();
		Assert.NotNull(Find<PlayerAchievementsMenu>());
		Assert.Null(Find<MainMenuListener>());
	}

	[Fact]
	public void NamedMainMenuButtonsAndTheTeamSelectionScene() {
		OpenMainMenu();
		// Every named child carries the same MainMenuListener type with moreGamesButton assigned,
		// so the different outcomes of the clicks below come from the object names alone.
		Scenes.Child<MainMenuListener>(null, "RateUsButton").moreGamesButton = new GameObject();
		MainMenuListener moreGames = Scenes.Child<MainMenuListener>(null, "MoreGamesButton");
		moreGames.moreGamesButton = new GameObject();
		Scenes.Child<MainMenuListener>(null, "ChangeStadium").moreGamesButton = new GameObject();
		Host.Frame();
		Click("RateUsButton");
		Assert.True(ControllerScript.hasUserRatedApp());
		// This one is driven by sending the OnClick message straight to its object.
		moreGames.gameObject.SendMessage("OnClick");
		Assert.Equal(AdConstants.States.OnMoreScreens, AdConstants.currentState);
		Click("ChangeStadium");
		// ChangeStadium removes its own object and spawns one stadium select menu; Assert.Single
		// fails if two are spawned.
		Assert.Null(Named("ChangeStadium"));
		Assert.Single(System.Array.FindAll(UnityEngine.Object.FindObjectsOfType(typeof(Transform)), t => t.name == "StadiumSelectMenu(Clone)"));

		// Tournament sets isTorunament and loads TeamSelectionScene, which opens the tournament
		// menu; QuickStart below clears the flag and opens the plain team select menu.
		Scenes.Child<MainMenuListener>(null, "Tournament").moreGamesButton = new GameObject();
		Host.Frame();
		Click("Tournament");
		Assert.True(ControllerScript.isTorunament);
		Assert.Equal("TeamSelectionScene", Application.loadedLevelName);
		Assert.NotNull(Named("TournamentMenu(Clone)"));

		Scenes.Child<MainMenuListener>(null, "QuickStart").moreGamesButton = new GameObject();
		Host.Frame();
		Click("QuickStart");
		Assert.False(ControllerScript.isTorunament);
		Assert.NotNull(Named("TeamSelectMenu(Clone)"));
	}

	[Fact]
	public void TeamSelectionStepsTeamsWithWrapAroundAndGoesOnByMode() {
		OpenMainMenu().QuickPlayButtonClicked();
		Host.Frame();
		TeamSelectionMenuListener listener = Named("TeamSelectMenu(Clone)").GetComponent<TeamSelectionMenuListener>();
		// Quick play starts team 1 on BEL; up goes to USA and down comes back to BEL.
		Assert.Equal("BEL", ControllerScript.team1);
		listener.upArrowClicked();
		Assert.Equal("USA", ControllerScript.team1);
		listener.downArrowClicked();
		Assert.Equal("BEL", ControllerScript.team1);

		// Team 2 steps back over team 1's BEL to USA; team 1 then steps on to BRA.
		TeamSelectionManager.instance.selectPreviousTeam(2);
		Assert.Equal("USA", ControllerScript.team2);
		Click("DownArrow_1");
		Assert.Equal("BRA", ControllerScript.team1);
		// The team 1 logo sprite must follow the team code.
		Assert.Equal("BRA", TeamSelectionManager.instance.team1Logo.spriteName);

		// Still in quick match mode, next leads to the versus menu; in tournament mode below it
		// leads to the tournament levels menu, and back returns to the main menu.
		listener.nextButtonClicked();
		Host.Frame();
		Assert.NotNull(Find<VersusMenuListener>());
		Assert.Null(Named("TeamSelectMenu(Clone)"));

		GameModeManager.mode = GameModeManager.GameMode.TOURNAMENT;
		Open("Menus/TeamSelectMenu").GetComponent<TeamSelectionMenuListener>().nextButtonClicked();
		Host.Frame();
		Assert.NotNull(Find<TorunamentLevelsMenuManager>());
		Open("Menus/TeamSelectMenu").GetComponent<TeamSelectionMenuListener>().backButtonClicked();
		Host.Frame();
		Assert.NotNull(Find<MainMenuListener>());
	}

	[Fact]
	public void VersusShufflesAnOpponentThenStartsTheMatch() {
		OpenMainMenu();
		ControllerScript.team1 = "BEL";
		VersusMenuListener versus = Open("Menus/VersusMenu").GetComponent<VersusMenuListener>();
		// The next button stays hidden while the opponent is shuffled; after four seconds it is
		// shown, team 2 differs from team 1, its flag sprite matches and a swipe sound was played.
		Assert.False(versus.nextButton.activeSelf);
		Host.Run(4);
		Assert.True(versus.nextButton.activeSelf);
		Assert.NotEqual("BEL", ControllerScript.team2);
		Assert.Equal(ControllerScript.team2, versus.team2Flag.spriteName);
		Assert.Contains("Sound swipe", Host.shown);

		// Starting sets the ad state to playing and shows the loading menu at once; the switch to
		// Football_Match is seen one frame later.
		versus.startMatchButtonClicked();
		Assert.Equal(AdConstants.States.OnPlaying, AdConstants.currentState);
		Assert.NotNull(Named("LoadingMenu(Clone)"));
		Host.Frame();
		Assert.Equal("Football_Match", Application.loadedLevelName);
	}

	[Fact]
	public void VersusShowsTheTournamentOpponentAndGoesBackByMode() {
		OpenMainMenu();
		GameModeManager.mode = GameModeManager.GameMode.TOURNAMENT;
		ControllerScript.team2 = "ITA";
		VersusMenuListener versus = Open("Menus/VersusMenu").GetComponent<VersusMenuListener>();
		// In tournament mode the versus menu shows the team already held in team2 rather than
		// shuffling one.
		Assert.Equal("ITA", versus.team2Name.text);
		Assert.Equal("ITA", versus.team2Flag.spriteName);
		versus.backButtonClicked();
		Host.Frame();
		// Back depends on the mode: tournament returns to the levels menu, league to country
		// selection.
		Assert.NotNull(Find<TorunamentLevelsMenuManager>());

		GameModeManager.mode = GameModeManager.GameMode.LEAGUE;
		Open("Menus/VersusMenu").GetComponent<VersusMenuListener>().backButtonClicked();
		Host.Frame();
		Assert.NotNull(Find<CountrySelectionMenuListener>());
	}

	[Fact]
	public void TournamentDrawsThreeOpponentsAndQuittingResets() {
		OpenMainMenu();
		ControllerScript.team1 = "BEL";
		TorunamentLevelsMenuManager levels = Open("Menus/TorunamentLevelsMenu").GetComponent<TorunamentLevelsMenuManager>();
		Host.Frame();
		// Opening the levels menu draws three opponents, none of them team 1; the HashSet count of
		// 3 proves no team was drawn twice.
		Assert.Equal(3, GameModeManager.tornamentPlayingTeams.Count);
		Assert.DoesNotContain("BEL", GameModeManager.tornamentPlayingTeams.ToArray());
		Assert.Equal(3, new System.Collections.Generic.HashSet<object>(GameModeManager.tornamentPlayingTeams.ToArray()).Count);
		Assert.Equal("Warm Up", levels.matchTitleLabel.text);
		// The flags follow the order of the draw.
		for (int i = 0; i < 3; i++) {
			Assert.Equal(GameModeManager.tornamentPlayingTeams[i], levels.arrayOfFlags[i].spriteName);
		}
		// The first flag has no child while the second has one, and the arrow sits at the first
		// flag's x, marking match one as the current one.
		Assert.Equal(0, levels.arrayOfFlags[0].transform.childCount);
		Assert.Equal(1, levels.arrayOfFlags[1].transform.childCount);
		Assert.Equal(levels.arrayOfFlags[0].transform.position.x, levels.arrowPointingCurrentMatch.transform.position.x);

		levels.nextButtonClicked();
		Host.Frame();
		// Next plays the first drawn team as team 2.
		Assert.Equal(GameModeManager.tornamentPlayingTeams[0], ControllerScript.team2);
		Assert.NotNull(Find<VersusMenuListener>());

		levels = Open("Menus/TorunamentLevelsMenu").GetComponent<TorunamentLevelsMenuManager>();
		// Back only asks for confirmation; after OK and a frame the draw is emptied, team select
		// opens and the levels menu is gone.
		levels.backButtonClicked();
		Host.Frame();
		Find<AlertDialogManager>().okButtonClicked();
		Host.Frame();
		Assert.Empty(GameModeManager.tornamentPlayingTeams);
		Assert.NotNull(Named("TeamSelectMenu(Clone)"));
		Gone(levels);
	}

	[Fact]
	public void OlderTournamentPathLocksTeamOneInLaterRounds() {
		OpenMainMenu();
		ControllerScript.isTorunament = true;
		ControllerScript.team1 = "BEL";
		// With isTorunament set, loading TeamSelectionScene starts the tournament at progress 1
		// and draws team 2 from BRA, CAN and CHN.
		Host.LoadLevel("TeamSelectionScene");
		Host.Frame();
		Assert.Equal(1, TorunametManagerScript.instance.tournamentProgressStatus);
		Assert.Contains(ControllerScript.team2, new string[] { "BRA", "CAN", "CHN" });
		Assert.NotNull(Named("UpArrow_1"));
		// Team 1 steps past the drawn team 2, all the way round.
		for (int i = 0; i < 10; i++) {
			Click("DownArrow_1");
			Assert.NotEqual(ControllerScript.team2, ControllerScript.team1);
		}
		// Ending on BEL after ten steps that each skip team 2 shows the ten steps make one full
		// lap.
		Assert.Equal("BEL", ControllerScript.team1);

		// A won match moves the tournament on and reloads team selection.
		ControllerScript.winningTeam = "BEL";
		ControllerScript.matchDraw = false;
		// The rematch button gets a MatchSummaryMenuListener; with BEL winning and matchDraw
		// false, the click sets progress 2, shows the semi-final caption, removes team 1's arrows
		// and logs the semi-final event.
		Scenes.Child<MatchSummaryMenuListener>(null, "RematchButton");
		Click("RematchButton");
		Host.Frame();
		Assert.Equal(2, TorunametManagerScript.instance.tournamentProgressStatus);
		Assert.Equal("tournament_semiFinal", GameObject.FindGameObjectWithTag("MatchCaption").GetComponent<UISprite>().spriteName);
		Assert.Null(Named("UpArrow_1"));
		Assert.Null(Named("DownArrow_1"));
		Assert.Contains("Analytics START_SEMIFINAL_TOURNAMENT", Host.shown);

		// With team 1 kept from before, team 2 is drawn from the other teams and the arrows step
		// from team 1.
		for (int i = 0; i < 50; i++) {
			// Each of the 50 passes reopens the tournament menu with team 1 fixed to BRA and team
			// 2 empty, so a random draw that could return BRA would be very unlikely to pass every
			// time.
			UnityEngine.Object.Destroy(Named("TournamentMenu(Clone)"));
			Host.Frame();
			ControllerScript.team1 = "BRA";
			ControllerScript.team2 = string.Empty;
			Open("Menus/TournamentMenu");
			Assert.NotEqual("BRA", ControllerScript.team2);
		}
		// Up from BRA gives BEL, so the arrows now step from the kept team 1.
		Named("TournamentMenu(Clone)").GetComponent<TeamSelectionMenuListener>().upArrowClicked();
		Assert.Equal("BEL", ControllerScript.team1);
	}

	[Fact]
	public void SettingsToggleMusicSharingAndMatchLength() {
		OpenMainMenu().SettingsButtonClicked();
		Host.Frame();
		AudioSource music = GameObject.FindGameObjectWithTag("BGMController").audio;
		Assert.True(music.isPlaying);
		// The music button flips both the stored sound flag and the BGMController audio; its off
		// sprite is named switch_of.
		Click("MusicButton");
		Assert.False(ControllerScript.isSoundOn());
		Assert.False(music.isPlaying);
		Assert.Equal("switch_of", Named("MusicButton").GetComponent<UISprite>().spriteName);
		Click("MusicButton");
		Assert.True(ControllerScript.isSoundOn());
		Assert.True(music.isPlaying);
		Click("FacebookShareButton");
		Assert.False(ControllerScript.isFacebookSharingEnabled());

		UILabel time = GameObject.FindGameObjectWithTag("TimeLabel").GetComponent<UILabel>();
		// Match length starts at 3 and is clamped: three rights would reach 6 but stop at 5, and
		// five lefts from 5 would reach 0 but stop at 1.
		Assert.Equal("3", time.text);
		for (int i = 0; i < 3; i++) {
			Click("RightArrow");
		}
		Assert.Equal("5", time.text);
		Assert.Equal(5, ControllerScript.getGamePlayTimeFactor());
		for (int i = 0; i < 5; i++) {
			Click("LeftArrow");
		}
		Assert.Equal(1, ControllerScript.getGamePlayTimeFactor());

		Click("FacebookButton");
		Click("RateUsButton");
		Click("ltutorial");
		Assert.NotNull(Find<TutorialManager>());
		Assert.NotNull(Named("RemoveAds"));
		// Remove ads goes through the shop dialog; with nothing paid the billing log says not paid
		// and ads stay on.
		Click("RemoveAds");
		Find<ShopDialogListener>().confirmPurchaseButtonClicked();
		Host.Frame();
		Assert.NotNull(Named("RemoveAdsDialog(Clone)"));
		Assert.Contains("Billing: " + GameConstants.INAPPKEY_REMOVEADS + " not paid", Host.shown);
		Assert.True(StoreItemsManagerScript.shouldDisplayAds());
		// Close removes the settings menu, so its music button is gone.
		Click("CloseButton");
		Assert.Null(Named("MusicButton"));

		// Once ads are off, a newly opened settings menu shows neither RemoveAds nor
		// RestorePurchases.
		StoreItemsManagerScript.turnOffAds();
		Open("SubMenus/SettingsMenu");
		Assert.Null(Named("RemoveAds"));
		Assert.Null(Named("RestorePurchases"));
	}

	[Fact]
	public void AchievementsFillTheWinRateBar() {
		// 3 won out of 4 played is a 75% win rate.
		PlayerPrefs.SetInt("MatchedPlayed", 4);
		PlayerPrefs.SetInt("MatchedWon", 3);
		OpenMainMenu().PlayerAchievementsButtonClicked();
		Host.Frame();
		PlayerAchievementsMenu menu = Find<PlayerAchievementsMenu>();
		Assert.Equal("3", menu.totalMatchesWonLabel.text);
		Assert.Equal("4", menu.totalMatchesPlayedLabel.text);
		// The rate label and slider fill over time with a progress sound per step; after ten
		// seconds the fill is done and at least 150 progress sounds were logged, while the menu
		// itself holds no AudioSource.
		Host.Run(10);
		Assert.Equal("75%", menu.winRateLabel.text);
		Assert.InRange(menu.progressSlider.value, 0.75f, 0.76f);
		Assert.True(Host.shown.FindAll(s => s == "Sound progress").Count >= 150);
		Assert.Null(menu.audio);
		// 75% falls in the 2_star band.
		Assert.Equal("2_star", Named("Stars").GetComponent<UISprite>().spriteName);

		menu.progressBarHelpButton();
		Host.Frame();
		Gone(Find<AlertDialogManager>().closeButton);
		menu.backButtonClicked();
		Host.Frame();
		Assert.NotNull(Find<MainMenuListener>());
	}

	[Theory]
	[InlineData(0, 0, "0_star", "0%")]
	[InlineData(10, 2, "0_star", "20%")]
	[InlineData(10, 3, "1_star", "30%")]
	[InlineData(10, 5, "2_star", "50%")]
	[InlineData(10, 9, "3_star", "90%")]
	public void ProgressStarsGoByBand(int played, int won, string stars, string label) {
		PlayerPrefs.SetInt("MatchedPlayed", played);
		PlayerPrefs.SetInt("MatchedWon", won);
		Open("Menus/PlayerAchievementsMenu");
		Assert.Equal(stars, Named("Stars").GetComponent<UISprite>().spriteName);
		Assert.Equal(label, Named("WinPercentage").GetComponent<UILabel>().text);
	}

	[Fact]
	public void AlertDialogConfirmsOrCloses() {
		int confirmed = 0;
		// The dialog reads its text and close-button flag from statics set before it opens, and
		// reports OK through a static event.
		AlertDialogManager.descriptionText = "Sure?";
		AlertDialogManager.enableCloseButton = true;
		AlertDialogManager.AlertDialogConfirmButtonClicked += () => confirmed++;
		AlertDialogManager dialog = Open("SubMenus/AlertDialog").GetComponent<AlertDialogManager>();
		Assert.Equal("Sure?", dialog.descriptionLabel.text);
		Assert.NotNull(dialog.closeButton);
		dialog.okButtonClicked();
		Host.Frame();
		Assert.Equal(1, confirmed);
		Gone(dialog);

		dialog = Open("SubMenus/AlertDialog").GetComponent<AlertDialogManager>();
		// After a close, OK on the next dialog leaves the count at 1, so the subscribed handler no
		// longer fires.
		dialog.closeButtonClicked();
		Host.Frame();
		Open("SubMenus/AlertDialog").GetComponent<AlertDialogManager>().okButtonClicked();
		Assert.Equal(1, confirmed);

		AlertDialogManager.enableCloseButton = false;
		Gone(Open("SubMenus/AlertDialog").GetComponent<AlertDialogManager>().closeButton);
	}

	[Fact]
	public void SmallMenusRateTutorialAndLinks() {
		// Later only closes the dialog; Rate now marks the app rated and opens the rating URL.
		Open("SubMenus/RateUsDialog").GetComponent<RateUsMenuListener>().LaterButtonClicked();
		Host.Frame();
		Assert.False(ControllerScript.hasUserRatedApp());
		Assert.Null(Find<RateUsMenuListener>());
		Open("SubMenus/RateUsDialog").GetComponent<RateUsMenuListener>().RateNowButtonClicked();
		Assert.True(ControllerScript.hasUserRatedApp());
		Assert.Contains("OpenURL " + GameConstants.ratepopubUrl, Host.shown);

		// The dialog type is a static, so after the unlock dialog appears it is set back to NONE
		// for the steps below.
		PromotionalDialogDisplayManager.type = PromotionalDialogDisplayManager.DisplayDialogType.UNLOCK_ALL_ITEMS;
		Scenes.Child<PromotionalDialogDisplayManager>(null, "Promotion");
		Host.Frame();
		Assert.NotNull(Named("UnlockAllItmesDialog(Clone)"));
		PromotionalDialogDisplayManager.type = PromotionalDialogDisplayManager.DisplayDialogType.NONE;

		// The tutorial has three pages: the first next shows item 1 and hides item 0, the second
		// does not yet mark it viewed, and the third marks it viewed and hides the menu.
		TutorialManager tutorial = Open("SubMenus/TutorialMenu").GetComponent<TutorialManager>();
		Assert.False(tutorial.arrayOfTutorialItems[1].activeSelf);
		tutorial.nextButtonClicked();
		Assert.True(tutorial.arrayOfTutorialItems[1].activeSelf);
		Assert.False(tutorial.arrayOfTutorialItems[0].activeSelf);
		tutorial.nextButtonClicked();
		Assert.False(ControllerScript.hasUserViewedTutorial());
		tutorial.nextButtonClicked();
		Assert.True(ControllerScript.hasUserViewedTutorial());
		Assert.False(tutorial.gameObject.activeSelf);

		// The click builds a Google Play store details link from the appleId value.
		Scenes.Child<OpenUrlOnButtonClick>(null, "Open").appleId = "com.example.game";
		Click("Open");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.game", Host.shown);

		// Feature sprite "2" must give cup144 for both the sprite and the button's normal sprite.
		AdConstants.moreGamesFeatureSprite = "2";
		MoreGamesMenuListener moreGames = Scenes.Child<MoreGamesMenuListener>(null, "MoreGames");
		moreGames.moreGamesSprite = Scenes.Child<UISprite>(moreGames.gameObject, "Feature");
		moreGames.moreGamesSprite.gameObject.AddComponent<UIButton>();
		Host.Frame();
		Assert.Equal("cup144", moreGames.moreGamesSprite.spriteName);
		Assert.Equal("cup144", moreGames.moreGamesSprite.GetComponent<UIButton>().normalSprite);
		// Link 3 logs its analytics event just before opening the URL, so the two checks read the
		// last two log entries.
		moreGames.GameLink3Clicked();
		Assert.Equal("OpenURL " + AdConstants.moreGamesLink3, Host.shown[Host.shown.Count - 1]);
		Assert.Equal("Analytics MORE_GAMES_LINK_3", Host.shown[Host.shown.Count - 2]);
	}

	[Fact]
	public void SlidingMenuPausesTheMatchAndShowsItsButtonsWhenTheSlideEnds() {
		StartMatch("BEL", "BRA");
		GameObject joystick = GameObject.FindGameObjectWithTag("MobileJoystick");
		MoreGamesSlidingMenuManager menu = Open("Menus/MoreGamesSlidingMenu").GetComponent<MoreGamesSlidingMenuManager>();
		// The knob pauses time and hides the joystick at once, while the buttons only appear when
		// the slide ends, between 0.5 s and 0.8 s later, with the background near x 28.18 to two
		// places.
		menu.knobArrowButtonClicked();
		Assert.Equal(0, Time.timeScale);
		Assert.False(joystick.activeSelf);
		Host.Run(0.5f);
		Assert.False(menu.facebookButton.activeSelf);
		Host.Run(0.3f);
		Assert.True(menu.facebookButton.activeSelf);
		Assert.True(menu.rateUsButton.activeSelf);
		Assert.Equal(28.18f, menu.slidingBackground.transform.localPosition.x, 2);

		menu.facebookButtonClicked();
		Assert.Contains("OpenURL " + GameConstants.FACEBOOK_PAGE_LINK, Host.shown);
		menu.rateusButtonClicked();
		Assert.True(ControllerScript.hasUserRatedApp());
		// A second knob click resumes time, shows the joystick and hides the buttons again.
		menu.knobArrowButtonClicked();
		Assert.Equal(1, Time.timeScale);
		Assert.True(joystick.activeSelf);
		Assert.False(menu.facebookButton.activeSelf);
	}

	[Fact]
	public void PlayerRecordsAndLevelProgress() {
		// Two completes and one win give 2 played and 1 won; the radar starts on and the time
		// factor starts at 3.
		ControllerScript.recordAMatchComplete();
		ControllerScript.recordAMatchComplete();
		ControllerScript.recordAMatchWon();
		Assert.Equal(2, ControllerScript.totalNumberOfMatchesPlayed());
		Assert.Equal(1, ControllerScript.totalNumberOfMatchesWon());
		Assert.True(ControllerScript.isRadarOn());
		ControllerScript.toggleRadarOnOff(false);
		Assert.False(ControllerScript.isRadarOn());
		Assert.Equal(3, ControllerScript.getGamePlayTimeFactor());
		Assert.False(GoogleDataSave.hasUserRatedApp());
		// A rating stored through GoogleDataSave is seen by ControllerScript.
		GoogleDataSave.userHasRatedApp();
		Assert.True(ControllerScript.hasUserRatedApp());
		ControllerScript.team2 = "ITA";
		Assert.StartsWith("WOW.. I just beat ITA", ControllerScript.getSocialSharingMessage());

		LevelSelectionManager levels = Scenes.Child<LevelSelectionManager>(null, "Levels");
		levels.setSelectedOwnTeam("BRA");
		Assert.Equal("BRA", levels.selectedOwnTeam());
		levels.setHighestUnlockedCountryForMap(2, 3);
		Assert.Equal(3, levels.highestUnlockedCountryForMap(2));
		levels.setStarsForCountry("ARG", 2);
		// Stars keep the higher value: 2 then 1 leaves 2.
		levels.setStarsForCountry("ARG", 1);
		Assert.Equal(2, levels.getStarsForCountry("ARG"));
		// unlockAllItems opens map 5 up to country 12 with 3 stars on GRE; resetLevelData brings
		// maps and stars to 0 and the own team to empty.
		levels.unlockAllItems();
		Assert.Equal(5, levels.highestUnlockedMap());
		Assert.Equal(12, levels.highestUnlockedCountryForMap(5));
		Assert.Equal(3, levels.getStarsForCountry("GRE"));
		levels.resetLevelData();
		Assert.Equal(0, levels.highestUnlockedMap());
		Assert.Equal(0, levels.getStarsForCountry("GRE"));
		Assert.Equal(string.Empty, levels.selectedOwnTeam());
	}
}
