using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdUIManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Advertisement.Initialize(AdConstants.unityAdsAppID);
	}

	public void PlayAVideo ()
	{
		// If no video is ready, nothing is shown and shouldAdDisplay keeps its value; Unity Ads
		// loads the next video by itself.
		if (Advertisement.IsReady()) {
			Advertisement.Show();
			AdConstants.shouldAdDisplay = false;
		}
	}
}
