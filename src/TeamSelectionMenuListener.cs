/*
 * Lets the player pick their own team from ControllerScript's team list. Start falls back to the
 * first team when none is chosen, shows its logo and finds its index. The arrow methods step that
 * index with wraparound and write the new name to both the logo sprite and ControllerScript.team1,
 * then pop the logo in. The OnClick path passes arrow clicks to TeamSelectionManager instead. Next
 * opens the menu that belongs to the game mode.
 */
using UnityEngine;

public class TeamSelectionMenuListener : MonoBehaviour {

	public UISprite team1Logo;


	/// <summary>
	/// Position of team1 in arrayOfTeamLogo. It is -1 if the stored name is not in the list; the
	/// next step then still lands in range, 0 going down or the last entry going up.
	/// </summary>
	private int indexOfTeam1;


	private string[] arrayOfTeamLogo;
	// Use this for initialization
	void Start () {

		arrayOfTeamLogo = ControllerScript.getArrayOfTeams();


		BackgroundMusicController.instance.play();
		if(ControllerScript.team1.Equals(string.Empty))
		{
			ControllerScript.team1 = arrayOfTeamLogo[0];
		}

		team1Logo.spriteName = ControllerScript.team1;
		// The arrows step from the team shown.
		indexOfTeam1 = System.Array.IndexOf(arrayOfTeamLogo, ControllerScript.team1);

	}
	


	private void OnClick()
	{
		if(gameObject.name.Equals("DownArrow_1"))
		{
			TeamSelectionManager.instance.selectNextTeam(1);

			Debug.Log(ControllerScript.team1);
			
		} 
		else if(gameObject.name.Equals("UpArrow_1"))
		{
			TeamSelectionManager.instance.selectPreviousTeam(1);
		

			Debug.Log(ControllerScript.team1);
			
		}
		
		else if(gameObject.name.Equals("StartButton"))
		{
			if(ControllerScript.isTorunament) return;
		}
		
		else if(gameObject.name.Equals("BackButton"))
		{
		}
		
		
	}

	public void downArrowClicked(){

		// Advances, then wraps past the end, e.g. with 8 teams index 7 goes to 0.
		if ((indexOfTeam1 += 1) >= arrayOfTeamLogo.Length) {
			indexOfTeam1=0;
		}
		

		Debug.Log("idnex2"+indexOfTeam1);
		
		team1Logo.spriteName = arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
		ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
		
		// The logo is collapsed to zero scale and then scaled back to 1 over 0.05 s for a quick
		// pop.
		team1Logo.gameObject.transform.localScale = new Vector3(0f,0f,0f);
		iTween.ScaleTo(team1Logo.gameObject,iTween.Hash("x",1,"y",1,"z",1,"Time",0.05f));
		
	}

	public void upArrowClicked(){

		// Steps back, wrapping from 0 to the last index.
		if ((indexOfTeam1 -= 1) < 0) 
		{
			indexOfTeam1=arrayOfTeamLogo.Length-1;
		}
	

		
		team1Logo.spriteName = arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
		ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
		
		team1Logo.gameObject.transform.localScale = new Vector3(0f,0f,0f);
		iTween.ScaleTo(team1Logo.gameObject,iTween.Hash("x",1,"y",1,"z",1,"Time",0.05f,"EaseType","easeOutBounce"));
		
	}

	public void backButtonClicked()
	{
		Instantiate(Resources.Load("Menus/MainMenu"));
		Destroy(transform.root.gameObject);
	}
	
	public void nextButtonClicked()
	{
		// Quick match goes to the versus screen, tournament to its levels menu, and league to map
		// selection. This menu is destroyed in every case.
		if(GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH)
		{
			Instantiate(Resources.Load("Menus/VersusMenu"));
		}
		else if(GameModeManager.mode == GameModeManager.GameMode.TOURNAMENT)
		{
			Instantiate(Resources.Load("Menus/TorunamentLevelsMenu"));
		}
		else if(GameModeManager.mode == GameModeManager.GameMode.LEAGUE)
		{
			Instantiate(Resources.Load("Menus/MapSelectionMenu"));
		}
		Destroy(transform.root.gameObject);
	}




}
