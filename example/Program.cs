using UnityEngine;

/// <summary>
/// The start: does the host's part and plays as a player would, from the main menu through a
/// quick match and back.
/// </summary>
public static class Program {

	static T Find<T>() where T : Object {
		return (T)Object.FindObjectOfType(typeof(T));
	}

	public static int Main() {
		Host.Reset();
		Scenes.Register();
		// A short match: each half lasts one real minute.
		ControllerScript.setGamePlayTimeFactor(1);

		Host.LoadLevel("MainMenuScene");
		Host.Run(0.1f);
		Find<MainMenuListener>().QuickPlayButtonClicked();
		Host.Frame();
		Host.Frame();
		Find<TeamSelectionMenuListener>().downArrowClicked();
		Find<TeamSelectionMenuListener>().nextButtonClicked();
		// The versus menu shuffles the opponent, then shows Next.
		Host.Run(4);
		Find<VersusMenuListener>().startMatchButtonClicked();
		Host.Frame();
		Debug.Log("== " + Application.loadedLevelName + ": " + ControllerScript.team1 + " vs " + ControllerScript.team2);

		Host.Run(61, 0.1f);
		Debug.Log("== Half time: the half's replay plays");
		Host.Run(70, 0.1f);
		SummaryMenuManager summary = Find<SummaryMenuManager>();
		Host.Run(3);
		Debug.Log("== " + summary.title.text + ", continue");
		summary.continueButtonClicked();
		Host.Frame();
		Camera.main.GetComponent<InGameState_Script>().score_local = 2;
		Host.Run(61, 0.1f);
		summary = Find<SummaryMenuManager>();
		Host.Run(3);
		Debug.Log("== " + summary.title.text + ", continue");
		summary.continueButtonClicked();
		Host.Frame();
		MatchEndMenuManager matchEnd = Find<MatchEndMenuManager>();
		Host.Frame();
		string result = matchEnd.team1Label.text + " " + matchEnd.goalsLabel.text + " " + matchEnd.team2Label.text + ": " + matchEnd.matchSummaryTitle.text;
		matchEnd.QuitMatchButtonClicked();
		Host.Frame();
		Host.Frame();

		Debug.Log("== Result: " + result + "; matches played " + ControllerScript.totalNumberOfMatchesPlayed() + ", won " + ControllerScript.totalNumberOfMatchesWon() + "; back in " + Application.loadedLevelName);
		return Host.errors.Count == 0 && Find<MainMenuListener>() != null ? 0 : 1;
	}
}
