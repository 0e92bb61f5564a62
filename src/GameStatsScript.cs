using UnityEngine;

/// <summary>
/// Match statistics shown by the summary menu.
/// </summary>
public class GameStatsScript : MonoBehaviour {

	public static int ownTeamPasses = 0;
	public static int otherTeamPasses = 0;
	public static int ownTeamGoals = 0;
	public static int otherTeamGoals = 0;
	public static int ownTeamAttacks = 0;
	public static int otherTeamAttacks = 0;
}
