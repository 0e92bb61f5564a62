using UnityEngine;

public class UpSightUIManger : MonoBehaviour {

	private const string interstitialPlacement = "interstitial";
	private const string onBecomeActivePlacement = "on_become_active";
	private const string moreGamesPlacement = "more_games";

	// Use this for initialization
	void Start () {
		Upsight.init(AdConstants.playhavenAppID, AdConstants.playhavenAppSecret);
		Upsight.preloadContentRequest(interstitialPlacement);
		Upsight.preloadContentRequest(onBecomeActivePlacement);
		Upsight.preloadContentRequest(moreGamesPlacement);
	}

	public void ShowPlayhavenInterstital ()
	{
		showContent(interstitialPlacement);
	}

	public void ShowPlayhavenOnBecomeActive ()
	{
		// The setting is text, so only "true" turns this placement on.
		if (AdConstants.ShowPlayhavenOnBecomeActive == "true") {
			showContent(onBecomeActivePlacement);
		}
	}

	public void ShowPlayhavenMoreGames ()
	{
		showContent(moreGamesPlacement);
	}

	// Shows what is already loaded, then always asks for the next one.
	private void showContent (string placement)
	{
		if (Upsight.isContentReady(placement)) {
			Upsight.sendContentRequest(placement);
			AdConstants.shouldAdDisplay = false;
		}
		Upsight.preloadContentRequest(placement);
	}
}
