/*
 * Runs a sliding side panel toggled by the knob arrow. Opening it pauses the game through
 * Time.timeScale, and every tween passes ignoretimescale so it still plays while paused. The
 * Facebook and rate buttons appear only once the slide-in finishes, through the tween's oncomplete
 * callback. In the Football_Match scene the mobile joystick is hidden while the panel is open and
 * shown again on close and on destroy.
 */
using UnityEngine;

public class MoreGamesSlidingMenuManager : MonoBehaviour {


	public UISprite knobArrowSprite;
	public GameObject slidingBackground;
	public GameObject transparentBackgroudImage;

	public GameObject facebookButton;
	public GameObject rateUsButton;


	private bool isMenuOpen = false;
	/// <summary>
	/// Looked up only in Football_Match, and every use is behind the same scene-name check.
	/// </summary>
	private GameObject joystick;

	void Awake()
	{
		Debug.Log("--->>> "+Application.loadedLevelName);
		if(Application.loadedLevelName.Equals("Football_Match"))
		{
			joystick = GameObject.FindGameObjectWithTag("MobileJoystick");
		}

		facebookButton.SetActive(false);
		rateUsButton.SetActive(false);
		// Starts closed. This also sets timeScale to 1 and, in the match scene, enables the
		// joystick.
		closeSlidingMenu(true);
	}
	
	// Use this for initialization
	void Start () {
	}

	public void knobArrowButtonClicked()
	{
		if(isMenuOpen)
		{
				closeSlidingMenu(true);
		}
		else
		{
				openSlidingMenu(true);
		}
	}

	public void facebookButtonClicked()
	{
		Application.OpenURL(GameConstants.FACEBOOK_PAGE_LINK);
	}
	
	public void rateusButtonClicked()
	{
		ControllerScript.userHasRatedApp();
		Application.OpenURL(GameConstants.ratepopubUrl);
			
	}
	private void openSlidingMenu(bool animated)
	{
		// Pauses gameplay while the panel is open; closeSlidingMenu sets it back to 1.
		Time.timeScale = 0;
		isMenuOpen = true;
		transparentBackgroudImage.SetActive(true);
		float timer = .7f;
		if(!animated)
			timer = .0f;


		iTween.RotateTo(knobArrowSprite.gameObject, iTween.Hash("x",0,"y",0,"z",180,"Time",1,"isLocal",true,"ignoretimescale",true));
		// The slide's oncomplete sends displayOtherButtons to this object, so the extra buttons
		// show only after the panel is in place. With animated false the time is 0.
		iTween.MoveTo(slidingBackground,iTween.Hash("x",28.18f,   "y",0,	   "z",0,  "Time",timer,"isLocal",true,"EaseType","easeOutBounce","oncomplete","displayOtherButtons","oncompletetarget",gameObject,"ignoretimescale",true   ));
	
		if(Application.loadedLevelName.Equals("Football_Match"))
		{
			joystick.SetActive(false);
		}
	}

	private void closeSlidingMenu(bool animated)
	{
		Time.timeScale = 1;
		isMenuOpen = false;
		transparentBackgroudImage.SetActive(false);
		
		// Hidden at once on close so they do not ride along with the panel as it slides out.
		facebookButton.SetActive(false);
		rateUsButton.SetActive(false);

		
		float timer = .7f;
		if(!animated)
			timer = .0f;

		
		iTween.RotateTo(knobArrowSprite.gameObject, iTween.Hash("x",0,"y",0,"z",0,"Time",1,"isLocal",true,"ignoretimescale", true));
		iTween.MoveTo(slidingBackground,iTween.Hash("x",-334.9f,   "y",0,	   "z",0,  "Time",timer,"isLocal",true,"EaseType","easeOutBounce","ignoretimescale", true));
		if(Application.loadedLevelName.Equals("Football_Match"))
		{
			joystick.SetActive(true);
		}
	}

	private void displayOtherButtons()
	{
		facebookButton.SetActive(true);
		rateUsButton.SetActive(true);

		// ScaleFrom zero grows each button from nothing up to its set scale.
		iTween.ScaleFrom(facebookButton, iTween.Hash("x",0,"y",0,"z",0,"Time",0.6f,"isLocal",true,"ignoretimescale",true));
		iTween.ScaleFrom(rateUsButton, iTween.Hash("x",0,"y",0,"z",0,"Time",0.6f,"isLocal",true,"ignoretimescale",true));
	}


	/// <summary>
	/// Shows the joystick again in case the panel is destroyed while it is still open.
	/// </summary>
	private void OnDestroy()
	{
		if(Application.loadedLevelName.Equals("Football_Match"))
		{
			joystick.SetActive(true);
		}
	}




}
