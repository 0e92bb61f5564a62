/*
 * Builds the game's scenes and prefabs in code. Register hands each scene name and prefab path to
 * Host together with a builder. Each builder creates a fresh tree of GameObjects through Child and
 * fills the components' fields with the children it makes. Scene builders return nothing and leave
 * their objects at the scene root, while prefab builders return the root to be cloned. Tags are
 * set wherever the game looks objects up by tag, such as the player tags InGameState_Script reads
 * and the MainCamera tag behind Camera.main. Register has to run before the first Host.LoadLevel,
 * as Program does.
 */
using UnityEngine;

/// <summary>
/// The host's part that the Unity editor held: the game's scenes and prefabs, built as objects
/// with their fields set as the inspector would set them. Engine scenes are not written; these are
/// their plainest working form, with blank art.
/// </summary>
public static class Scenes {

	/// <summary>
	/// A null parent leaves the object at the scene root, and a null tag leaves the tag as a new
	/// GameObject has it. Prefab roots are made with a null parent.
	/// </summary>
	public static GameObject Child(GameObject parent, string name, string tag = null) {
		GameObject go = new GameObject(name);
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		if (tag != null) {
			go.tag = tag;
		}
		return go;
	}

	/// <summary>
	/// Returns the added component rather than the object, so callers reach the object through
	/// .gameObject, as the prefab builders do when they return.
	/// </summary>
	public static T Child<T>(GameObject parent, string name) where T : Component {
		return Child(parent, name).AddComponent<T>();
	}

	/// <summary>
	/// A clip that carries only a name, enough for fields that expect an AudioClip.
	/// </summary>
	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}

	/// <summary>
	/// The prefab paths match those the game passes to Resources.Load, as InGameState_Script does
	/// with SubMenus/SummaryMenu. Each builder creates new objects on every call rather than
	/// returning a kept one.
	/// </summary>
	public static void Register() {
		Host.Scene("MainMenuScene", MainMenuScene);
		Host.Scene("TeamSelectionScene", TeamSelectionScene);
		Host.Scene("Football_Match", FootballMatch);

		// These four ad managers are bare GameObjects with no components at all.
		foreach (string manager in new string[] { "CBManager", "UpSightManger", "AmazonManger", "AdColonyManager" }) {
			Host.Prefab("AdsManager/" + manager, () => new GameObject());
		}
		// Only the iOS AdMob entry carries a manager component, on an object named AdMobManager.
		Host.Prefab("AdsManager/AdMobManager_IOS", () => Child<AdMobManager>(null, "AdMobManager").gameObject);
		Host.Prefab("Menus/MainMenu", MainMenu);
		// The team and tournament menus share one builder; the flag changes the root's name and
		// adds the tagged MatchCaption sprite.
		Host.Prefab("Menus/TeamSelectMenu", () => TeamSelectMenu(false));
		Host.Prefab("Menus/TournamentMenu", () => TeamSelectMenu(true));
		Host.Prefab("Menus/VersusMenu", VersusMenu);
		Host.Prefab("Menus/TorunamentLevelsMenu", TournamentLevelsMenu);
		Host.Prefab("Menus/MoreGamesSlidingMenu", MoreGamesSlidingMenu);
		Host.Prefab("Menus/MapSelectionMenu", () => Child<MapSelectionMenuListener>(null, "MapSelectionMenu").gameObject);
		Host.Prefab("Menus/CountrySelectionMenu", CountrySelectionMenu);
		Host.Prefab("Menus/PlayerAchievementsMenu", PlayerAchievementsMenu);
		Host.Prefab("Menus/StadiumSelectMenu", () => new GameObject());
		Host.Prefab("SubMenus/AlertDialog", AlertDialog);
		Host.Prefab("SubMenus/LoadingMenu", () => Child<LoadingMenuManager>(null, "LoadingMenu").gameObject);
		Host.Prefab("SubMenus/SettingsMenu", SettingsMenu);
		Host.Prefab("SubMenus/TutorialMenu", TutorialMenu);
		Host.Prefab("SubMenus/RateUsDialog", () => Child<RateUsMenuListener>(null, "RateUsDialog").gameObject);
		// The four shop dialogs share one builder, and each gets its own new tree.
		foreach (string dialog in new string[] { "GoldenShoeDialog", "PerfectSnatchDialog", "RemoveAdsDialog", "UnlockAllItmesDialog" }) {
			Host.Prefab("SubMenus/" + dialog, ShopDialog);
		}
		Host.Prefab("SubMenus/PauseMenu", () => Child<PauseMenuListener>(null, "PauseMenu").gameObject);
		Host.Prefab("SubMenus/SummaryMenu", SummaryMenu);
		Host.Prefab("SubMenus/MatchEndMenu_Quick", MatchEndMenuQuick);
		Host.Prefab("SubMenus/MatchEndMenu_Tournament", MatchEndMenuTournament);
	}

	// The UI object with the ad scheduler and its networks, the menus' music, the Google Play
	// services object, the level selection and the menu manager.
	static void MainMenuScene() {
		// All the ad UI managers sit on one UI-tagged object. Their Start methods set up the
		// networks, for example Chartboost.Init, Advertisement.Initialize and Upsight.init, so the
		// ads are initialised when this scene starts.
		GameObject ui = Child(null, "UI", "UI");
		ui.AddComponent<AdManager>();
		ui.AddComponent<AdmobUIManager>();
		ui.AddComponent<AmazonUIManager>();
		ui.AddComponent<AdColonyUIManager>();
		ui.AddComponent<ChartbhoostUIManager>();
		ui.AddComponent<UnityAdUIManager>();
		ui.AddComponent<UpSightUIManger>();
		ui.AddComponent<TwitterSharing>();
		// BackgroundMusicController plays through the AudioSource on its own object, so both go on
		// the same one. Its Awake keeps the first instance across scenes and destroys any later
		// one, so loading this scene again leaves the first music object in charge.
		GameObject music = Child(null, "BGMController", "BGMController");
		music.AddComponent<AudioSource>();
		music.AddComponent<BackgroundMusicController>();
		// The tag is set through the component, which sets it on the new object.
		Child<GooglePlayServicesManager>(null, "GooglePlayServices").tag = "GooglePlayServices";
		Child<LevelSelectionManager>(null, "LevelSelectionManager");
		Child<MenuManager>(null, "MenuManager");
	}

	static void TeamSelectionScene() {
		Child<TorunametManagerScript>(null, "TournamentManager");
		Child<SceneManager>(null, "SceneManager");
	}

	static GameObject MainMenu() {
		MainMenuListener menu = Child<MainMenuListener>(null, "MainMenu");
		menu.moreGamesButton = Child(menu.gameObject, "MoreGamesButton");
		return menu.gameObject;
	}

	static GameObject TeamSelectMenu(bool tournament) {
		GameObject root = Child(null, tournament ? "TournamentMenu" : "TeamSelectMenu");
		// The manager holds both teams' logos and all four arrows, each a sprite child of the
		// root.
		TeamSelectionManager manager = root.AddComponent<TeamSelectionManager>();
		manager.team1Logo = Child<UISprite>(root, "Team1Logo");
		manager.team2Logo = Child<UISprite>(root, "Team2Logo");
		manager.arrowUp1 = Child<UISprite>(root, "UpArrow_1");
		manager.arrowDown1 = Child<UISprite>(root, "DownArrow_1");
		manager.arrowUp2 = Child<UISprite>(root, "UpArrow_2");
		manager.arrowDown2 = Child<UISprite>(root, "DownArrow_2");
		// Only the root and the team-1 arrows get a TeamSelectionMenuListener, each given the same
		// team1Logo sprite; the team-2 arrows carry none.
		foreach (GameObject go in new GameObject[] { root, manager.arrowUp1.gameObject, manager.arrowDown1.gameObject }) {
			go.AddComponent<TeamSelectionMenuListener>().team1Logo = manager.team1Logo;
		}
		if (tournament) {
			Child<UISprite>(root, "MatchCaption").tag = "MatchCaption";
		}
		return root;
	}

	static GameObject VersusMenu() {
		VersusMenuListener menu = Child<VersusMenuListener>(null, "VersusMenu");
		// An AudioSource goes on the menu's own object beside the listener, which is given the
		// swipe clip.
		menu.gameObject.AddComponent<AudioSource>();
		menu.team1Name = Child<UILabel>(menu.gameObject, "Team1Name");
		menu.team2Name = Child<UILabel>(menu.gameObject, "Team2Name");
		menu.team1Flag = Child<UISprite>(menu.gameObject, "Team1Flag");
		menu.team2Flag = Child<UISprite>(menu.gameObject, "Team2Flag");
		menu.swipeSound = Clip("swipe");
		menu.nextButton = Child(menu.gameObject, "NextButton");
		return menu.gameObject;
	}

	static GameObject TournamentLevelsMenu() {
		TorunamentLevelsMenuManager menu = Child<TorunamentLevelsMenuManager>(null, "TorunamentLevelsMenu");
		menu.arrowPointingCurrentMatch = Child(menu.gameObject, "Arrow");
		menu.matchTitleLabel = Child<UILabel>(menu.gameObject, "MatchTitle");
		menu.arrayOfFlags = new UISprite[3];
		// Three flags 100 units apart along x, each with a Lock child: flag 0 at x 0, flag 1 at
		// 100, flag 2 at 200.
		for (int i = 0; i < 3; i++) {
			menu.arrayOfFlags[i] = Child<UISprite>(menu.gameObject, "Flag" + i);
			menu.arrayOfFlags[i].transform.position = new Vector3(100 * i, 0, 0);
			Child(menu.arrayOfFlags[i].gameObject, "Lock");
		}
		return menu.gameObject;
	}

	static GameObject MoreGamesSlidingMenu() {
		MoreGamesSlidingMenuManager menu = Child<MoreGamesSlidingMenuManager>(null, "MoreGamesSlidingMenu");
		menu.tag = "MoreGamesSlidingMenuManager";
		menu.knobArrowSprite = Child<UISprite>(menu.gameObject, "Knob");
		menu.slidingBackground = Child(menu.gameObject, "SlidingBackground");
		menu.transparentBackgroudImage = Child(menu.gameObject, "TransparentBackground");
		// The Facebook and rate-us buttons are children of the sliding background, so they move
		// with it.
		menu.facebookButton = Child(menu.slidingBackground, "FacebookButton");
		menu.rateUsButton = Child(menu.slidingBackground, "RateUsButton");
		return menu.gameObject;
	}

	// Thirteen buttons, as many as the largest continent has teams.
	static GameObject CountrySelectionMenu() {
		CountrySelectionMenuListener menu = Child<CountrySelectionMenuListener>(null, "CountrySelectionMenu");
		menu.countryButtonsParent = Child(menu.gameObject, "Buttons");
		// All thirteen go under countryButtonsParent, each with a sprite, a button and a
		// CountrySelectionButtonListener of its own.
		for (int i = 0; i < 13; i++) {
			GameObject button = Child(menu.countryButtonsParent, "Country" + i);
			button.AddComponent<UISprite>();
			button.AddComponent<UIButton>();
			button.AddComponent<CountrySelectionButtonListener>();
		}
		return menu.gameObject;
	}

	static GameObject PlayerAchievementsMenu() {
		PlayerAchievementsMenu menu = Child<PlayerAchievementsMenu>(null, "PlayerAchievementsMenu");
		// The AudioSource is for progressIncreaseSound. The progress submenu is a child with its
		// own win label and stars.
		menu.gameObject.AddComponent<AudioSource>();
		menu.totalMatchesWonLabel = Child<UILabel>(menu.gameObject, "Won");
		menu.totalMatchesPlayedLabel = Child<UILabel>(menu.gameObject, "Played");
		menu.winRateLabel = Child<UILabel>(menu.gameObject, "WinRate");
		menu.percentageSliderLabel = Child<UILabel>(menu.gameObject, "Percentage");
		menu.progressSlider = Child<UISlider>(menu.gameObject, "Progress");
		menu.progressIncreaseSound = Clip("progress");
		PlayerProgressSubmenuManager progress = Child<PlayerProgressSubmenuManager>(menu.gameObject, "ProgressSubmenu");
		progress.winPercentageLabel = Child<UILabel>(progress.gameObject, "WinPercentage");
		progress.starsSprite = Child<UISprite>(progress.gameObject, "Stars");
		return menu.gameObject;
	}

	static GameObject AlertDialog() {
		AlertDialogManager dialog = Child<AlertDialogManager>(null, "AlertDialog");
		// The description and close button hang under Body, so the dialog's content is reached
		// through alertBoxBody.
		dialog.alertBoxBody = Child(dialog.gameObject, "Body");
		dialog.descriptionLabel = Child<UILabel>(dialog.alertBoxBody, "Description");
		dialog.closeButton = Child(dialog.alertBoxBody, "CloseButton");
		return dialog.gameObject;
	}

	// Every button carries the listener and is told apart by its name.
	static GameObject SettingsMenu() {
		GameObject root = Child(null, "SettingsMenu");
		// The time label is tagged so it can be found by tag.
		Child<UILabel>(root, "TimeLabel").tag = "TimeLabel";
		foreach (string button in new string[] { "CloseButton", "FacebookButton", "RateUsButton", "MusicButton", "FacebookShareButton", "RemoveAds", "RestorePurchases", "LeaderboardButton", "LeftArrow", "RightArrow", "ltutorial" }) {
			Child<UISprite>(root, button).gameObject.AddComponent<SettingsMenuListener>();
		}
		return root;
	}

	static GameObject TutorialMenu() {
		TutorialManager tutorial = Child<TutorialManager>(null, "TutorialMenu");
		tutorial.nextButton = Child(tutorial.gameObject, "NextButton");
		// Three tutorial steps, Step0 to Step2, all children of the menu.
		tutorial.arrayOfTutorialItems = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			tutorial.arrayOfTutorialItems[i] = Child(tutorial.gameObject, "Step" + i);
		}
		return tutorial.gameObject;
	}

	// The dialog's name, which ShopDialogListener reads, is on the root above the listener.
	static GameObject ShopDialog() {
		// The returned root is the unnamed parent; the listener and its Body are one level down.
		GameObject root = new GameObject();
		ShopDialogListener dialog = Child<ShopDialogListener>(root, "Dialog");
		dialog.alertBoxBody = Child(dialog.gameObject, "Body");
		return root;
	}

	static GameObject SummaryMenu() {
		SummaryMenuManager menu = Child<SummaryMenuManager>(null, "SummaryMenu");
		// Background and Content are separate children, and every label and flag goes under
		// Content.
		menu.background = Child(menu.gameObject, "Background");
		menu.content = Child(menu.gameObject, "Content");
		menu.title = Child<UILabel>(menu.content, "Title");
		menu.name_team1 = Child<UILabel>(menu.content, "NameTeam1");
		menu.name_team2 = Child<UILabel>(menu.content, "NameTeam2");
		menu.pass_team1 = Child<UILabel>(menu.content, "PassTeam1");
		menu.pass_team2 = Child<UILabel>(menu.content, "PassTeam2");
		menu.goals_team1 = Child<UILabel>(menu.content, "GoalsTeam1");
		menu.goals_team2 = Child<UILabel>(menu.content, "GoalsTeam2");
		menu.attacks_team1 = Child<UILabel>(menu.content, "AttacksTeam1");
		menu.attacks_team2 = Child<UILabel>(menu.content, "AttacksTeam2");
		menu.flag_team1 = Child<UISprite>(menu.content, "FlagTeam1");
		menu.flag_team2 = Child<UISprite>(menu.content, "FlagTeam2");
		return menu.gameObject;
	}

	/// <summary>
	/// After the match, Program reads matchSummaryTitle, goalsLabel and the team labels from this
	/// menu.
	/// </summary>
	static GameObject MatchEndMenuQuick() {
		MatchEndMenuManager menu = Child<MatchEndMenuManager>(null, "MatchEndMenu_Quick");
		menu.goalsLabel = Child<UILabel>(menu.gameObject, "Goals");
		menu.team1Label = Child<UILabel>(menu.gameObject, "Team1");
		menu.team2Label = Child<UILabel>(menu.gameObject, "Team2");
		menu.team1Sprite = Child<UISprite>(menu.gameObject, "Team1Flag");
		menu.team2Sprite = Child<UISprite>(menu.gameObject, "Team2Flag");
		menu.starsSprite = Child<UISprite>(menu.gameObject, "Stars");
		menu.matchSummaryTitle = Child<UILabel>(menu.gameObject, "Title");
		return menu.gameObject;
	}

	/// <summary>
	/// Unlike the quick menu, this one has a summary text, a title label, and a next-match button
	/// with an Arrow child.
	/// </summary>
	static GameObject MatchEndMenuTournament() {
		TournamentMatchEndMenuManager menu = Child<TournamentMatchEndMenuManager>(null, "MatchEndMenu_Tournament");
		menu.goalsLabel = Child<UILabel>(menu.gameObject, "Goals");
		menu.team1Label = Child<UILabel>(menu.gameObject, "Team1");
		menu.team2Label = Child<UILabel>(menu.gameObject, "Team2");
		menu.team1Sprite = Child<UISprite>(menu.gameObject, "Team1Flag");
		menu.team2Sprite = Child<UISprite>(menu.gameObject, "Team2Flag");
		menu.starsSprite = Child<UISprite>(menu.gameObject, "Stars");
		menu.matchSummaryText = Child<UILabel>(menu.gameObject, "Summary");
		menu.menuTitleLabel = Child<UILabel>(menu.gameObject, "Title");
		menu.nextMatchButton = Child(menu.gameObject, "NextMatchButton");
		Child(menu.nextMatchButton, "Arrow");
		return menu.gameObject;
	}

	// The main camera with the match and replay scripts, the ball and its shadow, two players a
	// side, the HUD, the joystick, the skip button and the sounds.
	static void FootballMatch() {
		// The MainCamera tag is what Camera.main looks for. Program reaches InGameState_Script
		// through it to set the home score, and the match and replay scripts share this object.
		GameObject camera = Child(null, "Main Camera", "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<InGameState_Script>();
		ReplayCameraManagerScript replay = camera.AddComponent<ReplayCameraManagerScript>();

		Sphere sphere = Child<Sphere>(null, "Sphere");
		// The ball's shadow is a child of the ball, tagged Shadow_Ball.
		Child<Sombra_Script>(sphere.gameObject, "Shadow").tag = "Shadow_Ball";
		for (int i = 0; i < 4; i++) {
			// Players 0 and 1 are tagged PlayerTeam1 at x -10, and players 2 and 3 PlayerTeam2 at
			// x 10, while i % 2 sets z. So player 0 stands at (-10, 0, 0), 1 at (-10, 0, 5), 2 at
			// (10, 0, 0) and 3 at (10, 0, 5). InGameState_Script.Start finds them by these tags
			// and keeps these positions as kick-off places.
			Child(null, "Player" + i, i < 2 ? "PlayerTeam1" : "PlayerTeam2").transform.position = new Vector3(i < 2 ? -10 : 10, 0, 5 * (i % 2));
		}

		replay.cameraTeam1 = Child<SmoothFollow>(null, "CameraTeam1").gameObject;
		replay.cameraTeam2 = Child<SmoothFollow>(null, "CameraTeam2").gameObject;
		replay.joyStick = Child(null, "Joystick", "MobileJoystick");
		replay.btnSkip = Child<SkipMenuListener>(null, "btnSkip").gameObject;
		// The skip button starts inactive.
		replay.btnSkip.SetActive(false);

		GameObject hud = Child(null, "HUD");
		// The whole HUD object is the scoreHUD; the score and both team names are labels under it.
		replay.scoreHUD = hud;
		Child<UILabel>(hud, "Score").gameObject.AddComponent<ScoreHUD>();
		Child<UILabel>(hud, "Team1Name").gameObject.AddComponent<HudScript>();
		Child<UILabel>(hud, "Team2Name").gameObject.AddComponent<HudScript>();
		HudButtonListener buttons = hud.AddComponent<HudButtonListener>();
		buttons.sphere = sphere;
		buttons.perfectSnatchCounterLabel = Child<UILabel>(hud, "SnatchCounter");
		buttons.sprintSlider = Child<UISlider>(hud, "SprintSlider");
		buttons.sprintButton = Child<UISprite>(hud, "SprintButton");
		buttons.sprintButton.gameObject.AddComponent<UIButton>();
		buttons.goldenShoeButton = Child<UISprite>(hud, "GoldenShoeButton");
		// The golden-shoe button starts on its normal sprite, and the sprint and golden-shoe
		// buttons each get a UIButton.
		buttons.goldenShoeButton.spriteName = "goldenShoeNormal";
		buttons.goldenShoeButton.gameObject.AddComponent<UIButton>();

		SoundEffectManager sounds = Child<SoundEffectManager>(null, "SoundEffects");
		sounds.gameObject.AddComponent<AudioSource>();
		// Two goal clips and the whistle clip are set here; InGameState_Script calls
		// playWhistleSound at half and full time. The crowd is a tagged AudioSource of its own.
		sounds.goalSoundClip = new AudioClip[] { Clip("goal1"), Clip("goal2") };
		sounds.whistleSoundClip = Clip("whistle");
		Child<AudioSource>(null, "Crowd").tag = "Crowd";
	}
}
