/*
 * Stores purchase flags in PlayerPrefs as 1 or 0. The golden shoe and perfect snatch default to
 * locked, and ads default to shown until turned off; each setter saves immediately.
 */
using UnityEngine;

public class StoreItemsManagerScript : MonoBehaviour {
	#region FinishLineItem
	public static int perfectSnatchAvailableCount = 0;
	#endregion
	// Use this for initialization
	void Start () {
		
	}
	#region GoldenShoe
	public static void unlockGoldenShoe(){
		PlayerPrefs.SetInt("GOLDEN_SHOE_KEY",1);
		PlayerPrefs.Save();
	}
	
	public static bool isGoldenShoeUnlocked(){
		return PlayerPrefs.GetInt("GOLDEN_SHOE_KEY",0) == 1;
	}
	#endregion
	
	#region PerfectSnatch
	public static void unlockPerfectSnatch(){
		PlayerPrefs.SetInt("PERFECT_SNATCH",1);
		PlayerPrefs.Save();
	}
	
	public static bool isPerfectSnatchUnlocked(){
		return PlayerPrefs.GetInt("PERFECT_SNATCH",0) == 1;
	}
	#endregion
	
	//ADS
	public static bool shouldDisplayAds(){
		// The default of 1 means a fresh install shows ads.
		return PlayerPrefs.GetInt("ADS_KEY",1) == 1;	
	}
	
	public static void turnOffAds(){
		PlayerPrefs.SetInt("ADS_KEY",0);
		PlayerPrefs.Save();
	}
}
