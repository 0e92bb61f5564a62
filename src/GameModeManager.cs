/*
 * Holds static tournament state: the chosen mode, the current match index, and the list of
 * opponents. Opponents are drawn at random from the team list, skipping the player's own team and
 * repeats.
 */
using UnityEngine;
using System.Collections;
using System;

public class GameModeManager : MonoBehaviour {
	public static GameMode mode;
	public static int tournamentMatchNumber = 0;
	public static int tournamentTotalMatches = 3;
	public static ArrayList tornamentPlayingTeams = new ArrayList();
	/// <summary>
	/// matchNumber must be 0, 1 or 2; any other value throws an index-out-of-range exception.
	/// </summary>
	public static string tournamentMatchTitle(int matchNumber){
		string[] titles = {"Warm Up","Semi Final","Final"};
		return titles[matchNumber];
	}
	
	public static void tournamentRandomTeamSelection(){
		if(tornamentPlayingTeams == null){	
			tornamentPlayingTeams = new ArrayList();
		}
		string[] allteams = ControllerScript.getArrayOfTeams();
		// The integer upper bound is exclusive, so only indexes 0 to 8 are drawn and teams past
		// the ninth are never chosen.
		int randomNum = UnityEngine.Random.Range(0,9);
		string randomTeam = allteams[randomNum];
		// Both a hit and a miss recurse, until the list holds tournamentTotalMatches distinct
		// teams.
		if(!tornamentPlayingTeams.Contains(randomTeam) && !randomTeam.Equals(ControllerScript.team1)){
			tornamentPlayingTeams.Add(randomTeam);
			Debug.Log(ControllerScript.team1 + " VS " + randomTeam);
			if(tornamentPlayingTeams.Count < tournamentTotalMatches){
				tournamentRandomTeamSelection();
			}
		}else{
			tournamentRandomTeamSelection();
		}
	}
	
	public static void tournamentQuitAndResetStaticVariables(){
		tornamentPlayingTeams.Clear();
		tournamentMatchNumber = 0;	
	}
	
	#region Enums
	public enum GameMode
	{
		QUICK_MATCH,
		TOURNAMENT,
		LEAGUE
	}
	#endregion
}
