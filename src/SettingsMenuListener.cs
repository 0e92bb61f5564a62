/*
 * One listener serves many settings controls and picks its behaviour from the GameObject's name.
 * Start sets each control's first state: the remove-ads and restore-purchases entries are removed
 * once ads are no longer shown, switches match the stored settings, and the music button fills the
 * time label. OnClick, sent by NGUI, then handles the click for that name. The switches read their
 * own sprite name as the current state, which is why Start must set the sprite first.
 */
using System;
using UnityEngine;

public class SettingsMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// This chain and the switch chain below are independent, but an object's name can match at
		// most one branch.
		if(gameObject.name.Equals("RemoveAds"))
		{
			if(!StoreItemsManagerScript.shouldDisplayAds())
			{
				GoogleAnalytics.instance.LogScreen("SETTINGS_OPENNED_WITH_REMOVED_ADS");
				Destroy(gameObject);
			}
		} 
		else if(gameObject.name.Equals("RestorePurchases"))
		{
			if(!StoreItemsManagerScript.shouldDisplayAds())
			{
				Destroy(gameObject);
			}
		}
	if(gameObject.name.Equals("FacebookShareButton"))
		{
			if(ControllerScript.isFacebookSharingEnabled())
			{
				gameObject.GetComponent<UISprite>().spriteName = "switch_on";
			}
			else
			{
				gameObject.GetComponent<UISprite>().spriteName = "switch_of";
			}
		}
		else if(gameObject.name.Equals("MusicButton"))
		{
			if(ControllerScript.isSoundOn())
			{
				gameObject.GetComponent<UISprite>().spriteName = "switch_on";
			}
			else  
			{
				gameObject.GetComponent<UISprite>().spriteName = "switch_of";
			}
			
			
			// The time label is filled only from the music button's Start; the arrow buttons later
			// parse this text as the current value.
			GameObject.FindGameObjectWithTag("TimeLabel").GetComponent<UILabel>().text = ""+ControllerScript.getGamePlayTimeFactor();
		}

	}

	private void OnClick()
	{
			
			if(gameObject.name.Equals("CloseButton"))
			{
				Debug.Log("Close Dialog");
				Destroy(transform.root.gameObject);
			}
			else if(gameObject.name.Equals("FacebookButton"))
			{
				GoogleAnalytics.instance.LogScreen("FACEBOOK_BUTTON_CLICKED");
				Application.OpenURL(GameConstants.shareFacebook);
			}
			else if(gameObject.name.Equals("RateUsButton"))
			{
				GoogleAnalytics.instance.LogScreen("RATE_US_CLICKED");
				Application.OpenURL(GameConstants.ratepopubUrl);
			}
			else if(gameObject.name.Equals("MusicButton"))
			{
				// The sprite name is the switch state: it is flipped first, then the new value is
				// saved.
				if(gameObject.GetComponent<UISprite>().spriteName == "switch_on")
				{
					gameObject.GetComponent<UISprite>().spriteName = "switch_of";
				 ControllerScript.toggleSoundOnOff(false);
					   
					GoogleAnalytics.instance.LogScreen("MUSIC_OFF");
				}
				else
				{
					gameObject.GetComponent<UISprite>().spriteName = "switch_on";
					ControllerScript.toggleSoundOnOff(true);
					GoogleAnalytics.instance.LogScreen("MUSIC_ON");
				}
			}
			else if(gameObject.name.Equals("FacebookShareButton"))
			{
				if(gameObject.GetComponent<UISprite>().spriteName == "switch_on")
				{
					gameObject.GetComponent<UISprite>().spriteName = "switch_of";
					// Facebook sharing is stored as 0 or 1, while sound takes a bool.
					ControllerScript.toggleFacebookSharingOnOff(0);
					
					GoogleAnalytics.instance.LogScreen("FACEBOOK_SHARING_OFF");
				}
				else
				{
					gameObject.GetComponent<UISprite>().spriteName = "switch_on";
					ControllerScript.toggleFacebookSharingOnOff(1);
					GoogleAnalytics.instance.LogScreen("FACEBOOK_SHARING_ON");
				}
			}
			else if(gameObject.name.Equals("RemoveAds"))
			{
				Instantiate(Resources.Load("SubMenus/RemoveAdsDialog"));
			}
			else if(gameObject.name.Equals("RestorePurchases"))
			{
				GameBillingManager.UpdateStoreData();
			}
		else if(gameObject.name.Equals("LeaderboardButton"))
		{
				Debug.Log(this);

				// When not connected, services are initialised with "leaderboard" as the argument
				// instead of opening the board. The analytics event is logged either way.
				if(GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
				{
					GameObject.FindGameObjectWithTag("GooglePlayServices").GetComponent<GooglePlayServicesManager>().intializeGooglePlayServices("leaderboard");
				}
				else
				{
					Singletone<GooglePlayManager>.instance.showLeaderBoard(GameConstants.leaderBoardKey);
				}

				GoogleAnalytics.instance.LogScreen("LEADERBOARD_CLICKED");
		}
		else if(gameObject.name.Equals("LeftArrow"))
		{
			UILabel timeLabel = GameObject.FindGameObjectWithTag("TimeLabel").GetComponent<UILabel>();
			// The label text is the source of truth, so it must hold a number or int.Parse throws
			// a FormatException. The left arrow stops at 1, e.g. 3 goes to 2, but 1 stays 1.
			int timeNumber = int.Parse(timeLabel.text);
			if(timeNumber > 1)
			{
				timeNumber = timeNumber - 1;
				ControllerScript.setGamePlayTimeFactor(timeNumber);
				timeLabel.text = ""+timeNumber;
			}
			
		}
		else if(gameObject.name.Equals("RightArrow"))
		{
			UILabel timeLabel = GameObject.FindGameObjectWithTag("TimeLabel").GetComponent<UILabel>();
			int timeNumber = int.Parse(timeLabel.text);
			// The right arrow caps the factor at 5, so the two arrows keep it within 1 to 5.
			if(timeNumber < 5)
			{
				timeNumber = timeNumber + 1;
				ControllerScript.setGamePlayTimeFactor(timeNumber);
				timeLabel.text = ""+timeNumber;
			}
		}
		else if(gameObject.name.Equals("ltutorial"))
		{
				Instantiate(Resources.Load("SubMenus/TutorialMenu"));

		}
	}
}
