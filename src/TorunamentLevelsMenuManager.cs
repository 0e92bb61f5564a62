/*
 * Shows the tournament ladder and the player's current match. Start draws the random opponents
 * only on the first visit. It then sets the title and gives each flag a team's sprite, and removes
 * the first child of flags up to the current match. The bobbing arrow is placed above the current
 * flag. Next makes the current opponent team2. Back asks for confirmation through
 * AlertDialogManager's static event, and that handler is unsubscribed when this menu is destroyed.
 */
using System;
using UnityEngine;

public class TorunamentLevelsMenuManager : MonoBehaviour {

	public GameObject arrowPointingCurrentMatch;

	public UILabel matchTitleLabel;

	public UISprite[] arrayOfFlags;

	// Use this for initialization
	void Start () {

		// Opponents are drawn only at match 0 with no teams yet, so returning to this menu keeps
		// the same lineup.
		if(GameModeManager.tournamentMatchNumber == 0 && GameModeManager.tornamentPlayingTeams.Count <= 0)
		{
			GameModeManager.tournamentRandomTeamSelection();
		}

		matchTitleLabel.text = GameModeManager.tournamentMatchTitle(GameModeManager.tournamentMatchNumber);
		
		iTween.ScaleFrom(matchTitleLabel.gameObject, iTween.Hash("x",2,"y",2,"isLocal",true,"Time",0.7f,"EaseType","easeOutBounce"));

		// Both arrayOfFlags and tornamentPlayingTeams need at least tournamentTotalMatches entries
		// here.
		for(int i=0; i < GameModeManager.tournamentTotalMatches; i++)
		{
			arrayOfFlags[i].spriteName = GameModeManager.tornamentPlayingTeams[i].ToString();
			if(i <= GameModeManager.tournamentMatchNumber)
			{
				// Applies to every flag up to and including the current match, e.g. match 2
				// affects flags 0, 1 and 2.
				Destroy(arrayOfFlags[i].gameObject.transform.GetChild(0).gameObject);
			}
		}

		// Only x is taken from the current flag; the arrow keeps its own y and z.
		arrowPointingCurrentMatch.transform.position = new Vector3(arrayOfFlags[GameModeManager.tournamentMatchNumber].gameObject.transform.position.x,arrowPointingCurrentMatch.transform.position.y,arrowPointingCurrentMatch.transform.position.z);

		// Looping MoveFrom keeps the arrow moving from local y 117 to its place, over and over.
		iTween.MoveFrom(arrowPointingCurrentMatch.gameObject, iTween.Hash("y",117,"loopType","loop","isLocal",true,"Time",0.6f));

	}
	

	public void nextButtonClicked()
	{
		ControllerScript.team2 = GameModeManager.tornamentPlayingTeams[GameModeManager.tournamentMatchNumber].ToString();
		
		Instantiate(Resources.Load("Menus/VersusMenu"));
		Destroy(transform.root.gameObject);
	}

	public void backButtonClicked()
	{
		// The static event keeps this handler until OnDestroy, so confirming the dialog calls
		// QuitTournament here.
		AlertDialogManager.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
		AlertDialogManager.descriptionText = "Are you sure you want to quit Tournament?";
		AlertDialogManager.enableCloseButton = true;
		Instantiate(Resources.Load("SubMenus/AlertDialog"));
	}

	private void QuitTournament()
	{
		GameModeManager.tournamentQuitAndResetStaticVariables();
		Instantiate(Resources.Load("Menus/TeamSelectMenu"));
		Destroy(transform.root.gameObject);
	}

	private void AlertDialogConfirmButtonClicked()
	{
		Debug.Log("onclick Event recieved in button listener");
		QuitTournament();
	}
	

	
	void OnDestroy()
	{
		Debug.Log("Removed From Listener");
		// Without this, the static event would keep calling into a destroyed menu.
		AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
	}

	
	
	
}
