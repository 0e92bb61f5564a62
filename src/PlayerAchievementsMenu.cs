/*
 * Shows the player's totals, then animates a progress slider up to the win rate. Start works out
 * the percentage once. Update then raises the slider by 0.005 each frame, refreshing both percent
 * labels and playing a tick sound, until the slider reaches the rate. For example, 3 wins in 4
 * matches is 75%, target 0.75, about 150 frames. After that the AudioSource is destroyed.
 */
using UnityEngine;

public class PlayerAchievementsMenu : MonoBehaviour {

	public UILabel totalMatchesWonLabel;
	public UILabel totalMatchesPlayedLabel;
	public UILabel winRateLabel;
	public UILabel percentageSliderLabel;
	public UISlider progressSlider;

	public AudioClip progressIncreaseSound;
	
	private float winPercentage;



	private bool isSoundEnabled;

	void Start()
	{
		
		isSoundEnabled = ControllerScript.isSoundOn();
		progressSlider.value = 0;
		
		float numberOfMatchwon = ControllerScript.totalNumberOfMatchesWon();
		float totalNumberOfMatched = ControllerScript.totalNumberOfMatchesPlayed();


		// With no matches played there is no division; every figure stays at 0.
		if(totalNumberOfMatched <= 0)
		{
			winPercentage = 0;
			totalMatchesWonLabel.text = "0";
			totalMatchesPlayedLabel.text ="0";
			winRateLabel.text =winPercentage+"%";
		}
		else
		{
		 winPercentage = (numberOfMatchwon/totalNumberOfMatched) * 100;
			
			
			totalMatchesWonLabel.text = ""+numberOfMatchwon;
			totalMatchesPlayedLabel.text =""+totalNumberOfMatched;
		}
		
		
	}


	void Update()
	{	
		// The slider runs from 0 to 1, so the percentage is scaled down before comparing.
		if(progressSlider.value < winPercentage/100)
		{

			if(isSoundEnabled)
			{
				audio.PlayOneShot(progressIncreaseSound);
			}
			progressSlider.value += 0.005f;
			
			// The int cast truncates, e.g. 0.745 shows as "74%".
			percentageSliderLabel.text = ""+(int)(progressSlider.value * 100)+"%";
			winRateLabel.text = ""+(int)(progressSlider.value * 100)+"%";
		}
		else
		{
			// Once the component is destroyed, audio reads as null, so this runs once.
			if(audio != null)
			{
				Debug.Log("23232");
				Destroy(gameObject.audio);
			}
		}
	}
	
	
	public void backButtonClicked()
	{	
		
		Instantiate(Resources.Load("Menus/MainMenu"));
	
		Destroy(transform.root.gameObject);
		
	}

	public void progressBarHelpButton()
	{
		AlertDialogManager.descriptionText = "Progress tracker lets you find out your over all progress. * 1 Star rewarded when your win percentage is 30%. ** 2 Stars are rewarded for 50%.  *** 3 Stars for 100%";
		AlertDialogManager.enableCloseButton = false;
		Instantiate(Resources.Load("SubMenus/AlertDialog"));
		
	}
	
}
