/*
 * Persistent singleton for level selection: the first instance survives scene loads, and later
 * copies destroy themselves. It maps map numbers to team codes and keeps progress in PlayerPrefs:
 * own team, highest unlocked map, highest unlocked country per map, and stars per team. Reset and
 * unlock-all walk maps 0 to 5 to reach every team key.
 */
using UnityEngine;

public class LevelSelectionManager : MonoBehaviour {
	
	private static LevelSelectionManager mInstance = null;
	
	[HideInInspector]
	public int selectedMapNumber;
	[HideInInspector]
	public int selectedCountryNumber;
	[HideInInspector]
	public string selectedOponentCountry = string.Empty;
	[HideInInspector]
	public string selectedOwnCountry = string.Empty;
	[HideInInspector]
	public int totalNumberOfMaps = 5;
	
	/// <summary>
	/// Null until the first Awake runs, so reads made before that get null.
	/// </summary>
	public static LevelSelectionManager instance {
		get{
			return mInstance;	
		}
	}
	
	public void Awake()		
    {       
        if( mInstance == null )        
		{                   
           mInstance = this;           
		   DontDestroyOnLoad( gameObject );        
		}       
		else        
		{            
			Destroy(gameObject);    
		}   
	}
	
	// Use this for initialization
	void Start () {
		// Loads the saved own team; this is an empty string when none was saved.
		selectedOwnCountry = this.selectedOwnTeam();
	}
	
	/// <summary>
	/// Returns a fresh array on each call; unknown indexes return two empty codes rather than null.
	/// </summary>
	public string[] teamsForContinent(int continent){
		switch(continent){
		case 0:
			return new string[]{"USA","MEX"}; 
			
		case 1:
			return new string[]{"HON","CRC","COL","ECU","BRA","CHI","URU","ARG"}; 
			
		case 2:
			return new string[]{"ALG","GHA","NGA","CIV","CMR"}; 
			
		case 3:
			return new string[]{"AUS"}; 
			
		case 4:
			return new string[]{"IRN","JPN","KOR"}; 
			
		case 5:
			return new string[]{"RUS","ENG","NED","GER","BEL","FRA","SUI","CRO","BIH","ESP","POR","ITA","GRE"};
			
		default:
			return new string[]{string.Empty,string.Empty}; 
		}
	}
	
	public string selectedOwnTeam(){
		return PlayerPrefs.GetString("SELECTED_OWN_TEAM",string.Empty);
	}
	
	public void setSelectedOwnTeam(string teamName){
		PlayerPrefs.SetString("SELECTED_OWN_TEAM",teamName);
		PlayerPrefs.Save();
	}
	
	
	public int highestUnlockedMap(){
		return PlayerPrefs.GetInt("HIGHEST_UNLOCKED_MAP",0);
	}
	
	public void setHighestUnlockedMap(int mapNumber){
		PlayerPrefs.SetInt("HIGHEST_UNLOCKED_MAP",mapNumber);
		PlayerPrefs.Save();
	}
	
	public int highestUnlockedCountryForMap(int mapNumber){
		return PlayerPrefs.GetInt("HIGHEST_UNLOCKED_COUNTRY_FOR_MAP_"+mapNumber,0);
	}
	
	public void setHighestUnlockedCountryForMap(int mapNumber,int countryNumber){
		PlayerPrefs.SetInt("HIGHEST_UNLOCKED_COUNTRY_FOR_MAP_"+mapNumber,countryNumber);
		PlayerPrefs.Save();
	}
	
	public int getStarsForCountry(string countryName){
		return PlayerPrefs.GetInt("STARS_"+countryName,0);
	}
	
	/// <summary>
	/// Stars only ever rise: a lower or equal value is ignored. Unlike the other setters, this one
	/// does not call Save.
	/// </summary>
	public void setStarsForCountry(string countryName,int stars){
		if(stars > getStarsForCountry(countryName)){
			PlayerPrefs.SetInt("STARS_"+countryName,stars);
		}
	}
	
	/// <summary>
	/// Clears the singleton's in-memory selections and deletes every progress key for maps 0 to 5,
	/// including each team's stars.
	/// </summary>
	public void resetLevelData(){
		LevelSelectionManager.instance.selectedOwnCountry = string.Empty;
		LevelSelectionManager.instance.selectedOponentCountry = string.Empty;
		PlayerPrefs.DeleteKey("HIGHEST_UNLOCKED_MAP");
		PlayerPrefs.DeleteKey("SELECTED_OWN_TEAM");
		for (int mapNumber=0; mapNumber < 6; mapNumber++){
			PlayerPrefs.DeleteKey("HIGHEST_UNLOCKED_COUNTRY_FOR_MAP_" + mapNumber);
			string[] teams = this.teamsForContinent(mapNumber);
			for(int i=0;i<teams.Length;i++){
				PlayerPrefs.DeleteKey("STARS_"+teams[i]);
			}
		}
	}
	
	/// <summary>
	/// Unlocks map 5 and, on each map, the last country index; for example, map 0 with two teams
	/// stores 1. Every team is given three stars.
	/// </summary>
	public void unlockAllItems(){
		setHighestUnlockedMap(5);
		for (int mapNumber=0; mapNumber < 6; mapNumber++){
			string[] teams = this.teamsForContinent(mapNumber);
			setHighestUnlockedCountryForMap(mapNumber,teams.Length-1);
			for(int i=0;i<teams.Length;i++){
				setStarsForCountry(teams[i],3);
			}
		}
	}
}
