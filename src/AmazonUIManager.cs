/*
 * Forwards banner and interstitial requests to the AmazonAds.current instance on behalf of
 * AdManager. An interstitial is shown only when one is already loaded, and a new one is requested
 * after every show call.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;

public class AmazonUIManager : MonoBehaviour {
		
	#region Data members_advery

	#endregion

	#region UI Methods_advery



	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	#endregion
	#region implementation_advery
	
	
	public void showAmazonBanner ()
	{

        // Creates a banner on every call and clears no AdConstants flag.
        AmazonAds.current.CreateBanner();
	}

    public void hideAmazonBanner()
    {
        AmazonAds.current.HideBanner(true);
    }

	public void ShowAmazonInterstital ()
	{
        if (AmazonAds.current.InterstitialLoaded)
        {
            AmazonAds.current.ShowInterstitials();
            Debug.Log("///////////////// ad    1 ");
        }
        RequestAmazonInterstital();
        Debug.Log("///////////////// ad    2 ");
	}

    public void RequestAmazonInterstital()
    {
        AmazonAds.current.RequestInterstitials();
        Debug.Log("///////////////// ad    3 ");
    }

	#endregion
}
