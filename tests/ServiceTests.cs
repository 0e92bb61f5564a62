/*
 * Checks the Google Play, billing, sharing and analytics calls as recorded in Host.shown. Several
 * features connect on the first tap and only act on the second, so tests tap twice and assert in
 * between that the action is absent. Scores reach the leaderboard returned by Board only once a
 * connection exists, and the analytics test checks the exact sequence of events logged across
 * menus and tournament loads.
 */
using System;
using UnityEngine;
using Xunit;

public class ServiceTests : GameTest {

	/// <summary>
	/// Fetches the leaderboard under the game's key from the GooglePlayManager singleton, whose
	/// scores list the tests compare.
	/// </summary>
	static GPLeaderBoard Board() {
		return Singletone<GooglePlayManager>.instance.GetLeaderBoard(GameConstants.leaderBoardKey);
	}

	[Fact]
	public void LeaderboardConnectsFirstAndScoresGoUpOnlyWhileConnected() {
		MainMenuListener menu = OpenMainMenu();
		// Submitted before any connection, the score is dropped.
		ControllerScript.submitScoreToLeaderBoard(50, GameConstants.leaderBoardKey);
		Assert.Empty(Board().scores);

		menu.SettingsButtonClicked();
		Host.Frame();
		// The first click connects and logs analytics without showing the board; the second shows
		// it.
		Click("LeaderboardButton");
		Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
		Assert.DoesNotContain("Leaderboard " + GameConstants.leaderBoardKey, Host.shown);
		Assert.Contains("Analytics LEADERBOARD_CLICKED", Host.shown);
		Click("LeaderboardButton");
		Assert.Contains("Leaderboard " + GameConstants.leaderBoardKey, Host.shown);

		// Both submit paths add to the same board, in submit order.
		ControllerScript.submitScoreToLeaderBoard(50, GameConstants.leaderBoardKey);
		GoogleDataSave.submitScoreToLeaderBoard(70, GameConstants.leaderBoardKey);
		Assert.Equal(new int[] { 50, 70 }, Board().scores);
	}

	[Fact]
	public void MainMenuLeaderboardConnectsThenShows() {
		MainMenuListener menu = OpenMainMenu();
		menu.LeaderboardButtonClicked();
		Assert.Contains("Google Play sign-in", Host.shown);
		Assert.DoesNotContain("Leaderboard " + GameConstants.leaderBoardKey, Host.shown);
		menu.LeaderboardButtonClicked();
		Assert.Contains("Leaderboard " + GameConstants.leaderBoardKey, Host.shown);
	}

	/// <summary>
	/// Sets the GUI button label the host reports as pressed and steps one frame so the menu's GUI
	/// code sees it.
	/// </summary>
	static void Tap(string button) {
		Host.guiTap = button;
		Host.Frame();
	}

	[Fact]
	public void ServicesMenuButtonsEachMakeTheirCall() {
		OpenMainMenu();
		Scenes.Child<GooglePlayServicesHandling>(null, "ServicesMenu");
		Host.Frame();
		Assert.Equal(2, GUI.matrix.m00);
		// Achievements also connect on the first tap and show on the second.
		Tap("Achievments");
		Assert.DoesNotContain("Achievements", Host.shown);
		Tap("Achievments");
		Assert.Contains("Achievements", Host.shown);
		Tap("Leaderboard");
		Assert.Contains("Leaderboard " + GameConstants.leaderBoardKey, Host.shown);
		// Submit Score posts a score of 60.
		Tap("Submit Score");
		Assert.Equal(new int[] { 60 }, Board().scores);
		Tap("In app");
		Assert.Contains("Billing: " + GameConstants.INAPPKEY_REMOVEADS + " not paid", Host.shown);

		// The notification joins the title and the first message and is scheduled 86400 s, one
		// day, ahead.
		GameConstants.comeBackTitle = "Come back";
		GameConstants.comeBackMessages = new string[] { "The pitch is waiting" };
		Tap("Local Notificatoins");
		Assert.Contains("Notification in 86400 s Come back: The pitch is waiting", Host.shown);
		Tap("Rate Us Dialog");
		Assert.Contains("Rate us popup a: a [a] [a] [a] ", Host.shown);
		// Labels must match as written, including the leading space here and the trailing one on
		// the Google+ label.
		Tap(" Dialog");
		Assert.Contains("Dialog a: a [a] [a]", Host.shown);
		Tap("Create Google Plus Button ");
		Assert.Contains("Google+ button created https://play.google.com/store/apps/details?id=com.welvitro.real.street.football.soccer", Host.shown);
		Tap("Open Facebook");
		Assert.Contains("OpenURL http://facebook.com/myfinz", Host.shown);
	}

	[Fact]
	public void FacebookPageOpensInTheAppWhenItIsInstalled() {
		GoogleDataSave.OpenFacebookPage();
		Assert.Equal("OpenURL http://facebook.com/myfinz", Host.shown[0]);
		Host.installedPackages.Add("com.example.other");
		Host.installedPackages.Add("com.facebook.katana");
		GoogleDataSave.OpenFacebookPage();
		Assert.Equal("OpenURL fb://profile/000000000000000", Host.shown[1]);
	}

	[Fact]
	public void SharingDialogTweetsTheMessage() {
		OpenMainMenu();
		ControllerScript.team2 = "ITA";
		SharingDialogListener dialog = Scenes.Child<SharingDialogListener>(null, "SharingDialog");
		dialog.ShareOnTwitter();
		string prefix = "OpenURL https://twitter.com/intent/tweet?text=";
		string opened = Host.shown[Host.shown.Count - 1];
		// The tweet text must be percent-encoded: no raw spaces or # remain, and decoding gives
		// back the sharing message with the opponent code.
		Assert.StartsWith(prefix, opened);
		string query = opened.Substring(prefix.Length);
		Assert.DoesNotContain(" ", query);
		Assert.DoesNotContain("#", query);
		string text = Uri.UnescapeDataString(query);
		Assert.Equal(ControllerScript.getSocialSharingMessage(), text);
		Assert.Contains(" ITA ", text);
		dialog.Close();
		Host.Frame();
		Gone(dialog);
	}

	[Fact]
	public void AnalyticsLogsTheScreens() {
		OpenMainMenu().SettingsButtonClicked();
		Host.Frame();
		Click("MusicButton");
		Click("FacebookShareButton");
		AdConstants.moreGamesFeatureSprite = "0";
		MoreGamesMenuListener moreGames = Scenes.Child<MoreGamesMenuListener>(null, "MoreGames");
		moreGames.moreGamesSprite = moreGames.gameObject.AddComponent<UISprite>();
		moreGames.FeatureGameClicked();
		ControllerScript.isTorunament = true;
		Host.LoadLevel("TeamSelectionScene");
		Host.Frame();
		TorunametManagerScript.instance.tournamentProgressStatus = 3;
		Host.LoadLevel("TeamSelectionScene");
		Host.Frame();
		// Exactly four events in this order: the first tournament load at progress 1 logs nothing,
		// and the load at progress 3 logs the final.
		Assert.Equal(new string[] { "Analytics MUSIC_OFF", "Analytics FACEBOOK_SHARING_OFF", "Analytics MORE_GAMES_FEATURE_LINK", "Analytics START_FINAL_TOURNAMENT" }, Host.shown.FindAll(s => s.StartsWith("Analytics")).ToArray());
	}

	[Fact]
	public void GooglePlusButtonIsMadeOnceShownAndHiddenWhenLeaving() {
		MainMenuListener menu = OpenMainMenu();
		menu.QuickPlayButtonClicked();
		Host.Frame();
		OpenMainMenu();
		// Across two main-menu visits the Google+ button is created once, shown on each visit and
		// hidden on leaving.
		Assert.Single(Host.shown.FindAll(s => s.StartsWith("Google+ button created")));
		Assert.Equal(new string[] { "Google+ button shown", "Google+ button hidden", "Google+ button shown" }, Host.shown.FindAll(s => s == "Google+ button shown" || s == "Google+ button hidden").ToArray());

		// RateUsDialog returns an empty string and logs the Java call with its arguments joined by
		// " | ".
		Assert.Equal(string.Empty, Find<MainMenuListener>().RateUsDialog());
		Assert.Contains("Java RateUsDialog a | a | More Games | Close | Rate Us | " + AdConstants.moreGamesDeveloperAccountLink + " | ", Host.shown);
	}
}
