using UnityEngine;

/// <summary>
/// The match on the main camera: the clock, half time with the half's replay and summary, the
/// second half, and full time. A half is 45 match minutes, lasting as many real minutes as the
/// stored match length.
/// </summary>
public class InGameState_Script : MonoBehaviour {

	private enum MatchState {
		FIRST_HALF,
		HALF_TIME,
		SECOND_HALF,
		FULL_TIME
	}

	/// <summary>
	/// The match minute, from 0 to 90.
	/// </summary>
	public static float gameTime = 0;

	public int score_local = 0;
	public int score_visiting = 0;

	private MatchState state = MatchState.FIRST_HALF;

	private Transform ball;
	private Vector3 ballKickOffPosition;
	private GameObject[] players;
	private Vector3[] playersKickOffPositions;

	// Use this for initialization
	void Start () {
		gameTime = 0;
		ControllerScript.isGameEnd = false;

		// Kick-off places of the ball and both teams, for the second half and before a replay.
		Sphere sphere = FindObjectOfType(typeof(Sphere)) as Sphere;
		if(sphere != null) {
			ball = sphere.transform;
			ballKickOffPosition = ball.position;
		}
		GameObject[] team1 = GameObject.FindGameObjectsWithTag("PlayerTeam1");
		GameObject[] team2 = GameObject.FindGameObjectsWithTag("PlayerTeam2");
		players = new GameObject[team1.Length + team2.Length];
		team1.CopyTo(players, 0);
		team2.CopyTo(players, team1.Length);
		playersKickOffPositions = new Vector3[players.Length];
		for(int i = 0; i < players.Length; i++) {
			playersKickOffPositions[i] = players[i].transform.position;
		}

		ReplayManagerScript.start();
	}
	
	// Update is called once per frame
	void Update () {
		if(state == MatchState.FIRST_HALF || state == MatchState.SECOND_HALF) {
			// For example, with a match length of 3 a half takes 3 real minutes.
			gameTime += Time.deltaTime * 45.0f / (60.0f * ControllerScript.getGamePlayTimeFactor());

			if(state == MatchState.FIRST_HALF && gameTime >= 45) {
				gameTime = 45;
				halfTime();
			} else if(state == MatchState.SECOND_HALF && gameTime >= 90) {
				gameTime = 90;
				fullTime();
			}
		}
	}

	private void halfTime() {
		state = MatchState.HALF_TIME;
		SoundEffectManager.instance.playWhistleSound();
		GameConstants.isHalfTimeAnimationRunning = true;
		// The half's replay plays with the skip button shown.
		ReplayCameraManagerScript.instance.hideHUD();
		ReplayManagerScript.play();
	}

	/// <summary>
	/// Reached by the skip button, or when the half's replay ends: opens the half-time summary
	/// with the clock held.
	/// </summary>
	public void PlayHalfTimeAnimation() {
		GameConstants.isHalfTimeAnimationRunning = false;
		EZReplayManager.get.stop();
		ReplayCameraManagerScript.instance.showHUD();
		GameStatsScript.ownTeamGoals = score_local;
		GameStatsScript.otherTeamGoals = score_visiting;
		Instantiate(Resources.Load("SubMenus/SummaryMenu"));
	}

	void __EZR_live_ready() {
		if(GameConstants.isHalfTimeAnimationRunning) {
			PlayHalfTimeAnimation();
		}
	}

	/// <summary>
	/// Starts the second half. Only the first call after half time does anything, so a second
	/// call changes nothing.
	/// </summary>
	public void setupGameAfterHalfTime() {
		if(state != MatchState.HALF_TIME) {
			return;
		}
		state = MatchState.SECOND_HALF;
		gameTime = 45;
		setTeamsInitialPosition(true);
		ReplayManagerScript.start();
	}

	/// <summary>
	/// Puts the players, and the ball when asked, back where they stood at kick-off.
	/// </summary>
	public void setTeamsInitialPosition(bool withBall) {
		if(withBall && ball != null) {
			ball.position = ballKickOffPosition;
		}
		for(int i = 0; i < players.Length; i++) {
			if(players[i] != null) {
				players[i].transform.position = playersKickOffPositions[i];
			}
		}
	}

	private void fullTime() {
		state = MatchState.FULL_TIME;
		SoundEffectManager.instance.playWhistleSound();
		ReplayManagerScript.stop();

		ControllerScript.isGameEnd = true;
		ControllerScript.matchDraw = (score_local == score_visiting);
		ControllerScript.winningTeam = (score_local > score_visiting) ? ControllerScript.team1 : ControllerScript.team2;
		ControllerScript.recordAMatchComplete();
		if(score_local > score_visiting) {
			ControllerScript.recordAMatchWon();
		}

		GameStatsScript.ownTeamGoals = score_local;
		GameStatsScript.otherTeamGoals = score_visiting;
		Instantiate(Resources.Load("SubMenus/SummaryMenu"));
	}
}
