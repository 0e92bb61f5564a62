/*
 * Keeps one tournament object alive across scene loads, and only while
 * ControllerScript.isTorunament is set. It tracks round progress and the opponents already drawn,
 * and on creation it draws the first opponent.
 */
using UnityEngine;
using System.Linq;
using System.Collections;
public class TorunametManagerScript : MonoBehaviour {




	/* Singleton Object */
	private static TorunametManagerScript mInstance;
	private ArrayList arrayOfTeams;
	/// <summary>
	/// Starts at 1. TeamSelectionManager treats 2 as the semifinal and depthOfTournament as the
	/// final.
	/// </summary>
	public int tournamentProgressStatus=1;
	public static int depthOfTournament=3;
	
	public static TorunametManagerScript instance{
		get{
			if(mInstance ==null){
				Debug.Log("Instance is null");
			}
			return mInstance;
		}
	}

	public void Awake(){
		if(!ControllerScript.isTorunament)
		{
			Destroy(this.gameObject);
		}
		else{
			if(mInstance==null)
			{
				mInstance = this;
				arrayOfTeams = new ArrayList();
				Debug.Log("DontDestroyOnLoad");
				
				DontDestroyOnLoad(this.gameObject);
				selectRandomTeamsForTournament();
			}else{
				Debug.Log("DESTROY");
				Destroy (this.gameObject);
			}
		}
	}

	void Start () {
	
	}
	
	void Update () {
	
	}


	
	public void selectRandomTeamsForTournament()
	{
		string[] arrayOfTeamLogo;

		arrayOfTeamLogo = ControllerScript.getArrayOfTeams();
		// Range's int upper bound is exclusive, so only the first four teams can be drawn. A draw
		// that was already used or equals team 1 is retried by recursion.
		int indexOfTeam2 = Random.Range(0, 4);
		string team2 = arrayOfTeamLogo[indexOfTeam2];
		
		if(!arrayOfTeams.Contains(team2) && !team2.Equals(ControllerScript.team1))
		{
			arrayOfTeams.Add(team2);
			ControllerScript.team2 =  team2;
			Debug.Log(ControllerScript.team1+" VS "+ControllerScript.team2);
		}else
		{
			selectRandomTeamsForTournament();
		}
	}


	

}
