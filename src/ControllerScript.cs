/*
 * Holds match setup and game-wide flags in static fields, and wraps PlayerPrefs for persistent
 * settings, counters and one-time markers. Static fields are shared by every scene but last only
 * while the process runs, while the PlayerPrefs values survive restarts. Settings such as sound,
 * radar and sharing default to on (1) when never stored, while the rated and tutorial markers
 * default to off (0). Every setter calls PlayerPrefs.Save right after writing, so each change is
 * written out at once rather than at shutdown.
 */
using UnityEngine;





public class ControllerScript : MonoBehaviour
{
	public static string 	team1						= string.Empty;
	public static string 	team2						= string.Empty;
	
	public static string	winningTeam;
	public static string    tournamentPlaayingTeam	    = string.Empty;
	
	public static bool		matchDraw					= false;
	public static bool      isTorunament				= false;
	public static int		rateCount					= 1;
	/// <summary>
	/// This static flag is separate from the "isRatesUS" preference read by hasUserRatedApp, and
	/// setting one does not change the other.
	/// </summary>
	public static bool		isRatesUS					= false;
	
	public static bool		isGameEnd					= false;
	
	public static int 		timeFactor 					= 1;
	
	public static bool		sprintEnabled				= false;
	public static bool		playerKickEnabled			= false;
	public static bool		playerPassEnabled			= false;
	public static bool      playerForceSnatchEnabled	= false;
	public static bool      playerGoldenShoeEnabled		= false;
	
	public static void LoadGamePlayScene()
	{
		
		// Show Loading Ui, Start 
		Instantiate(  Resources.Load("SubMenus/LoadingMenu") );
		
		// The loading menu is created first so that it is on screen while the match scene loads in
		// the background.
		Application.LoadLevelAsync("Football_match");
	}
	
	public static string[] getArrayOfTeams()
	{
		return new string[]
		{
			"BEL",
			"BRA",
			"CAN",
			"CHN",
			"COL",
			"ESP",
			"GER",
			"ITA",
			"JPN",
			"TUR",
			"USA"
		};
	}
	
	public	static bool	isFacebookSharingEnabled()
	{
		return PlayerPrefs.GetInt("FacebookSharing", 1) == 1;
	}
	
	/// <summary>
	/// Any int is stored, but isFacebookSharingEnabled treats only 1 as on, so 0, 2 or -1 all read
	/// as off.
	/// </summary>
	public static void toggleFacebookSharingOnOff(int flag)
	{
		PlayerPrefs.SetInt("FacebookSharing", flag);
		PlayerPrefs.Save();
	} 
	
	
	public static bool isRadarOn()
	{
		return (PlayerPrefs.GetInt("radarEnabled", 1) == 1);
	}
	public static void toggleRadarOnOff(bool shouldRadarEnabled)
	{
		if(shouldRadarEnabled == true)
			PlayerPrefs.SetInt("radarEnabled", 1);
		else
			PlayerPrefs.SetInt("radarEnabled", 0);
		
		PlayerPrefs.Save();
	}
	
	public static bool isSoundOn()
	{
		return (PlayerPrefs.GetInt("soundEnabled", 1) == 1);
	}
	public static void toggleSoundOnOff(bool shouldSoundEnabled)
	{
		if(shouldSoundEnabled == true)
		{
			PlayerPrefs.SetInt("soundEnabled", 1);
			// Music starts or stops at once through BackgroundMusicController.instance, while
			// getBGMController instead finds the component on the object tagged "BGMController".
			BackgroundMusicController.instance.play();
		}
		else
		{
			PlayerPrefs.SetInt("soundEnabled", 0);
			BackgroundMusicController.instance.stop();
		}
		PlayerPrefs.Save();
	}
	
	public static BackgroundMusicController getBGMController()
	{
		return GameObject.FindGameObjectWithTag("BGMController").GetComponent<BackgroundMusicController>();
	}
	
	//============================================================================
	
	public	static void userHasRatedApp()
	{
		PlayerPrefs.SetInt("isRatesUS", 1);
		PlayerPrefs.Save ();
	} 
	
	public	static bool hasUserRatedApp()
	{
		return (PlayerPrefs.GetInt("isRatesUS", 0)  == 1);
	}
	
	//===========================================================================
	
	
	public static  void userHasViewedTutorial() {
		PlayerPrefs.SetInt("ViewedTutorial", 1);
		PlayerPrefs.Save ();
	}
	
	public static  bool hasUserViewedTutorial() {
		return (PlayerPrefs.GetInt("ViewedTutorial", 0) == 1);
	}
	
	public static void submitScoreToLeaderBoard(int score ,string leaderboard_key)
	{
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
		{
			// The score is sent only while the connection state is connected; otherwise the call
			// does nothing, with no retry or queue.
			Singletone<GooglePlayManager>.instance.submitScore(leaderboard_key,score); 
		}
	}
	
	public static void displayLeaderBoard(string leaderboard_key)
	{
	}
	
	
	//===========================================================================
	
	public static int totalNumberOfMatchesPlayed()
	{
		return PlayerPrefs.GetInt("MatchedPlayed", 0);
	}
	
	public static void recordAMatchComplete()
	{
		// Reads, increments and writes back: with 4 stored this saves 5, and a fresh install reads
		// the default 0 and saves 1.
		int totalNumberOfMatches = totalNumberOfMatchesPlayed();
		
		totalNumberOfMatches++;
		
		PlayerPrefs.SetInt("MatchedPlayed", totalNumberOfMatches);
		PlayerPrefs.Save();
	}
	
	public static int totalNumberOfMatchesWon()
	{
		return PlayerPrefs.GetInt("MatchedWon", 0);
	}
	
	public static void recordAMatchWon()
	{
		int totalNumberOfMatches = totalNumberOfMatchesWon();
		
		totalNumberOfMatches++;
		
		PlayerPrefs.SetInt("MatchedWon", totalNumberOfMatches);
		PlayerPrefs.Save();
	}
	
	
	public	static	string getSocialSharingMessage() {
		
		return "WOW.. I just beat "+ControllerScript.team2+" in #Footccer Real Football 2014 iPhone 3d Game " + GameConstants.ratepopubUrl;
	}
	
	public	static	void	setGamePlayTimeFactor(int factor)
	{
		PlayerPrefs.SetInt("GamePlayTimeCounter", factor);
		PlayerPrefs.Save();
	}
	
	public	static	int getGamePlayTimeFactor()
	{
		// Returns 3 when never set, and is independent of the static timeFactor field, which
		// starts at 1.
		return PlayerPrefs.GetInt("GamePlayTimeCounter", 3);
	}
}
