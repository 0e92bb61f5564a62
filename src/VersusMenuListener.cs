/*
 * Fills the versus screen before a match, with the player's team from ControllerScript.team1. In
 * tournament mode the opponent comes from ControllerScript.team2. In quick match a short shuffle
 * animation picks the opponent and writes it back to team2. Back reopens the menu for the current
 * mode and destroys this menu's root, and start sets the ad state when a UI-tagged object exists
 * before loading gameplay.
 */
using UnityEngine;

public class VersusMenuListener : MonoBehaviour {
	
	public UILabel team1Name,team2Name;
	public UISprite team1Flag,team2Flag;
	/// <summary>
	/// Counts shuffle steps, and it is also advanced by redraws that hit the player's team.
	/// </summary>
	int randonmAnimationCount=0;
	public AudioClip swipeSound;
	public GameObject nextButton;
	
	// Use this for initialization
	void Awake () {
		
		if(GameModeManager.mode.Equals(GameModeManager.GameMode.QUICK_MATCH))
		{
			// Hidden until the shuffle settles on an opponent.
			nextButton.SetActive(false);
			selectRandomnTeamForQuickMatch();
		}else if(GameModeManager.mode.Equals(GameModeManager.GameMode.TOURNAMENT)){
			
			team2Name.text=ControllerScript.team2;
			team2Flag.spriteName=ControllerScript.team2;
		}
		
		team1Name.text=ControllerScript.team1;
		team1Flag.spriteName=ControllerScript.team1;
	}
	
	public void backButtonClicked()
	{
		if(GameModeManager.mode.Equals(GameModeManager.GameMode.QUICK_MATCH))
		{
			Instantiate(Resources.Load ("Menus/TeamSelectMenu"));
		}else if(GameModeManager.mode.Equals(GameModeManager.GameMode.TOURNAMENT)){
			Instantiate(Resources.Load ("Menus/TorunamentLevelsMenu"));
		}else if(GameModeManager.mode.Equals(GameModeManager.GameMode.LEAGUE)){
			Instantiate(Resources.Load ("Menus/CountrySelectionMenu"));
		}
		Destroy(this.transform.root.gameObject);
	}
	
	public void startMatchButtonClicked()
	{
		// manage ads...
		GameObject ui = GameObject.FindGameObjectWithTag("UI");

		if (ui != null)
		{
			Debug.Log("AdConstants.States.OnPlaying");
			AdConstants.currentState = AdConstants.States.OnPlaying;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
		//end

		ControllerScript.LoadGamePlayScene();
	}
	
	void selectRandomnTeamForQuickMatch()
	{
		// After 30 counted steps the next call commits the team currently shown as team2, enables
		// the button and stops rescheduling.
		if(randonmAnimationCount<30){randonmAnimationCount++;}else
		{
			nextButton.SetActive(true);
			ControllerScript.team2=team2Flag.spriteName;
			iTween.ScaleFrom(team2Name.gameObject, iTween.Hash("x", 2, "y", 2, "z", 2, "Time", 1, "EaseType", "easeOutBounce"));
			return;
		}
		
		string[] teamList=ControllerScript.getArrayOfTeams();
		int randomnIndex=Random.Range(0,teamList.Length);
		string randomTeam=teamList[randomnIndex];
		// A draw equal to the player's team retries at once and uses up one step without showing a
		// team.
		if(randomTeam.Equals(ControllerScript.team1))
		{
			selectRandomnTeamForQuickMatch();
		}else
		{
			team2Flag.spriteName=randomTeam;
			team2Name.text=randomTeam;
			team2Flag.gameObject.transform.localScale=new Vector3(0,0,0);
			iTween.ScaleTo(team2Flag.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f));
			
			audio.PlayOneShot(swipeSound);	
			
			// Each shown team schedules the next step 0.08 s later, so the shuffle runs for about
			// 30 × 0.08 = 2.4 s.
			Invoke("selectRandomnTeamForQuickMatch",0.08f);
		}
		

	}
	
}
