/*
 * Shows the half-time or full-time statistics popup. Start copies the team names, flags and
 * GameStatsScript counts into labels and bounces the background in. The stats stay hidden until
 * showContent runs two seconds later. A gameTime under 70 means half time, which picks the title
 * and the AdManager state. Continue either resumes the second half or opens the match-end menu for
 * the current mode.
 */
using UnityEngine;

public class SummaryMenuManager : MonoBehaviour {

	public UILabel title;
	public UILabel name_team1;
	public UILabel name_team2;
	
	public UILabel pass_team1;
	public UILabel pass_team2;
	
	public UILabel goals_team1;
	public UILabel goals_team2;

	public UILabel attacks_team1;
	public UILabel attacks_team2;
	

	public UISprite flag_team1;
	public UISprite flag_team2;

	public GameObject content;
	public GameObject background;

	private bool isHalfTime;

	void Awakes()
	{
		content.SetActive(false);
		isHalfTime = (InGameState_Script.gameTime  < 70) ? true :false;
		if(isHalfTime)
		{
			title.text = "HALF TIME";
			GameObject uiObject = GameObject.FindGameObjectWithTag("UI");
			if(uiObject != null)
			{
				AdConstants.currentState = AdConstants.States.OnLevelsMenu;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
		}
		else
		{
			title.text = "SUMMARY";
			GameObject uiObject = GameObject.FindGameObjectWithTag("UI");
			if(uiObject != null)
			{
				AdConstants.currentState = AdConstants.States.OnGameOver;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
		}
	}

	// Use this for initialization
	void Start () {
					
		updateData();
		
		iTween.ScaleFrom(background, iTween.Hash("x",0,"y",0,"z",0,"Time",1,"EaseType","easeOutBounce"));
		// Invoke counts scaled time, so this delay follows Time.timeScale.
		Invoke("showContent",2);
		content.SetActive(false);
		// Threshold check, e.g. gameTime 45 is half time and 90 is the full summary.
		isHalfTime = (InGameState_Script.gameTime  < 70) ? true :false;
		if(isHalfTime)
		{
			title.text = "HALF TIME";
			// The ad state is changed only when an object tagged "UI" exists, and it is looked up
			// again by tag to reach its AdManager.
			GameObject uiObject = GameObject.FindGameObjectWithTag("UI");
			if(uiObject != null)
			{
				AdConstants.currentState = AdConstants.States.OnLevelsMenu;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}

		}
		else
		{

			title.text = "SUMMARY";
			
			GameObject uiObject = GameObject.FindGameObjectWithTag("UI");
			if(uiObject != null)
			{
				AdConstants.currentState = AdConstants.States.OnGameOver;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
		}

	}

	private void updateData()
	{
			name_team1.text = ControllerScript.team1;
			name_team2.text = ControllerScript.team2;
		
			flag_team1.spriteName = ControllerScript.team1;
			flag_team2.spriteName = ControllerScript.team2;
		
			pass_team1.text = ""+GameStatsScript.ownTeamPasses;
			pass_team2.text = ""+GameStatsScript.otherTeamPasses;
		
			goals_team1.text = ""+GameStatsScript.ownTeamGoals;
			goals_team2.text = ""+GameStatsScript.otherTeamGoals;

		attacks_team1.text = ""+GameStatsScript.ownTeamAttacks;
		attacks_team2.text = ""+GameStatsScript.otherTeamAttacks;
	}

	private void showContent()
	{
		content.SetActive(true);
		displayRateUsDialog();

	}
	
	public void continueButtonClicked()
	{
		if(isHalfTime)
		{
			// The clock is restored before the second half is set up, and this popup is then
			// removed.
			Time.timeScale = 1;
			Camera.main.GetComponent<InGameState_Script>().setupGameAfterHalfTime();
			Destroy(transform.root.gameObject);
		}
		else
		{
		
		// Quick match and league share the quick end menu; tournament has its own. Any other mode
		// opens nothing, but the summary is still destroyed.
		if(GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH || GameModeManager.mode == GameModeManager.GameMode.LEAGUE)
		{
			Instantiate(Resources.Load("SubMenus/MatchEndMenu_Quick"));
		}
		else if(GameModeManager.mode == GameModeManager.GameMode.TOURNAMENT)
		{
			Instantiate(Resources.Load("SubMenus/MatchEndMenu_Tournament"));
		}
		
		Destroy(transform.root.gameObject);

		}

	}

	/// <summary>
	/// No dialog at half time or before any match is counted. At full time an even match count
	/// offers rating if the user has not rated yet, e.g. 4; an odd count offers ad removal while
	/// ads are still shown, e.g. 5.
	/// </summary>
	private void displayRateUsDialog()
	{

		if(isHalfTime)
		{
			return;
		}
		if(ControllerScript.totalNumberOfMatchesPlayed() == 0)
		{
			return;
		}
		
		if(ControllerScript.totalNumberOfMatchesPlayed() % 2 == 0)
		{
			if(!ControllerScript.hasUserRatedApp())
			{
				Instantiate(Resources.Load("SubMenus/RateUsDialog"));
			}
		}
		else
		{
			if(StoreItemsManagerScript.shouldDisplayAds())
			{
				Instantiate(Resources.Load("SubMenus/RemoveAdsDialog"));
			}
		}
		
	}





	
	
}
