/*
 * Drives the pause menu. Start freezes time and hides the object tagged MobileJoystick, and each
 * way out restores time and the joystick before leaving. Ending a match that is not a quick match
 * goes through a confirmation dialog. Its confirm event, subscribed here and removed in OnDestroy,
 * resets tournament state and loads the main menu.
 */
using UnityEngine;

public class PauseMenuListener : MonoBehaviour {

	/// <summary>
	/// Cached in Start because the joystick is then deactivated, and FindGameObjectWithTag does not
	/// find inactive objects.
	/// </summary>
	private GameObject mobileJoystick;

	// Use this for initialization
	void Start () {
		mobileJoystick = GameObject.FindGameObjectWithTag("MobileJoystick");
		mobileJoystick.SetActive(false);
		Time.timeScale = 0f;
	}
	
	public void ResumeButtonClicked() {
		
		Time.timeScale = 1f;
		// Destroy takes effect at the end of the frame, so reactivating the joystick after it
		// still runs.
		Destroy(transform.root.gameObject);
		mobileJoystick.SetActive(true);
		
	}
	
	public void EndMatchButtonClicked() {
		
		// Quick matches quit at once, while other modes ask for confirmation through the alert
		// dialog.
		if(GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH) {
			Time.timeScale = 1f;
			mobileJoystick.SetActive(true);
			Application.LoadLevel("MainMenuScene");
		} else {
			AlertDialogManager.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
			AlertDialogManager.descriptionText = "Are you sure you want to quit Tournament?";
			AlertDialogManager.enableCloseButton = true;
			Instantiate(Resources.Load("SubMenus/AlertDialog"));
		}
		
	}
	
	public void RestartButtonClicked() {
		
		Time.timeScale = 1f;
		mobileJoystick.SetActive(true);
		ControllerScript.LoadGamePlayScene();
		
	}
	
	void QuitTournament() {
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		
		GameModeManager.tournamentQuitAndResetStaticVariables();
		Application.LoadLevel("MainMenuScene");
	}
	
	void AlertDialogConfirmButtonClicked() {
		Debug.Log("onclick Event recieved in button listener");

		QuitTournament();

	}
	
	void OnDestroy() {
		Debug.Log("Removed From Listener");
		AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
	}
	
}
