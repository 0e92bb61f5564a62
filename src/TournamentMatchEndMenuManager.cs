/*
 * Builds the tournament end-of-match screen from static state in ControllerScript and
 * GameModeManager and from the score on the main camera's InGameState_Script. Start fills the
 * teams, flags and score, and after a win it adds a star rating and a summary line. It removes the
 * next-match button after a loss or the final match, and after a non-win it may open a store
 * dialog. The button handlers restore the time scale before loading a scene, and quitting
 * mid-tournament waits for confirmation through a static alert-dialog event.
 */
using UnityEngine;

public class TournamentMatchEndMenuManager : MonoBehaviour {
	
	public UILabel goalsLabel,team1Label,team2Label;
	public UISprite team1Sprite,team2Sprite;
	public GameObject nextMatchButton;
	public UISprite starsSprite;
	public UILabel matchSummaryText;
	public UILabel menuTitleLabel;
	/// <summary>
	/// Starts false, so a draw or a loss counts as not won.
	/// </summary>
	bool isPlayerWonMatch;
	
	void Start () 
	{
		if(ControllerScript.winningTeam.Equals(ControllerScript.team1))
		{
			isPlayerWonMatch=true;
		}
			
		if(isPlayerWonMatch)
		{
			int goalsDifference=(Camera.main.GetComponent<InGameState_Script>().score_local-Camera.main.GetComponent<InGameState_Script>().score_visiting);
			matchSummaryText.text="Yayy!!!... You won the Match by "+goalsDifference+" Goals";
			
			// Stars are capped at three: a 5-1 win reports 4 goals in the text but uses the
			// "3_star" sprite.
			if(goalsDifference>3)
			{
				goalsDifference=3;
			}
			starsSprite.spriteName=""+goalsDifference+"_star";			
			
			iTween.ScaleFrom(starsSprite.gameObject, iTween.Hash("x", 3, "y", 3, "isLocal", true, "Time", 1.0f, "EaseType", "easeOutBounce"));
		}
		
		menuTitleLabel.text=GameModeManager.tournamentMatchTitle(GameModeManager.tournamentMatchNumber);
		Debug.Log((GameModeManager.tournamentMatchNumber)+" "+(GameModeManager.tournamentTotalMatches));
		// The match number equal to total minus one is treated as the final match, so there is no
		// next match to offer, just as after a loss.
		if((GameModeManager.tournamentMatchNumber==(GameModeManager.tournamentTotalMatches-1))||!isPlayerWonMatch)
		{
			Destroy(nextMatchButton);
		}else
		{
			iTween.MoveFrom(nextMatchButton.gameObject.transform.GetChild(0).gameObject, iTween.Hash("y", 73, "loopType", "loop", "isLocal", true, "Time", 1.0f));
		}
		
		team1Label.text=ControllerScript.team1;
		team2Label.text=ControllerScript.team2;
		team1Sprite.spriteName=ControllerScript.team1;
		team2Sprite.spriteName=ControllerScript.team2;
		goalsLabel.text=""+Camera.main.GetComponent<InGameState_Script>().score_local+" - "+Camera.main.GetComponent<InGameState_Script>().score_visiting;
		
		dispayStoreItemDialog();
	}
	
	public void restartButtonClicked()
	{
		Time.timeScale=1;
		ControllerScript.LoadGamePlayScene();
	}
	
	public void nextMatchButtonClicked()
	{
		Time.timeScale=1;
		MenuManager.state=MenuManager.MenuState.VERSUS_MENU;
		// Advancing the counter before loading the menu scene lets the versus menu read the next
		// match's state.
		GameModeManager.tournamentMatchNumber++;
		Application.LoadLevel("MainMenuScene");
	}
	
	public void tellFriendButtonClicked()
	{
		
	}
	
	public void QuitMatchButtonClicked()
	{
		Time.timeScale=1;
		// On the final match the tournament ends without asking for confirmation.
		if(GameModeManager.tournamentMatchNumber==(GameModeManager.tournamentTotalMatches-1))
		{
			QuitTournament();
		}
		else
		{
			// The handler is added to a static event, so the matching removal in OnDestroy keeps
			// the event from calling back into a destroyed menu.
			AlertDialogManager.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
			AlertDialogManager.descriptionText="Are you sure you want to quit Tournament?";
			AlertDialogManager.enableCloseButton=true;
			Instantiate(Resources.Load ("SubMenus/AlertDialog"));
			return;
		}
	}
	
	private void dispayStoreItemDialog()
	{
		if(ControllerScript.winningTeam.Equals(ControllerScript.team1))
		{
			//Don't Show Store Injunction for Player Win
			return;
		}
		
		// The parity of matches played picks which locked item is offered first: even offers
		// GoldenShoe first and odd offers PerfectSnatch first. If both are unlocked, no dialog
		// appears.
		if(ControllerScript.totalNumberOfMatchesPlayed()%2==0)
		{
			if(!StoreItemsManagerScript.isGoldenShoeUnlocked())
			{
				Instantiate(Resources.Load ("SubMenus/GoldenShoeDialog"));
			}else if(!StoreItemsManagerScript.isPerfectSnatchUnlocked())
			{
				Instantiate(Resources.Load ("SubMenus/PerfectSnatchDialog"));
			}
			else{//All unlocked}	
			}
		}else
		{
			if(!StoreItemsManagerScript.isPerfectSnatchUnlocked())
			{
				Instantiate(Resources.Load ("SubMenus/PerfectSnatchDialog"));
			}
			else if(!StoreItemsManagerScript.isGoldenShoeUnlocked())
			{
				Instantiate(Resources.Load ("SubMenus/GoldenShoeDialog"));
			}else{//All unlocked}	
			}
		}
	}
	
	void QuitTournament()
	{
		MenuManager.state=MenuManager.MenuState.MAIN_MENU;
		GameModeManager.tournamentQuitAndResetStaticVariables();
		Application.LoadLevel("MainMenuScene");
	}
	void AlertDialogConfirmButtonClicked()
	{
		Debug.Log("onclick Event recieved in button listener");
		QuitTournament();
	}
	
	void OnDestroy()
	{
		Debug.Log("Removed From Listener");
		AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
	}
}
