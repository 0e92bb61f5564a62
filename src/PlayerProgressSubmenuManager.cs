/*
 * Awake turns the win ratio into a label and a star sprite. The bands are below 30 for no star,
 * below 50 for one star, below 90 for two stars, and up to 100 for three. No matches played shows
 * 0% with no star.
 */
using UnityEngine;

public class PlayerProgressSubmenuManager : MonoBehaviour {

	public UILabel winPercentageLabel;
	public UISprite starsSprite;

	// Use this for initialization
	void Awake () {

		float numberOfMatchwon = 0;
		numberOfMatchwon = ControllerScript.totalNumberOfMatchesWon();
		float totalNumberOfMatched = ControllerScript.totalNumberOfMatchesPlayed();
		float winPercentage = 0;
		
		if(totalNumberOfMatched > 0)
		{
			 winPercentage = (numberOfMatchwon/totalNumberOfMatched) * 100;
			// Truncated for display, e.g. 2 of 3 wins is 66.67, which shows "66%" and selects
			// "2_star".
			winPercentageLabel.text = ""+(int)winPercentage+"%";
			
			
			if(winPercentage < 30)
			{
				starsSprite.spriteName = "0_star";
			}
			else if(winPercentage < 50)
			{
				starsSprite.spriteName = "1_star";
			}
			else if(winPercentage < 90)
			{
				starsSprite.spriteName = "2_star";
			}
			else if(winPercentage <= 100)
			{
				starsSprite.spriteName = "3_star";
			}
			
		}
		else
		{
			winPercentageLabel.text = "0%";
			starsSprite.spriteName = "0_star";

		}


		
	}

	public void PlayerchievementsButtonClicked()
	{
		
	}
}
