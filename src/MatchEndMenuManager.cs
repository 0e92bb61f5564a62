/*
 * Builds the end-of-match screen from the team names in ControllerScript and the scores on the
 * main camera's InGameState_Script. Start counts the match as won only when winningTeam equals
 * team1. A win adds the margin title and an animated star rating. The labels and flags are then
 * filled for either result, and dispayStoreItemDialog is called last. The two leaving buttons
 * reset Time.timeScale first.
 */
using UnityEngine;

public class MatchEndMenuManager : MonoBehaviour {

	public UILabel goalsLabel;
	public UILabel team1Label;
	public UILabel team2Label;
	
	public UISprite team1Sprite;
	public UISprite team2Sprite; 
	public UISprite starsSprite;

	
	public UILabel matchSummaryTitle;

	private bool isPlayerWonMatch = false;

	// Use this for initialization
	void Start () {

		if(ControllerScript.winningTeam.Equals(ControllerScript.team1))
		{
			isPlayerWonMatch = true;
		}

		if(isPlayerWonMatch)
		{
			// Winning margin from the local side's view, e.g. 5 - 1 gives 4: the title says 4
			// Goals and the star sprite is capped to "3_star".
			int goals = Camera.main.GetComponent<InGameState_Script>().score_local - Camera.main.GetComponent<InGameState_Script>().score_visiting;
			matchSummaryTitle.text = "You won the Match by "+goals+" Goals";
			if(goals > 3)
			{
				goals = 3;
			}
			starsSprite.spriteName = ""+goals+"_star";
			iTween.ScaleFrom(starsSprite.gameObject, iTween.Hash("x",3,"y",3,"isLocal",true,"Time", 1.0f,"EaseType","easeOutBounce"));
		}

		
		team1Label.text = ControllerScript.team1;
		team2Label.text = ControllerScript.team2;
		
		team1Sprite.spriteName = ControllerScript.team1;
		team2Sprite.spriteName = ControllerScript.team2;

		goalsLabel.text = ""+Camera.main.GetComponent<InGameState_Script>().score_local+" - "+Camera.main.GetComponent<InGameState_Script>().score_visiting;

		dispayStoreItemDialog();

	}

	public void restartButtonClicked()
	{
		// Time.timeScale is global and survives scene loads, so it is put back to normal speed
		// before the next scene starts.
		Time.timeScale = 1.0f;
		ControllerScript.LoadGamePlayScene();
	}

	public void tellFriendButtonClicked()
	{
	}

	public void QuitMatchButtonClicked()
	{
		Time.timeScale = 1.0f;
		Application.LoadLevel("MainMenuScene");
	}

	private void dispayStoreItemDialog()
	{
		 // A won match never offers a store item.
		 if(ControllerScript.winningTeam.Equals(ControllerScript.team1))
		 {
				return;
		 }


		 // The parity of the matches-played count decides which locked item is offered first: even
		 // offers the golden shoe, then the perfect snatch; odd tries them the other way round. At
		 // most one dialog opens, and none once both are unlocked.
		 if(ControllerScript.totalNumberOfMatchesPlayed() % 2 == 0)
		 {
			if(!StoreItemsManagerScript.isGoldenShoeUnlocked())
			{
				Instantiate(Resources.Load("SubMenus/GoldenShoeDialog"));
			}
			else
			{
				if(!StoreItemsManagerScript.isPerfectSnatchUnlocked())
				{
					Instantiate(Resources.Load("SubMenus/PerfectSnatchDialog"));
				}
				else
				{
				}
			}
		 }
		 else
		 {
			if(!StoreItemsManagerScript.isPerfectSnatchUnlocked())
			{
				Instantiate(Resources.Load("SubMenus/PerfectSnatchDialog"));
			}
			else
			{
					if(!StoreItemsManagerScript.isGoldenShoeUnlocked())
					{
						Instantiate(Resources.Load("SubMenus/GoldenShoeDialog"));
					}
					else
					{
					}
			}
		 }


	}



}
