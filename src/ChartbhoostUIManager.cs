using UnityEngine;

public class ChartbhoostUIManager : MonoBehaviour {

	private const string location = "Default";

	// Use this for initialization
	void Start () {
		Chartboost.Init(AdConstants.chartbhoostAppID, AdConstants.chartbhoostAppSignature);
		Chartboost.CacheInterstitial(location);
		Chartboost.CacheMoreApps(location);
	}

	public void ShowChartBhoostInterstitial ()
	{
		// Shows only what is already cached; otherwise asks for the next one.
		if (Chartboost.HasInterstitial(location)) {
			Chartboost.ShowInterstitial(location);
			AdConstants.shouldAdDisplay = false;
		}
		Chartboost.CacheInterstitial(location);
	}

	public void ShowChartBhoostMoreGames ()
	{
		if (Chartboost.HasMoreApps(location)) {
			Chartboost.ShowMoreApps(location);
			AdConstants.shouldAdDisplay = false;
		}
		Chartboost.CacheMoreApps(location);
	}
}
