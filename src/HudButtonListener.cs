/*
 * Turns HUD button presses into gameplay by setting static flags on ControllerScript, and runs a
 * sprint meter. Update charges the meter while a sprint runs, ends the sprint when it is full,
 * drains it afterwards and mirrors it on the slider. The golden shoe toggle swaps button sprites
 * and makes sprint follow the button directly. Snatch uses are spent from
 * StoreItemsManagerScript's count unless the snatch is unlocked.
 */
using UnityEngine;

public class HudButtonListener : MonoBehaviour {

	public Sphere sphere;

	public UILabel perfectSnatchCounterLabel;

	public UISlider sprintSlider;

	public UISprite sprintButton;

	public UISprite goldenShoeButton;

	/// <summary>
	/// Sprint meter: 0 means ready and sprintDuration means spent. It fills at 60 units per second
	/// while sprinting and drains at 20 per second otherwise.
	/// </summary>
	private float sprintCounter = 0;

	private bool isSprintButtonPressed = false;

	/// <summary>
	/// With 100, a sprint lasts about 100/60 ≈ 1.7 s, and the meter then needs 100/20 = 5 s to
	/// empty.
	/// </summary>
	public float sprintDuration = 100;

	// Use this for initialization
	void Start () {
		if (perfectSnatchCounterLabel) {
			perfectSnatchCounterLabel.text = "" + StoreItemsManagerScript.perfectSnatchAvailableCount;
		}

		// When the snatch is unlocked, uses are not counted, so the counter label is removed.
		if (StoreItemsManagerScript.isPerfectSnatchUnlocked () && perfectSnatchCounterLabel != null) {
			Destroy (perfectSnatchCounterLabel.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (sprintCounter <= sprintDuration && isSprintButtonPressed == true) {
			sprintCounter += 60*Time.deltaTime;
			ControllerScript.sprintEnabled = true;
		}
		
		// A full meter ends the sprint even if the button is still held, and the drain below
		// starts in the same frame.
		if (sprintCounter >= sprintDuration) {
			isSprintButtonPressed = false;
		} 

		if (sprintCounter > 0 && isSprintButtonPressed == false) {
			sprintCounter -= 20*Time.deltaTime;
			ControllerScript.sprintEnabled = false;
		}
		
		// The slider is full when the meter is empty: a counter of 25 out of 100 shows 0.75.
		sprintSlider.value = 1 - sprintCounter/ sprintDuration;

		// GetKey is true on every frame the key is held, so the kick flag is set repeatedly.
		if (Input.GetKey("a")) {
			kickButtonPressed();
		}

		
	}
	
	public void pauseButtonClicked() {
		if (Time.timeScale > 0.0f) {
			Instantiate(Resources.Load("SubMenus/PauseMenu"));
			GameObject ui = GameObject.FindGameObjectWithTag("UI");
			if(ui != null) { 
				AdConstants.currentState = AdConstants.States.OnPause; 
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			} 
		}
	}

	public void passButtonPressed() {
		ControllerScript.playerPassEnabled = true;
	}

	public void passButtonReleased() {
	}

	public void kickButtonPressed() {
		Debug.Log("----->>>   kickButtonPressed");
		ControllerScript.playerKickEnabled = true;
	}

	public void kickButtonReleased() {
		Debug.Log("----->>>   kickButtonReleased");
	}

	/// <summary>
	/// With the golden shoe on, the meter is skipped. Otherwise a sprint can start only after the
	/// meter has drained to 0.
	/// </summary>
	public void sprintButtonPressed() {
		if (ControllerScript.playerGoldenShoeEnabled) {
			ControllerScript.sprintEnabled = true;
		} else if (sprintCounter <= 0) {
			isSprintButtonPressed = true; 
		}
	}

	public void sprintButtonReleased() {
		if (ControllerScript.playerGoldenShoeEnabled) {
			ControllerScript.sprintEnabled = false;
		} else {
			isSprintButtonPressed = false;
		}
	}

	public void goldenShoeButtonPressed() {
		// The sprite name holds the toggle state. "goldenShoeNormal" means off, so a press turns
		// it on, or opens the purchase dialog if it is locked. Any other name turns it off.
		if (goldenShoeButton.spriteName == "goldenShoeNormal") {
			if (StoreItemsManagerScript.isGoldenShoeUnlocked ()) {
				goldenShoeButton.spriteName = "goldenShoePressed";
				goldenShoeButton.gameObject.GetComponent<UIButton>().normalSprite = "goldenShoePressed";
				goldenShoeButton.gameObject.GetComponent<UIButton>().pressedSprite = "goldenShoePressed";

				sprintButton.spriteName = "goldenButton";
				sprintButton.gameObject.GetComponent<UIButton>().normalSprite = "goldenButton";
				sprintButton.gameObject.GetComponent<UIButton>().pressedSprite = "goldenButton";
				ControllerScript.playerGoldenShoeEnabled = true;
			} else {
				Instantiate(Resources.Load("SubMenus/GoldenShoeDialog"));
			}
		} else {
			goldenShoeButton.spriteName = "goldenShoeNormal";
			goldenShoeButton.gameObject.GetComponent<UIButton>().normalSprite = "goldenShoeNormal";
			goldenShoeButton.gameObject.GetComponent<UIButton>().pressedSprite = "goldenShoeNormal";
			
			sprintButton.spriteName = "normalButton";
			sprintButton.gameObject.GetComponent<UIButton>().normalSprite = "normalButton";
			sprintButton.gameObject.GetComponent<UIButton>().pressedSprite = "normalButton";
			ControllerScript.playerGoldenShoeEnabled = false;
		}
	}
	
	public void snatchButtonClicked() {
		// Snatching does nothing while the ball's owner is tagged PlayerTeam1.
		if (sphere.owner && sphere.owner.gameObject.tag == "PlayerTeam1") {
			return;
		}

		// An unlocked snatch is free. Otherwise each use spends one charge, and with no charges
		// left the purchase dialog opens instead.
		if (StoreItemsManagerScript.isPerfectSnatchUnlocked ()) {
			ControllerScript.playerForceSnatchEnabled = true;
		} else if (StoreItemsManagerScript.perfectSnatchAvailableCount > 0) {
			StoreItemsManagerScript.perfectSnatchAvailableCount--;
			if (perfectSnatchCounterLabel) {
				perfectSnatchCounterLabel.text = ""+StoreItemsManagerScript.perfectSnatchAvailableCount;
			}
			ControllerScript.playerForceSnatchEnabled = true;
		} else {
			Instantiate(Resources.Load("SubMenus/PerfectSnatchDialog"));
		}

		Debug.Log("Enable Snatch");
	}
}
