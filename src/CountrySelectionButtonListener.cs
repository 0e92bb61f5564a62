/*
 * On tap, this button's own object name becomes the opponent in both managers, then the gameplay
 * scene loads; the menu listener sets that name to a team code.
 */
using UnityEngine;

public class CountrySelectionButtonListener : MonoBehaviour {
	#region MonoBehaviour Methods
	// Use this for initialization
	void Start () {
		
	}
	#endregion
	
	#region OnClick
	void OnClick(){
		LevelSelectionManager.instance.selectedOponentCountry = this.gameObject.name;
		ControllerScript.team2 = this.gameObject.name;
		Debug.Log("--->>>> " + LevelSelectionManager.instance.selectedOponentCountry);	
		ControllerScript.LoadGamePlayScene();
	}
	#endregion
}
