/*
 * Singleton that switches the HUD and replay cameras as the replay system calls its __EZR_ hooks.
 * Preparing a replay resets team positions, and playback hides the joystick and score. Returning
 * to live shows the HUD again, disables both team cameras and stops their tracking. hideHUD and
 * showHUD swap the HUD with the skip button.
 */
using UnityEngine;

public class ReplayCameraManagerScript : MonoBehaviour {

	private static ReplayCameraManagerScript mInstance = null;

	public GameObject cameraTeam1,cameraTeam2;

	public GameObject scoreHUD, joyStick, btnSkip;

	// Use this for initialization
	void Start () {
		cameraTeam1.SetActive(false);
	}

	public static ReplayCameraManagerScript instance {
		get {
			return mInstance;
		}
	}

	public void Awake() {

		// A second instance destroys its own GameObject, so instance keeps pointing at the first.
		if(mInstance == null){

			mInstance = this;
		} else {

			Destroy(gameObject);
		}
	}


	public void __EZR_live_ready () {

		Invoke("disableReplayCameras",0);
	
	}
	
	public void __EZR_replay_prepare () {
		
		Camera.main.GetComponent<InGameState_Script>().setTeamsInitialPosition(true);
	}

	public void __EZR_play () {

		joyStick.SetActive(false);
		scoreHUD.SetActive(false);
	}
	


	void disableReplayCameras() {

		joyStick.SetActive(true);
		scoreHUD.SetActive(true);

		cameraTeam1.SetActive(false);
		cameraTeam2.SetActive(false);
		
		cameraTeam1.GetComponent<SmoothFollow>().shouldTrack = false;
		cameraTeam2.GetComponent<SmoothFollow>().shouldTrack = false;
	}

	public void hideHUD() {

		scoreHUD.SetActive(false);
		joyStick.SetActive(false);
		btnSkip.SetActive(true);
	}
	
	public void showHUD() {
		
		scoreHUD.SetActive(true);
		joyStick.SetActive(true);
		btnSkip.SetActive(false);
	}

}
