/*
 * Lets the player pick two different teams by stepping each side's logo forward or back through
 * the team list from ControllerScript, writing each choice to ControllerScript.team1 and team2 as
 * it changes. Awake sets the first pair and the logo sprites, and any later instance destroys its
 * own game object. Both step methods share the two indices and keep them from pointing at the same
 * team. In a tournament, Start then reads the tournament manager's progress to lock team 1 and
 * label the match.
 */
using UnityEngine;
using System;
public class TeamSelectionManager : MonoBehaviour {

	/* Singleton Object */
	private static TeamSelectionManager mInstance = null;
	public static TeamSelectionManager instance{

		get{
			return mInstance;
		}
	}

	private string[] arrayOfTeamLogo;
	/// <summary>
	/// Outside a tournament the pair starts as the first two teams. The indices are not kept in
	/// range and are reduced modulo the list length wherever they are read.
	/// </summary>
	private int indexOfTeam1 = 0;
	private int indexOfTeam2 = 1;

	public UISprite team1Logo;
	public UISprite team2Logo; 

	public UISprite arrowUp1;
	public UISprite arrowDown1;
	public UISprite arrowUp2;
	public UISprite arrowDown2;
	// Use this for initialization
	public void Awake () {
		if(mInstance == null)
		{
			arrayOfTeamLogo = ControllerScript.getArrayOfTeams();
			if(ControllerScript.isTorunament)
			{
				// Team names already set by an earlier round are kept; only empty names are
				// filled. The indices follow the kept names, an empty team 1 taking index 0.
				indexOfTeam1 = Mathf.Max(0, Array.IndexOf(arrayOfTeamLogo, ControllerScript.team1));
				if(ControllerScript.team2==string.Empty)
				{
					// Range's int upper bound is exclusive and the lower bound is 1, so team 2 is
					// drawn from the teams after team 1's, wrapping round, and is never team 1.
					indexOfTeam2 = (indexOfTeam1 + UnityEngine.Random.Range(1, arrayOfTeamLogo.Length)) % arrayOfTeamLogo.Length;
					ControllerScript.team2 = arrayOfTeamLogo[indexOfTeam2];
				}
				else
				{
					indexOfTeam2 = Array.IndexOf(arrayOfTeamLogo, ControllerScript.team2);
				}

				if(ControllerScript.team1==string.Empty)
				{
					ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1];
				}

			}else{
				ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1];
				ControllerScript.team2 = arrayOfTeamLogo[indexOfTeam2];
			}
			team1Logo.spriteName = ControllerScript.team1;
			team2Logo.spriteName = ControllerScript.team2;
			mInstance = this; 
		}
		else
		{
			Destroy(this.gameObject);
		}
	}

	void Start(){
		configurrUIForTournament();
	}

	public void selectNextTeam(int team)
	{
		Debug.Log("idnex"+indexOfTeam1+"  "+indexOfTeam2);
		if(team==1)
		{
			// The index is advanced, then advanced once more if it lands on team 2's slot, so the
			// two never match. For example, with four teams, team 1 at 0 and team 2 at 1, one step
			// gives 2. The index is left unwrapped and keeps growing, hence the modulo on each
			// read.
			if(((++indexOfTeam1) % arrayOfTeamLogo.Length)==(indexOfTeam2 % arrayOfTeamLogo.Length))
			{
				indexOfTeam1++;
			}
			Debug.Log("idnex2"+indexOfTeam1+"  "+indexOfTeam2);
			team1Logo.spriteName = arrayOfTeamLogo[indexOfTeam1%arrayOfTeamLogo.Length];
			ControllerScript.team1 =  arrayOfTeamLogo[indexOfTeam1%arrayOfTeamLogo.Length];
			// Shrinking the logo to zero and scaling it back to full size over 0.05 seconds plays
			// a short pop on each change.
			team1Logo.gameObject.transform.localScale = new Vector3(0,0,0);
			iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x",1, "y",1, "z",1, "Time",0.05f));
		}
		else
		{
			if(((++indexOfTeam2) % arrayOfTeamLogo.Length)==(indexOfTeam1 % arrayOfTeamLogo.Length))
			{
				indexOfTeam2++;
			}
			team2Logo.spriteName = arrayOfTeamLogo[indexOfTeam2%arrayOfTeamLogo.Length];
			ControllerScript.team2 =  arrayOfTeamLogo[indexOfTeam2%arrayOfTeamLogo.Length];
			team2Logo.gameObject.transform.localScale = new Vector3(0,0,0);
			iTween.ScaleTo(team2Logo.gameObject, iTween.Hash("x",1, "y",1, "z",1, "Time",0.05f));
		}
	}

	public void selectPreviousTeam(int team)
	{
		if(team==1)
		{
			// Going back wraps below zero to the last team, then skips team 2's slot the same way,
			// wrapping again. For example, with four teams, team 1 at 0 and team 2 at 3, one step
			// gives -1, then 3, then 2.
			if((--indexOfTeam1)<0)
			{
				indexOfTeam1=  arrayOfTeamLogo.Length-1;
			}
			
			if((indexOfTeam1 % arrayOfTeamLogo.Length)==(indexOfTeam2 % arrayOfTeamLogo.Length))
			{
				indexOfTeam1--;
				if(indexOfTeam1<0)
				{
					indexOfTeam1 = arrayOfTeamLogo.Length-1;
				}
			}
			
			
			team1Logo.spriteName = arrayOfTeamLogo[indexOfTeam1%arrayOfTeamLogo.Length];
			ControllerScript.team1 =  arrayOfTeamLogo[indexOfTeam1%arrayOfTeamLogo.Length];
			team1Logo.gameObject.transform.localScale = new Vector3(0,0,0);
			iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x",1, "y",1, "z",1, "Time",0.05f,"EaseType","easeOutBounce"));
		}
		else
		{
			// Same as the team 1 case, but skipping team 1's slot.
			if((--indexOfTeam2)<0)
			{
				indexOfTeam2=arrayOfTeamLogo.Length-1;
			}
			
			if(indexOfTeam2 % arrayOfTeamLogo.Length==(indexOfTeam1 % arrayOfTeamLogo.Length))
			{
				indexOfTeam2--;
				if(indexOfTeam2<0)
				{
					indexOfTeam2 = arrayOfTeamLogo.Length-1;
				}
			}
			team2Logo.spriteName = arrayOfTeamLogo[indexOfTeam2%arrayOfTeamLogo.Length];
			ControllerScript.team2 =  arrayOfTeamLogo[indexOfTeam2%arrayOfTeamLogo.Length];
			team2Logo.gameObject.transform.localScale = new Vector3(0,0,0);
			iTween.ScaleTo(team2Logo.gameObject, iTween.Hash("x",1, "y",1, "z",1, "Time",0.05f,"EaseType","easeOutBounce"));
		}
	}


	public string[] getArrayOfTeams()
	{
		return arrayOfTeamLogo;
	}

	private void configurrUIForTournament()
	{
		if(ControllerScript.isTorunament){
			// Status 2 is the semifinal and depthOfTournament the final. In both, team 1's arrows
			// are removed, so only the opponent can be changed.
			if(TorunametManagerScript.instance.tournamentProgressStatus==2 ||
			   TorunametManagerScript.instance.tournamentProgressStatus==TorunametManagerScript.depthOfTournament)
			{
				Destroy(arrowUp1.gameObject);
				Destroy(arrowDown1.gameObject);
			}


			// Needs a scene object tagged MatchCaption that carries a UISprite. The caption
			// changes only for these two rounds.
			UISprite tournamentCaption = GameObject.FindGameObjectWithTag("MatchCaption").GetComponent<UISprite>();

			if(TorunametManagerScript.instance.tournamentProgressStatus==2)
			{
				tournamentCaption.spriteName = "tournament_semiFinal";
				GoogleAnalytics.instance.LogScreen("START_SEMIFINAL_TOURNAMENT");

			}else if(TorunametManagerScript.instance.tournamentProgressStatus==TorunametManagerScript.depthOfTournament)
			{
				tournamentCaption.spriteName = "tournament_Final";
				GoogleAnalytics.instance.LogScreen("START_FINAL_TOURNAMENT");
			}
		}
	}


}
