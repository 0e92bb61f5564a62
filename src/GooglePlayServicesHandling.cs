/*
 * Draws a debug menu with immediate-mode GUI, one button per Google Play, billing, notification,
 * dialog and sharing feature, each calling straight into the matching plugin or helper. OnGUI runs
 * several times per frame, and a button's body runs only in the pass where the click happened.
 */
using UnityEngine;

public class GooglePlayServicesHandling : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		// Scaling the GUI matrix by 2 doubles every control, so a button laid out 100 pixels wide
		// is drawn 200 pixels wide.
		GUI.matrix = Matrix4x4.Scale(new Vector3(2, 2, 2));
		
		if(GUILayout.Button("Leaderboard")) {
				// When not connected, the click starts a connection through the manager on the
				// "GooglePlayServices"-tagged object instead of showing the board, so the
				// leaderboard appears only on a later click once connected.
				if(!GooglePlayConnection.CheckState())
				{
					GameObject.FindGameObjectWithTag("GooglePlayServices").GetComponent<GooglePlayServicesManager>().intializeGooglePlayServices("leaderboard");
				}
				else
				{
					Singletone<GooglePlayManager>.instance.showLeaderBoardById( GameConstants.leaderBoardKey );
				}
		}	
		
		if(GUILayout.Button("Achievments")) {
			if(!GooglePlayConnection.CheckState())
			{
				GameObject.FindGameObjectWithTag("GooglePlayServices").GetComponent<GooglePlayServicesManager>().intializeGooglePlayServices("achievements");
				}
				else
				{
				Singletone<GooglePlayManager>.instance.showAchivmentsUI();
				}
		}	
		
		if(GUILayout.Button("In app")) {
			
			GameBillingManager.purchase(GameConstants.INAPPKEY_REMOVEADS);
		
		}	
		
		if(GUILayout.Button("Submit Score")) {
			// Submits a fixed score of 60 without checking the connection, unlike
			// ControllerScript.submitScoreToLeaderBoard.
			Singletone<GooglePlayManager>.instance.submitScoreById( GameConstants.leaderBoardKey, 60 );
		}	
		
		if(GUILayout.Button("Local Notificatoins")) {
			
			AndroidNotificationManager.ScheduleLocalNotification( GameConstants.comeBackTitle , 	GameConstants.comeBackMessages[0], GameConstants.comeBackMessageAfterSeconds);
			
		}	
		
		if(GUILayout.Button("Rate Us Dialog")) {
			AndroidRateUsPopUp.Create(  GameConstants.ratepopubTitle , 
										GameConstants.ratepopubMessage, 
										GameConstants.ratepopubOkButtonText, 
										GameConstants.ratepopubLaterButtonText, 
										GameConstants.ratepopubMoreGamesButtonText, 
										GameConstants.ratepopubUrl );
			
		}	
		
		
		if(GUILayout.Button(" Dialog")) {
			
			AndroidDialog.Create( GameConstants.ratepopubTitle , GameConstants.ratepopubMessage, GameConstants.ratepopubLaterButtonText, GameConstants.ratepopubMoreGamesButtonText );
		}	
		
		if(GUILayout.Button("Create Google Plus Button ")) {
			
			AndroidNative.CreateGooglePlusButton(	 "https://play.google.com/store/apps/details?id=com.welvitro.real.street.football.soccer");
		}	

		if(GUILayout.Button("Open Facebook")) {
			
			GoogleDataSave.OpenFacebookPage();
		}	
	}
}
