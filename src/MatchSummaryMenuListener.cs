/*
 * Sets up match-summary UI elements by their GameObject name and handles their clicks. In Awake
 * the won and lost logos show the team1 or team2 sprite depending on the winner, and either the
 * win/loss indicator or the draw indicator is destroyed. Start adjusts tournament labels and
 * freezes time once the lost logo starts. OnClick returns to the main menu or, in a tournament
 * after a win that is not a draw, advances progress and goes to team selection; otherwise it
 * reloads gameplay.
 */
using UnityEngine;

public class MatchSummaryMenuListener : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
		// For Match Won / Lost / Draw indicator sprites 
		if(gameObject.name == "WonLogo") {
			
			if(ControllerScript.winningTeam == ControllerScript.team1) {
				gameObject.GetComponent<UISprite>().spriteName = ControllerScript.team1;
			}
			
			else {
				gameObject.GetComponent<UISprite>().spriteName = ControllerScript.team2;
			}
			
			// A draw overrides the winner check, so in a draw the won logo shows team1 and the
			// lost logo shows team2.
			if(ControllerScript.matchDraw) {
				gameObject.GetComponent<UISprite>().spriteName = ControllerScript.team1;
			}
			
			
		} else if(gameObject.name == "LostLogo") {
			
			if(ControllerScript.winningTeam == ControllerScript.team1) {
				gameObject.GetComponent<UISprite>().spriteName = ControllerScript.team2;
			}
			
			else {
				gameObject.GetComponent<UISprite>().spriteName = ControllerScript.team1;
			}
			
			if(ControllerScript.matchDraw) {
				gameObject.GetComponent<UISprite>().spriteName = ControllerScript.team2;
			}
			
			
		} else if(gameObject.name == "WonOrLost") {
			
			// Exactly one of WonOrLost and MatchDraw survives, chosen by matchDraw.
			if(ControllerScript.matchDraw) {
				Destroy(gameObject);
				
			} 
		
		} else if(gameObject.name == "MatchDraw") {
			
			if(ControllerScript.matchDraw == false) {
				Destroy(gameObject);			
			} 
		
		}
		
	}	
	
	void Start () {
		
		if(gameObject.name == "TournamentSubTitle") {
			
			if (TorunametManagerScript.instance) {
				Debug.Log("Exists");
			} else {
				Debug.Log("Instance is null");
			}
			
			gameObject.GetComponent<UISprite>().alpha = 0;
		}
		
		
		if(gameObject.name == "RematchLabel" && ControllerScript.isTorunament) {
			
			// The rematch label becomes a next-match title only when team1 won and tournament
			// progress has not reached its depth.
			if(ControllerScript.winningTeam.Equals(ControllerScript.team1) && TorunametManagerScript.instance.tournamentProgressStatus != TorunametManagerScript.depthOfTournament) {
				gameObject.GetComponent<UISprite>().spriteName = "nextMatchButtonTitle";
			} 
		}
		
		if(gameObject.name == "MainMenuButtonLabel" && ControllerScript.isTorunament) {
			gameObject.GetComponent<UISprite>().spriteName = "quitTournament";
		}
		
		if(gameObject.name == "LostLogo") {
			Time.timeScale = 0;
		}	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick() {
		
		if(gameObject.name.Equals("MainMenuButton")) {
			
			Application.LoadLevel("MainMenuScene");
			
		} else if(gameObject.name.Equals("RematchButton")) {
			
			if(ControllerScript.isTorunament) {
				
				if(ControllerScript.winningTeam.Equals(ControllerScript.team1) && !ControllerScript.matchDraw) {
					
					// Progress is capped at depthOfTournament, so a win at that depth still goes
					// to team selection without incrementing.
					if(TorunametManagerScript.instance.tournamentProgressStatus < TorunametManagerScript.depthOfTournament) {
						TorunametManagerScript.instance.tournamentProgressStatus++;
					} 
					
					Application.LoadLevel("TeamSelectionScene");
				} else {
					ControllerScript.LoadGamePlayScene();
				}
				
			} else {
				ControllerScript.LoadGamePlayScene();
			}
			
		}
		
	}
	
}
