/*
 * Runs on menu scene start. It always spawns the sliding more-games menu, then picks the menu
 * prefab from the static state set before the scene loads. The main, tournament and versus states
 * also set the ad state to main menu when a UI-tagged object exists. The map state falls to the
 * else branch and gets the main menu with no ad update.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {
	public enum MenuState{
		MAIN_MENU,
		MAP_MENU,
		TOURNAMENT_MENU,
		VERSUS_MENU
	}
	
	public static MenuState state;
	// Use this for initialization
	void Start () {
		#region MoreGamesSlidingMenu
		Instantiate(Resources.Load("Menus/MoreGamesSlidingMenu"));
		#endregion
		if(state == MenuState.MAIN_MENU){
			Instantiate(Resources.Load("Menus/MainMenu"));
			GameObject ui = GameObject.FindGameObjectWithTag("UI");
			if(ui != null){
				AdConstants.currentState = AdConstants.States.OnMainMenu;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
		}else if(state == MenuState.TOURNAMENT_MENU){
			Instantiate(Resources.Load("Menus/TorunamentLevelsMenu"));
			GameObject ui = GameObject.FindGameObjectWithTag("UI");
			if(ui != null){
				AdConstants.currentState = AdConstants.States.OnMainMenu;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
		}else if(state == MenuState.VERSUS_MENU){
			// Versus uses the same tournament levels prefab as the tournament state.
			Instantiate(Resources.Load("Menus/TorunamentLevelsMenu"));
			GameObject ui = GameObject.FindGameObjectWithTag("UI");
			if(ui != null){
				AdConstants.currentState = AdConstants.States.OnMainMenu;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
		}else{
			Instantiate(Resources.Load("Menus/MainMenu"));
		}
		
	}
	
	/// <summary>
	/// Spawns the sliding menu only when no object tagged MoreGamesSlidingMenuManager exists,
	/// whereas Start spawns it with no check.
	/// </summary>
	private void instantiateMoreGamesSlidingMenu(){
		if(GameObject.FindGameObjectWithTag("MoreGamesSlidingMenuManager") == null)
    		Instantiate(Resources.Load("Menus/MoreGamesSlidingMenu"));
	}
}
