/*
 * Backs the more-games popup. Each link handler logs a named screen to Google Analytics, then
 * opens the matching link from AdConstants or GameConstants. Close destroys the whole popup. At
 * Start the featured-game button's image is chosen from AdConstants.moreGamesFeatureSprite.
 */
using UnityEngine;

public class MoreGamesMenuListener : MonoBehaviour {

	/// <summary>
	/// Featured-game sprite, whose UIButton on the same GameObject has its normalSprite kept in
	/// step so the button's normal state shows the same icon.
	/// </summary>
	public UISprite moreGamesSprite;

	// Use this for initialization
	void Start () {

		MoreGamesFeatureSprite();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Close(){
		// Destroying transform.root removes the entire popup hierarchy, not just this object.
		Destroy(transform.root.gameObject);
	}

	public void FeatureGameClicked(){
		GoogleAnalytics.instance.LogScreen ("MORE_GAMES_FEATURE_LINK");
		Application.OpenURL(AdConstants.moreGamesFeatureLink);
	}

	public void GameLink1Clicked(){
		GoogleAnalytics.instance.LogScreen ("MORE_GAMES_LINK_1");
		Application.OpenURL(AdConstants.moreGamesLink1);
	}

	public void GameLink2Clicked(){
		GoogleAnalytics.instance.LogScreen ("MORE_GAMES_LINK_2");
		Application.OpenURL(AdConstants.moreGamesLink2);
	}

	public void GameLink3Clicked(){
		GoogleAnalytics.instance.LogScreen ("MORE_GAMES_LINK_3");
		Application.OpenURL(AdConstants.moreGamesLink3);
	}

	public void GameLink4Clicked(){
		GoogleAnalytics.instance.LogScreen ("MORE_GAMES_LINK_4");
		Application.OpenURL(AdConstants.moreGamesLink4);
	}
	
	public void GameLink5Clicked(){
		GoogleAnalytics.instance.LogScreen ("MORE_GAMES_LINK_5");
		Application.OpenURL(AdConstants.moreGamesLink5);
	}

	public void ShareFacebook(){
		GoogleAnalytics.instance.LogScreen ("MORE_GAMES_FACEBOOK");
		Application.OpenURL(GameConstants.shareFacebook);
	}
	
	public void ShareTwitter(){
		GoogleAnalytics.instance.LogScreen ("MORE_GAMES_TWTIITER");
		Application.OpenURL(GameConstants.shareTwitter);
	}
	
	public void ShareGooglePlus(){
		GoogleAnalytics.instance.LogScreen ("MORE_GAMES_GOOGLEPLUS");
		Application.OpenURL(GameConstants.shareGooglePlus);
	}

	public void ShareWebsite(){
		GoogleAnalytics.instance.LogScreen ("MORE_GAMES_WEBSITE");
		Application.OpenURL(GameConstants.shareWebsite);
	}

	private void MoreGamesFeatureSprite(){
		// The setting is a numeric string, and int.Parse throws on anything else, which ends Start
		// early. Values 0 and 6 blank the sprite name, 1 to 5 pick an icon, and any other number
		// leaves the sprite as authored.
		switch (int.Parse(AdConstants.moreGamesFeatureSprite)) {
		case 0:
			moreGamesSprite.spriteName = string.Empty;
			break;
		case 1:
			moreGamesSprite.spriteName = "boat144";
			// Setting normalSprite as well means the button shows this icon again when it returns
			// to its normal state.
			moreGamesSprite.GetComponent<UIButton>().normalSprite = "boat144";
			break;
		case 2:
			moreGamesSprite.spriteName = "cup144";
			moreGamesSprite.GetComponent<UIButton>().normalSprite = "cup144";
			break;
		case 3:
			moreGamesSprite.spriteName = "kicks144";
			moreGamesSprite.GetComponent<UIButton>().normalSprite = "kicks144";
			break;
		case 4:
			moreGamesSprite.spriteName = "kits144";
			moreGamesSprite.GetComponent<UIButton>().normalSprite = "kits144";
			break;
		case 5:
			moreGamesSprite.spriteName = "players144";
			moreGamesSprite.GetComponent<UIButton>().normalSprite = "players144";
			break;
		case 6:
			moreGamesSprite.spriteName = string.Empty;
			break;
		default:
			break;
		}
	}

}
