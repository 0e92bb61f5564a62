/*
 * Repeats the rating marker and score submission of ControllerScript, and adds Android-only
 * helpers that search the installed packages to decide how to open a Facebook page. The rating
 * methods use the same "isRatesUS" key, so a mark set through either class is seen by both.
 */
using UnityEngine;

public class GoogleDataSave : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static	void	userHasRatedApp()
	{
		PlayerPrefs.SetInt("isRatesUS", 1);
		PlayerPrefs.Save ();
	} 
	
	public static bool    hasUserRatedApp()
	{
		return PlayerPrefs.GetInt("isRatesUS", 0)  == 1;
	}
	 
	
	public static void submitScoreToLeaderBoard(int score ,string leaderboard_key)
	{
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
		{
			Singletone<GooglePlayManager>.instance.submitScore(leaderboard_key,score); 
		}
	}
	
	public static void displayLeaderBoard(string leaderboard_key)
	{
	}
	
	//======================================================================
	
	
	private static bool checkPackageAppIsPresent( string package )
	{
		// Reaches the Android package manager through JNI from the current Unity activity, asks
		// for the installed packages with flags 0, and scans them in order, returning true on the
		// first matching packageName and false for no match or an empty list.
		AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");
		
		AndroidJavaObject appList = packageManager.Call<AndroidJavaObject>("getInstalledPackages",0);
		
		// this will list all installed packages
		int size= appList.Call<int>("size");
		for(int i=0;i<size;i++)
		{
			AndroidJavaObject appPackage = appList.Call<AndroidJavaObject>("get",i);
			string packageNew=appPackage.Get<string>("packageName");
			if( packageNew.CompareTo(package) == 0 )
				return true;	
		}
		return false;
	}
	
	public	static void OpenFacebookPage()
	{
		// Uses the Facebook app's own link scheme when its package is installed, otherwise a web
		// page.
		if(checkPackageAppIsPresent("com.facebook.katana") == true)
		{
			Application.OpenURL("fb://profile/000000000000000");
		}
		else
		{
			Application.OpenURL("http://facebook.com/myfinz");
		}
	}
}
