/*
 * Fills the country buttons for the selected map. Each child under the parent takes the team code
 * at its index as its sprites and object name, and children past the code count are destroyed.
 */
using UnityEngine;

public class CountrySelectionMenuListener : MonoBehaviour {
	public GameObject countryButtonsParent;
	#region MonoBehaviour Methods
	// Use this for initialization
	void Start () {
		// Map numbers outside 0 to 5 yield two empty codes, so the first two buttons get empty
		// names.
		string[] teams = LevelSelectionManager.instance.teamsForContinent(LevelSelectionManager.instance.selectedMapNumber);
		for(int i=0;i<countryButtonsParent.transform.childCount;i++){
			// Example: map 4 gives three codes, so children 0 to 2 are filled and the rest
			// removed. Destroy only takes effect after the frame, so childCount and indexes stay
			// stable during this loop.
			if(i < teams.Length){
				Debug.Log(teams[i]);
				countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UISprite>().spriteName = teams[i];
				countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().normalSprite = teams[i];
				countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().hoverSprite = teams[i];
				countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().pressedSprite = teams[i];
				// The renaming matters: CountrySelectionButtonListener reads this name as the
				// opponent code.
				countryButtonsParent.transform.GetChild(i).gameObject.name = teams[i];
			}else{
				Destroy(countryButtonsParent.transform.GetChild(i).gameObject);
			}
		}
	}
	#endregion
	
	#region UI Methods
	public void backButtonClicked(){
		Instantiate(Resources.Load("Menus/MapSelectionMenu"));
		Destroy(this.transform.root.gameObject);
	}
	#endregion
	
	#region Button Taps
	public void countryFlagButtonClicked(GameObject countryFlag){
			
	}
	#endregion
}
