/*
 * Drives the main menu. Start resets the time scale and animates the more-games button. When a
 * UI-tagged object exists, Start also reports ad states to its AdManager and shows the Google Plus
 * button. The mode buttons set the static game mode, spawn the team select menu and destroy this
 * menu's root. Other buttons open rating, leaderboard, settings, Facebook or ad screens. OnClick
 * maps the same kinds of actions onto object names.
 */
using UnityEngine;

public class MainMenuListener : MonoBehaviour {
	
	#region Properties
	public GameObject moreGamesButton;
	#endregion
	
	#region MonoBehaviour Methods
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		iTween.ScaleFrom(moreGamesButton,iTween.Hash("x",2,"y",2,"z",2,"Time",1,"EaseType","easeOutBounce"));
		#region Otter adplugin
		
		GameObject ui = GameObject.FindGameObjectWithTag("UI");	
		if(ui != null){
			// Only on the first visit, the Google Plus button is created and the ad manager gets
			// the become-active state before the main-menu state below. isfirstTime is then
			// cleared, so later visits skip this block.
			if(GameConstants.isfirstTime)
			{
				AndroidNative.CreateGooglePlusButton("https://play.google.com/store/apps/details?id=com.welvitro.indoor.soccer.futsal");
				GameConstants.isfirstTime = false;
				
				
				if(GameConstants.getEmail == 1)
				{
					AndroidNative.SaveEmailInParse("com.welvitro.real.street.football.soccer");
				}
				
				AdConstants.currentState = AdConstants.States.OnBecomeActive;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
			// Every visit, first or not, ends in the main-menu ad state with the Google Plus
			// button shown.
			AdConstants.currentState = AdConstants.States.OnMainMenu;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			AndroidNative.ShowGooglePlusButton();
		}
		#endregion 
		BackgroundMusicController.instance.play();
	}
	
	// Update is called once per frame
	void Update () {
		// On Android the back key arrives as Escape, so pressing back on the main menu quits the
		// app.
		if( Input.GetKeyDown(KeyCode.Escape) ){
			Application.Quit();
		}
	}
	#endregion Monobehaviour Methods
	
	#region Ui Methods
	public void RateUsButtonClicked(){
		ControllerScript.userHasRatedApp();
		Application.OpenURL(GameConstants.ratepopubUrl);
	}
	
	/// <summary>
	/// The tournament, league and quick play handlers follow the same order: hide the Google Plus
	/// button, set the mode, spawn the team select menu, then destroy this menu.
	/// </summary>
	public void PlayTournamentButtonClicked(){
		AndroidNative.HidGooglePlusButton();
		GameModeManager.mode = GameModeManager.GameMode.TOURNAMENT;
		Instantiate(Resources.Load("Menus/TeamSelectMenu"));
		Destroy(this.transform.root.gameObject);
	}
	
	public void PlayLeagueButtonClicked(){
		AndroidNative.HidGooglePlusButton();
		GameModeManager.mode = GameModeManager.GameMode.LEAGUE;
		Instantiate(Resources.Load("Menus/TeamSelectMenu"));
		Destroy(this.transform.root.gameObject);	
	}
	
	public void QuickPlayButtonClicked(){
		AndroidNative.HidGooglePlusButton();
		// Only quick play resets ControllerScript.isTorunament; the tournament and league buttons
		// leave it as it was.
		ControllerScript.isTorunament = false;
		GameModeManager.mode = GameModeManager.GameMode.QUICK_MATCH;
		Instantiate(Resources.Load("Menus/TeamSelectMenu"));
		Destroy(this.transform.root.gameObject);
	}
	
	public void PlayerAchievementsButtonClicked(){
		AndroidNative.HidGooglePlusButton();
		Instantiate(Resources.Load("Menus/PlayerAchievementsMenu"));
		Destroy(this.transform.root.gameObject);
	}
	
	public void SettingsButtonClicked(){
		// Settings opens on top, so this menu is kept, unlike with the mode buttons.
		Instantiate(Resources.Load("SubMenus/SettingsMenu"));
	}
	
	public void MoreGamesButtonClicked(){
		GameObject ui = GameObject.FindGameObjectWithTag("UI");	
		if(ui != null){
			AdConstants.currentState = AdConstants.States.OnMoreScreens;
			ui.GetComponent<AdManager>().ChangeState();
		}
	}
	
	public void FacebookButtonClicked(){
		GoogleDataSave.OpenFacebookPage();
	}
	
	public void LeaderboardButtonClicked(){
		AndroidNative.HidGooglePlusButton();
	    // When not yet connected, the services manager is started with "leaderboard" as its
	    // request; otherwise the board opens directly.
	    if(GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED) {
	        GameObject.FindGameObjectWithTag("GooglePlayServices").GetComponent<GooglePlayServicesManager>().intializeGooglePlayServices("leaderboard");
	    } else {
	        Singletone<GooglePlayManager>.instance.showLeaderBoard(GameConstants.leaderBoardKey);
	    }
	}
	#endregion
	
	#region OnClick
	void OnClick() 
    {
		// Names are checked in two independent chains: "Tournament" is tested on its own, then the
		// other names. Tournament and QuickStart load the team selection scene rather than a menu
		// prefab, and "SettingsButton" does nothing here.
		if (gameObject.name.Equals("Tournament")){
			ControllerScript.isTorunament = true;
			Application.LoadLevel("TeamSelectionScene");
		}
		
        if (gameObject.name.Equals("RateUsButton"))
        {
			ControllerScript.userHasRatedApp();
            Application.OpenURL(GameConstants.ratepopubUrl);
        }
        else if (gameObject.name.Equals("QuickStart"))
        {
			ControllerScript.isTorunament = false;
            Application.LoadLevel("TeamSelectionScene");
        }
        else
        {
			if (gameObject.name.Equals("SettingsButton"))
            {
            }
            else if (gameObject.name.Equals("ChangeStadium"))
            {
				Instantiate(Resources.Load("Menus/StadiumSelectMenu"));
				Destroy(this.transform.root.gameObject);
            }
            else if (gameObject.name.Equals("MoreGamesButton"))
            {
				MoreGamesButtonClicked();
            }
            
        }
    }
	#endregion
	
	#region AD Methods
	public string RateUsDialog()
    {
        // Creates the Java bridge object and passes it the title, the message, three button
        // captions and two links. It returns whatever string the Java side gives back.
        AndroidJavaObject unityPlayerActivity = new AndroidJavaObject("com.iema.parseplugin.Bridge");
    	
		return unityPlayerActivity.Call<string>("RateUsDialog", 
			GameConstants.ratepopubTitle, 
			GameConstants.ratepopubMessage, 
			"More Games", 
			"Close",
			"Rate Us", 
			AdConstants.moreGamesDeveloperAccountLink,
			GameConstants.ratepopubUrl);
    }
	
	public void openBeachScoccer()
    {
		Application.OpenURL (AdConstants.moreGamesFeatureLink);
	}
	#endregion
}
