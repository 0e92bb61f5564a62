/*
 * Connects to Google Play Services and keeps the last loaded leaderboard. Start connects
 * automatically only when GameConstants.signupGooglePlayServices is 1; otherwise another caller,
 * such as the debug menu, must start it. Each connect first registers handlers for the connect,
 * disconnect and score-list events.
 */
using UnityEngine;

public class GooglePlayServicesManager : MonoBehaviour {

	
	int score = 100;
	
	string playerLabel = "Player disconnected";
	private GPLeaderBoard loadedLeaderBoard = null;
	
	// Use this for initialization
	void Start () {
		
		if(GameConstants.signupGooglePlayServices == 1)
		{
			intializeGooglePlayServices(string.Empty);
		}
	}
	
	public void intializeGooglePlayServices(string task)
	{
		Singletone<GooglePlayConnection>.instance.addEventListener("player_connected", OnAuth);
		Singletone<GooglePlayConnection>.instance.addEventListener("player_disconnected", OnAuthFailed);
		Singletone<GooglePlayManager>.instance.addEventListener("score_request_received", OnScoreListLoaded);
		
		Singletone<GooglePlayConnection>.instance.connect();
	}
	
	
	void OnScoreListLoaded() {
		loadedLeaderBoard = Singletone<GooglePlayManager>.instance.GetLeaderBoard( GameConstants.leaderBoardKey );
	}
	
	
	
	void OnAuth() {
		Debug.Log ("Player Authed");
	}
	
	void OnAuthFailed() {
		Debug.Log ("Player auntification failed");
	}
}
