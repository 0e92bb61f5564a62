/*
 * Tests of the match scene and its menus. Most start a real match with StartMatch and let Host.Run
 * advance time, with half time and full time each coming after one real minute. EndedMatch only
 * fakes a finished match, setting scores, winner, draw flag and the MatchedPlayed pref before a
 * match-end prefab is opened. Results are read from ControllerScript statics, menu labels, the
 * replay mode and the strings in Host.shown, and objects the scene lacks are built with new
 * GameObject or Scenes.Child.
 */
using UnityEngine;
using Xunit;

public class MatchTests : GameTest {

	[Fact]
	public void MatchRunsThroughHalfTimeAndFullTimeToTheMatchEndMenu() {
		InGameState_Script game = StartMatch("BRA", "ESP");
		game.score_local = 1;
		game.score_visiting = 2;
		// The 45 game minutes of a half take 60 real seconds, 0.75 a second, so after 59 seconds
		// the clock reads about 44.25.
		Host.Run(59, 0.1f);
		Assert.InRange(InGameState_Script.gameTime, 43, 45);
		// At 60.5 seconds the clock stops at 45 instead of going on: the whistle sounds, the
		// half-time animation runs as a replay and the score HUD is hidden.
		Host.Run(1.5f, 0.1f);
		Assert.Equal(45, InGameState_Script.gameTime);
		Assert.Contains("Sound whistle", Host.shown);
		Assert.True(GameConstants.isHalfTimeAnimationRunning);
		Assert.Equal(ActionMode.PLAYING, EZReplayManager.get.getCurrentAction());
		Assert.False(ReplayCameraManagerScript.instance.scoreHUD.activeSelf);

		// Skipping the replay ends the half-time animation and opens the summary, whose title and
		// goals are read after 2.5 seconds while the clock holds at 45.
		Click("btnSkip");
		Assert.False(GameConstants.isHalfTimeAnimationRunning);
		SummaryMenuManager summary = Find<SummaryMenuManager>();
		Host.Run(2.5f);
		Assert.Equal("HALF TIME", summary.title.text);
		Assert.Equal("1 2", summary.goals_team1.text + " " + summary.goals_team2.text);
		Assert.True(summary.content.activeSelf);
		Assert.Equal(45, InGameState_Script.gameTime);

		summary.continueButtonClicked();
		// One real second of the second half adds 0.75 game minutes, taking 45 to about 45.75, and
		// recording resumes.
		Host.Run(1);
		Assert.InRange(InGameState_Script.gameTime, 45.5f, 46);
		Assert.Equal(ActionMode.RECORDING, EZReplayManager.get.getCurrentAction());
		// A second start of the second half changes nothing.
		Scenes.Child<HalfTimeMenuListener>(null, "HalfTimeMenu").startMatchButtonClicked();
		Assert.InRange(InGameState_Script.gameTime, 45.5f, 46);

		game.score_visiting = 3;
		// The visiting side wins 1 to 3, so winningTeam is ESP and the played count rises to 1,
		// while the won count stays 0; a BRA win in the next test raises it.
		Host.Run(60, 0.1f);
		Assert.Equal(90, InGameState_Script.gameTime);
		Assert.True(ControllerScript.isGameEnd);
		Assert.Equal("ESP", ControllerScript.winningTeam);
		Assert.False(ControllerScript.matchDraw);
		Assert.Equal(1, ControllerScript.totalNumberOfMatchesPlayed());
		Assert.Equal(0, ControllerScript.totalNumberOfMatchesWon());
		summary = Find<SummaryMenuManager>();
		Host.Run(2.5f);
		Assert.Equal("SUMMARY", summary.title.text);
		Assert.Equal("1 3", summary.goals_team1.text + " " + summary.goals_team2.text);
		summary.continueButtonClicked();
		Host.Frame();
		Assert.NotNull(Find<MatchEndMenuManager>());
	}

	[Fact]
	public void HalfTimeSummaryOpensWhenTheReplayEndsAndFullTimeRecordsAWinOrDraw() {
		InGameState_Script game = StartMatch("BRA", "ESP");
		// Without btnSkip, 61 seconds bring only the half-time replay and no summary; the summary
		// opens within the next 61 seconds, once the replay has ended, with the HUD back on.
		Host.Run(61, 0.1f);
		Assert.Null(Find<SummaryMenuManager>());
		Host.Run(61, 0.1f);
		Assert.NotNull(Find<SummaryMenuManager>());
		Assert.False(GameConstants.isHalfTimeAnimationRunning);
		Assert.True(ReplayCameraManagerScript.instance.scoreHUD.activeSelf);

		Find<SummaryMenuManager>().continueButtonClicked();
		game.score_local = 2;
		game.score_visiting = 2;
		// A 2 to 2 full time sets matchDraw and counts no win.
		Host.Run(61, 0.1f);
		Assert.True(ControllerScript.matchDraw);
		Assert.Equal(0, ControllerScript.totalNumberOfMatchesWon());

		// A second match in the same test keeps the played and won counts, so the BRA 1 to 0 win
		// gives 2 played and 1 won.
		game = StartMatch("BRA", "ESP");
		game.score_local = 1;
		Host.Run(61, 0.1f);
		Click("btnSkip");
		Find<SummaryMenuManager>().continueButtonClicked();
		Host.Run(61, 0.1f);
		Assert.Equal("BRA", ControllerScript.winningTeam);
		Assert.Equal(2, ControllerScript.totalNumberOfMatchesPlayed());
		Assert.Equal(1, ControllerScript.totalNumberOfMatchesWon());
	}

	/// <summary>
	/// Fakes a finished BRA against ESP match: a draw still names ESP as winningTeam alongside
	/// matchDraw true, and played goes into the MatchedPlayed pref that the end menus below depend
	/// on.
	/// </summary>
	static InGameState_Script EndedMatch(int local, int visiting, int played) {
		InGameState_Script game = StartMatch("BRA", "ESP");
		game.score_local = local;
		game.score_visiting = visiting;
		ControllerScript.winningTeam = local > visiting ? "BRA" : "ESP";
		ControllerScript.matchDraw = local == visiting;
		PlayerPrefs.SetInt("MatchedPlayed", played);
		return game;
	}

	[Fact]
	public void QuickMatchEndShowsTheMarginOrOffersAnItemByParity() {
		// A 5 to 1 win in the first played match: the title gives the margin 5 − 1 = 4, the stars
		// are 3 and no shop dialog opens.
		EndedMatch(5, 1, 1);
		MatchEndMenuManager menu = Open("SubMenus/MatchEndMenu_Quick").GetComponent<MatchEndMenuManager>();
		Assert.Equal("You won the Match by 4 Goals", menu.matchSummaryTitle.text);
		Assert.Equal("3_star", menu.starsSprite.spriteName);
		Assert.Equal("5 - 1", menu.goalsLabel.text);
		Assert.Equal("ESP", menu.team2Sprite.spriteName);
		Assert.Null(Find<ShopDialogListener>());

		// A loss offers an item by the played count: 2 opens the golden shoe dialog, 3 the perfect
		// snatch dialog, and once perfect snatch is unlocked, 3 offers the golden shoe instead.
		EndedMatch(0, 1, 2);
		Open("SubMenus/MatchEndMenu_Quick");
		Assert.NotNull(Named("GoldenShoeDialog(Clone)"));
		EndedMatch(0, 1, 3);
		Open("SubMenus/MatchEndMenu_Quick");
		Assert.NotNull(Named("PerfectSnatchDialog(Clone)"));
		StoreItemsManagerScript.unlockPerfectSnatch();
		EndedMatch(0, 1, 3);
		menu = Open("SubMenus/MatchEndMenu_Quick").GetComponent<MatchEndMenuManager>();
		Assert.NotNull(Named("GoldenShoeDialog(Clone)"));

		// Restart shows the loading menu at once and loads Football_Match on the next frame;
		// quitting from a freshly opened end menu goes back to the main menu.
		menu.restartButtonClicked();
		Assert.NotNull(Named("LoadingMenu(Clone)"));
		Host.Frame();
		Assert.Equal("Football_Match", Application.loadedLevelName);
		Open("SubMenus/MatchEndMenu_Quick").GetComponent<MatchEndMenuManager>().QuitMatchButtonClicked();
		Host.Frame();
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void TournamentMatchEndGoesOnOnlyAfterAWonRoundBeforeTheFinal() {
		GameModeManager.mode = GameModeManager.GameMode.TOURNAMENT;
		// A 2 to 0 win in match 1, titled Semi Final, keeps the next-match button; quitting there
		// only opens an alert dialog, while next moves on to match 2 and the versus menu.
		EndedMatch(2, 0, 1);
		GameModeManager.tournamentRandomTeamSelection();
		GameModeManager.tournamentMatchNumber = 1;
		TournamentMatchEndMenuManager menu = Open("SubMenus/MatchEndMenu_Tournament").GetComponent<TournamentMatchEndMenuManager>();
		Assert.Equal("Semi Final", menu.menuTitleLabel.text);
		Assert.Equal("2_star", menu.starsSprite.spriteName);
		Assert.NotNull(menu.nextMatchButton);
		menu.QuitMatchButtonClicked();
		Host.Frame();
		Assert.NotNull(Find<AlertDialogManager>());
		menu.nextMatchButtonClicked();
		Host.Frame();
		Assert.Equal(2, GameModeManager.tournamentMatchNumber);
		Assert.Equal(MenuManager.MenuState.VERSUS_MENU, MenuManager.state);
		Assert.Equal("MainMenuScene", Application.loadedLevelName);

		// A loss in match 0, and later a win in match 2, both remove the next-match button; Gone
		// passes for a destroyed button because a destroyed Object equals null.
		EndedMatch(0, 1, 2);
		GameModeManager.tournamentMatchNumber = 0;
		menu = Open("SubMenus/MatchEndMenu_Tournament").GetComponent<TournamentMatchEndMenuManager>();
		Gone(menu.nextMatchButton);

		EndedMatch(3, 1, 2);
		GameModeManager.tournamentMatchNumber = 2;
		menu = Open("SubMenus/MatchEndMenu_Tournament").GetComponent<TournamentMatchEndMenuManager>();
		Gone(menu.nextMatchButton);
		// Quitting after match 2 resets tournamentMatchNumber to 0 and returns to the main menu.
		menu.QuitMatchButtonClicked();
		Host.Frame();
		Assert.Equal(0, GameModeManager.tournamentMatchNumber);
		Assert.Equal(MenuManager.MenuState.MAIN_MENU, MenuManager.state);
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void SummaryLogosShowWinnerLoserOrDrawAndRematch() {
		EndedMatch(1, 3, 1);
		// The listener is put on four named objects; after one frame each one sets its sprite or
		// destroys its object according to the faked result, and time is stopped.
		GameObject won = Scenes.Child<UISprite>(null, "WonLogo").gameObject;
		won.AddComponent<MatchSummaryMenuListener>();
		GameObject lost = Scenes.Child<UISprite>(null, "LostLogo").gameObject;
		lost.AddComponent<MatchSummaryMenuListener>();
		GameObject wonOrLost = Scenes.Child<MatchSummaryMenuListener>(null, "WonOrLost").gameObject;
		GameObject draw = Scenes.Child<MatchSummaryMenuListener>(null, "MatchDraw").gameObject;
		Host.Frame();
		Assert.Equal("ESP", won.GetComponent<UISprite>().spriteName);
		Assert.Equal("BRA", lost.GetComponent<UISprite>().spriteName);
		Assert.True(wonOrLost != null);
		Gone(draw);
		Assert.Equal(0, Time.timeScale);

		// With matchDraw true, WonLogo shows the local BRA even though winningTeam is still ESP,
		// and the draw object stays while WonOrLost goes.
		ControllerScript.matchDraw = true;
		won = Scenes.Child<UISprite>(null, "WonLogo").gameObject;
		won.AddComponent<MatchSummaryMenuListener>();
		wonOrLost = Scenes.Child<MatchSummaryMenuListener>(null, "WonOrLost").gameObject;
		draw = Scenes.Child<MatchSummaryMenuListener>(null, "MatchDraw").gameObject;
		Host.Frame();
		Assert.Equal("BRA", won.GetComponent<UISprite>().spriteName);
		Gone(wonOrLost);
		Assert.True(draw != null);

		Scenes.Child<MatchSummaryMenuListener>(null, "RematchButton");
		// Click finds RematchButton by name and sends it OnClick, which loads Football_Match.
		Click("RematchButton");
		Assert.Equal("Football_Match", Application.loadedLevelName);
	}

	[Fact]
	public void HudShowsTheMatchAndRunsTheSprintMeter() {
		InGameState_Script game = StartMatch("BRA", "ESP");
		HudButtonListener hud = Find<HudButtonListener>();
		game.score_local = 2;
		game.score_visiting = 1;
		// The HUD labels take the team names and the score set just above on the next frame.
		Host.Frame();
		Assert.Equal("BRA", Named("Team1Name").GetComponent<UILabel>().text);
		Assert.Equal("ESP", Named("Team2Name").GetComponent<UILabel>().text);
		Assert.Equal("2 - 1", Named("Score").GetComponent<UILabel>().text);

		// A press sprints for more than one second and less than two; the slider reads 0.35 to
		// 0.45 after one second and refills once sprint stops.
		hud.sprintButtonPressed();
		Host.Run(1);
		Assert.True(ControllerScript.sprintEnabled);
		Assert.InRange(hud.sprintSlider.value, 0.35f, 0.45f);
		Host.Run(1);
		Assert.False(ControllerScript.sprintEnabled);
		float drained = hud.sprintSlider.value;
		Host.Run(1);
		Assert.True(hud.sprintSlider.value > drained);

		// The pass button sets its flag at once, while the key "a" in Host.keys sets the kick flag
		// only on the next frame.
		hud.passButtonPressed();
		Assert.True(ControllerScript.playerPassEnabled);
		ControllerScript.playerKickEnabled = false;
		Host.keys.Add("a");
		Host.Frame();
		Assert.True(ControllerScript.playerKickEnabled);
	}

	[Fact]
	public void HudSnatchGoldenShoeAndPause() {
		StartMatch("BRA", "ESP");
		HudButtonListener hud = Find<HudButtonListener>();
		// With the ball held by PlayerTeam1 a snatch does nothing; held by PlayerTeam2 it spends
		// the one perfect snatch, so the counter reads 0, and a third try with none left opens the
		// perfect snatch dialog.
		hud.sphere.owner = GameObject.FindGameObjectWithTag("PlayerTeam1");
		StoreItemsManagerScript.perfectSnatchAvailableCount = 1;
		ControllerScript.playerForceSnatchEnabled = false;
		hud.snatchButtonClicked();
		Assert.False(ControllerScript.playerForceSnatchEnabled);
		hud.sphere.owner = GameObject.FindGameObjectWithTag("PlayerTeam2");
		hud.snatchButtonClicked();
		Assert.True(ControllerScript.playerForceSnatchEnabled);
		Assert.Equal("0", hud.perfectSnatchCounterLabel.text);
		hud.snatchButtonClicked();
		Host.Frame();
		Assert.NotNull(Named("PerfectSnatchDialog(Clone)"));
		// With no golden shoe available, pressing it opens its dialog and leaves the golden shoe
		// off.
		hud.goldenShoeButtonPressed();
		Host.Frame();
		Assert.NotNull(Named("GoldenShoeDialog(Clone)"));
		Assert.False(ControllerScript.playerGoldenShoeEnabled);

		// timeScale is set to 1 first, so the 0 read after pausing comes from the pause menu.
		Time.timeScale = 1;
		hud.pauseButtonClicked();
		Host.Frame();
		Assert.NotNull(Find<PauseMenuListener>());
		Assert.Equal(AdConstants.States.OnPause, AdConstants.currentState);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseMenuResumesRestartsOrEndsTheMatch() {
		StartMatch("BRA", "ESP");
		GameObject joystick = GameObject.FindGameObjectWithTag("MobileJoystick");
		// Opening the pause menu hides the MobileJoystick object and stops time; resume brings
		// both back and destroys the menu.
		PauseMenuListener pause = Open("SubMenus/PauseMenu").GetComponent<PauseMenuListener>();
		Assert.False(joystick.activeSelf);
		Assert.Equal(0, Time.timeScale);
		pause.ResumeButtonClicked();
		Host.Frame();
		Assert.True(joystick.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Gone(pause);

		// Restart shows the loading menu at once, and Run(0.1f) lets the new match load before the
		// next step.
		Open("SubMenus/PauseMenu").GetComponent<PauseMenuListener>().RestartButtonClicked();
		Assert.NotNull(Named("LoadingMenu(Clone)"));
		Host.Run(0.1f);

		GameModeManager.mode = GameModeManager.GameMode.TOURNAMENT;
		GameModeManager.tournamentMatchNumber = 1;
		// In a tournament, ending the match only opens an alert; its OK button leaves for the main
		// menu and resets tournamentMatchNumber.
		Open("SubMenus/PauseMenu").GetComponent<PauseMenuListener>().EndMatchButtonClicked();
		Host.Frame();
		Assert.Equal("Football_Match", Application.loadedLevelName);
		Find<AlertDialogManager>().okButtonClicked();
		Host.Frame();
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Assert.Equal(0, GameModeManager.tournamentMatchNumber);

		GameModeManager.mode = GameModeManager.GameMode.QUICK_MATCH;
		StartMatch("BRA", "ESP");
		// In a quick match, ending leaves for the main menu at once and sets timeScale back to 1.
		Open("SubMenus/PauseMenu").GetComponent<PauseMenuListener>().EndMatchButtonClicked();
		Host.Frame();
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TouchButtonsCountATouchOnThemWhateverOtherFingersDo() {
		StartMatch("BRA", "ESP");
		Sphere sphere = Find<Sphere>();
		foreach (string name in new string[] { "Shoot", "Pass", "Sprint" }) {
			GameObject button = new GameObject(name);
			// A 100 by 100 inset at the origin puts (50, 50) inside all three buttons and (500,
			// 50) outside them.
			button.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
		}
		Named("Shoot").AddComponent<Shoot_Script>().sphere = sphere.gameObject;
		Named("Pass").AddComponent<Pass_Script>().sphere = sphere.gameObject;
		Named("Sprint").AddComponent<Sprint_Script>();
		Vector2 inside = new Vector2(50, 50);
		Vector2 outside = new Vector2(500, 50);

		// A finger held on the buttons presses shoot and turns sprint on, while pass waits for the
		// finger to lift.
		Host.touches = new Touch[] { new Touch { phase = TouchPhase.Stationary, position = inside } };
		Host.Frame();
		Host.Frame();
		Assert.True(sphere.pressiPhoneShootButton);
		Assert.True(ControllerScript.sprintEnabled);
		Assert.False(sphere.pressiPhonePassButton);

		// Lifting the finger ends the shoot press and fires pass.
		Host.touches = new Touch[] { new Touch { phase = TouchPhase.Ended, position = inside } };
		Host.Frame();
		Assert.True(sphere.pressiPhoneShootButtonEnded);
		Assert.True(sphere.pressiPhonePassButton);
		Assert.False(sphere.pressiPhoneShootButton);

		// A touch on a button counts whatever the other fingers do.
		Host.touches = new Touch[] { new Touch { phase = TouchPhase.Ended, position = inside }, new Touch { phase = TouchPhase.Ended, position = outside } };
		Host.Frame();
		Assert.True(sphere.pressiPhoneShootButtonEnded);
		Assert.True(sphere.pressiPhonePassButton);
		Host.touches = new Touch[] { new Touch { phase = TouchPhase.Stationary, position = inside }, new Touch { phase = TouchPhase.Moved, position = outside } };
		Host.Frame();
		Assert.True(sphere.pressiPhoneShootButton);
		Assert.True(ControllerScript.sprintEnabled);
		Assert.False(sphere.pressiPhonePassButton);

		// A finger lifted only outside the buttons clears shoot, its end flag and sprint.
		Host.touches = new Touch[] { new Touch { phase = TouchPhase.Ended, position = outside } };
		Host.Frame();
		Assert.False(sphere.pressiPhoneShootButtonEnded);
		Assert.False(sphere.pressiPhoneShootButton);
		Assert.False(ControllerScript.sprintEnabled);
	}

	[Fact]
	public void ReplayPlaysTheRecordingWithoutTheHudAndSkipBringsTheLiveStateBack() {
		StartMatch("BRA", "ESP");
		Transform ball = Find<Sphere>().transform;
		// Ten recorded frames move the ball along x from 1 to 10.
		for (int i = 1; i <= 10; i++) {
			ball.position = new Vector3(i, 0, 0);
			Host.Frame();
		}
		ReplayManagerScript.stop();
		Assert.Equal(ActionMode.STOPPED, EZReplayManager.get.getCurrentAction());
		// Play puts the ball back at x 0 and hides the HUD and the joystick; 0.2 seconds later the
		// ball is somewhere inside the recorded range.
		ReplayManagerScript.play();
		Assert.Equal(0, ball.position.x);
		Assert.False(ReplayCameraManagerScript.instance.scoreHUD.activeSelf);
		Assert.False(GameObject.FindGameObjectWithTag("MobileJoystick") != null);
		Host.Run(0.2f);
		Assert.InRange(ball.position.x, 1, 9);

		ReplayCameraManagerScript.instance.hideHUD();
		// Skipping restores the live state: the ball returns to its last x of 10, HUD and joystick
		// come back, and btnSkip and cameraTeam2 are hidden.
		Click("btnSkip");
		Host.Frame();
		Assert.Equal(ActionMode.STOPPED, EZReplayManager.get.getCurrentAction());
		Assert.Equal(10, ball.position.x);
		Assert.True(ReplayCameraManagerScript.instance.scoreHUD.activeSelf);
		Assert.NotNull(GameObject.FindGameObjectWithTag("MobileJoystick"));
		Assert.False(ReplayCameraManagerScript.instance.btnSkip.activeSelf);
		Assert.False(ReplayCameraManagerScript.instance.cameraTeam2.activeSelf);

		// After a skip, start puts the replay manager back to recording.
		ReplayManagerScript.start();
		Assert.Equal(ActionMode.RECORDING, EZReplayManager.get.getCurrentAction());
	}

	[Fact]
	public void ScenePiecesFollowTheBallShowTheShieldDanceAndPlaySounds() {
		StartMatch("BRA", "ESP");
		GameObject shadow = GameObject.FindGameObjectWithTag("Shadow_Ball");
		// After 5 seconds Follower sits at x 10 with z 0 and a height just under 5, and the
		// shadow's x angle stays 270 despite its parent's turn of 70 and 30 degrees.
		shadow.transform.parent.position = new Vector3(10, 0, 10);
		shadow.transform.parent.rotation = Quaternion.Euler(0, 70, 30);
		SmoothFollow follow = Scenes.Child<SmoothFollow>(null, "Follower");
		Host.Run(5);
		Assert.Equal(10, follow.transform.position.x, 1);
		Assert.Equal(0, follow.transform.position.z, 1);
		Assert.InRange(follow.transform.position.y, 4.9f, 5);
		Assert.Equal(270, shadow.transform.eulerAngles.x, 1);

		// With localOrVisiting "local" and the pref "local" set to BRA, SetShield ends up with the
		// sprite registered as Textures/Shield_BRA.
		PlayerPrefs.SetString("local", "BRA");
		Sprite shield = new Sprite();
		Host.Asset("Textures/Shield_BRA", shield);
		GameObject shieldObject = new GameObject("Shield");
		shieldObject.AddComponent<SpriteRenderer>();
		shieldObject.AddComponent<SetShield>().localOrVisiting = "local";
		GameObject girls = new GameObject("Girls");
		for (int i = 0; i < 3; i++) {
			Scenes.Child<Animation>(girls, "Girl" + i);
		}
		girls.AddComponent<DancingGirlsManager>();
		Host.Frame();
		Assert.Same(shield, ((SpriteRenderer)shieldObject.renderer).sprite);
		// "Animation dance_" has 16 characters, so the 17-character prefix adds the first
		// character after the underscore, and all three girls log that same prefix.
		string dance = Host.shown.Find(s => s.StartsWith("Animation dance_"));
		Assert.Equal(3, Host.shown.FindAll(s => s.StartsWith(dance.Substring(0, 17))).Count);

		// The goal sound is the last string logged, and the crowd's audio plays with it.
		SoundEffectManager.instance.playGoalSound();
		Assert.StartsWith("Sound goal", Host.shown[Host.shown.Count - 1]);
		Assert.True(GameObject.FindGameObjectWithTag("Crowd").audio.isPlaying);
		// With soundEnabled 0, the whistle and the music's stop and play log nothing, and the
		// music is left not playing.
		PlayerPrefs.SetInt("soundEnabled", 0);
		int count = Host.shown.Count;
		SoundEffectManager.instance.playWhistleSound();
		BackgroundMusicController.instance.stop();
		BackgroundMusicController.instance.play();
		Assert.Equal(count, Host.shown.Count);
		Assert.False(BackgroundMusicController.instance.audio.isPlaying);
	}
}
