/*
 * Wraps the Google Mobile Ads banner and interstitial for AdManager. Both show methods work on
 * demand: a show call with nothing ready starts a load, and a load that finishes between calls
 * lets the next show succeed. A successful show clears the matching AdConstants flag, which ends
 * AdManager's priority pass for that ad kind.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;

public class AdmobUIManager : MonoBehaviour
{
	#region Data members_advery
	
	#endregion
	private BannerView bannerView;
	/// <summary>
	/// Set by the AdLoaded event and cleared after a show or a failed load. showAdmobBanner shows
	/// only while this is true.
	/// </summary>
	private bool isBannerAdReady;
	private AdRequest request;

	private InterstitialAd interstitial;
	private bool IsInterstisialsAdReady;

	#region UI Methods_advery
	
	void Awake ()
	{
		// Keeps this object and its loaded ads across scene changes.
		DontDestroyOnLoad(this);
	}
	// Use this for initialization
	void Start ()
	{
	}
	



	#endregion
	#region implementation_advery
	
	public void showAdmobBanner ()
	{
		if (bannerView != null && isBannerAdReady) {
			bannerView.Show ();
			
			isBannerAdReady = false;
			AdConstants.shouldBannerAdDisplay = false;
            Debug.Log("///////////  ads  game over admob banner ad showed " + AdConstants.admobBannerId);
		} else {
			loadBannerAdmob ();
             Debug.Log("///////////  ads  game over admob banner ad loaded " + AdConstants.admobBannerId);
		}
	}
	
	public void HideAdmobBanner ()
	{
		if (bannerView != null) {
			Debug.Log("///////////  ads  game over admob banner ad hide called "+AdConstants.admobBannerId);
			bannerView.Hide ();
		} else {
			Debug.Log("///////////  ads  game over admob banner ad already hide "+AdConstants.admobBannerId);
		}
	}
	
	public void loadBannerAdmob ()
	{
		
		// Each load creates a fresh top SmartBanner and destroys the one it replaces.
		if (bannerView != null) {
			bannerView.Destroy ();
		}
		bannerView = new BannerView (AdConstants.admobBannerId, AdSize.SmartBanner, AdPosition.Top);
		request = new AdRequest.Builder().Build();
		bannerView.LoadAd (request);
		bannerView.AdLoaded += this.HandleAdLoaded;
		bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
		
	}

	public void HandleAdLoaded (object sender, System.EventArgs args)
	{
		isBannerAdReady = true;
		MonoBehaviour.print ("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad (object sender, System.EventArgs args)
	{
		isBannerAdReady = false;
		MonoBehaviour.print ("HandleAdLoadedFail event received."); 
	}
	
	public void loadInterstitalAdmob ()
	{
		interstitial = new InterstitialAd (AdConstants.admobIntersitialId);
		request = new AdRequest.Builder().Build();
		interstitial.LoadAd (request);
	}

	public void ShowInterstitalAdmob ()
	{
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show ();
			AdConstants.shouldAdDisplay = false;
		}
		// Runs after every call, whether or not an ad was shown, so each call leaves a fresh load
		// for the next one. The first call, with interstitial still null, only loads.
		loadInterstitalAdmob ();
	}


	

	#endregion
}
