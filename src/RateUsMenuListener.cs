/*
 * Handles the rate-us popup: rating opens the rating link and records that the user rated before
 * closing, while later just closes it.
 */
using UnityEngine;

public class RateUsMenuListener : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void RateNowButtonClicked() {
		
		Application.OpenURL(GameConstants.ratepopubUrl);
		ControllerScript.userHasRatedApp();
		Destroy(transform.root.gameObject);
	}
	
	public void LaterButtonClicked() {
		Destroy(transform.root.gameObject);
	}
	
}
