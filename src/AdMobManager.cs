using UnityEngine;

public class AdMobManager : MonoBehaviour {

    public AdMobManager() {

    }

    private static AdMobManager mInstance = null;

    /// <summary>
    /// Gets the get instance.
    /// </summary>
    /// <value>The get instance.</value>
    public static AdMobManager instance {
        get {
            // Stays null until the first AdMobManager runs Awake.
            return AdMobManager.mInstance;
        }
    }

    // Use this for initialization
    public void Awake () {
        // Runs before the duplicate check, so a copy about to be destroyed is renamed too.
        gameObject.name = "AdMobManager";

        //DontDestroy on load
        if (AdMobManager.mInstance == null) {
            AdMobManager.mInstance = this;
            DontDestroyOnLoad (gameObject);
        }
        else {
            // A later copy, such as one in a reloaded scene, destroys its whole game object so
            // only the first instance survives.
            Destroy (gameObject); //destroy the object if one instance of it is present
        }        
    }

    /**
     * Show the Intestrial Ads in the screen
     */
    public void showIntrestitialAds() {
        Debug.Log ("-------->Show Intrestitial Ads "+AdConstants.admobIntersitialId);
    }

    #region Event called when ads are recieved.

    /// <summary>
    /// Interstitial the did receive ad.
    /// </summary>
    private void interstitialDidReceiveAd() {
        Debug.Log ("Unity admob---> Ads recieved");
    }

    /// <summary>
    /// Dids the fail to receive ad.
    /// </summary>
    private void didFailToReceiveAd() {
        Debug.Log ("Unity Admob---> Failed to load ad");
    }

    /// <summary>
    /// Interstitial the did dismiss screen.
    /// </summary>
    private void interstitialDidDismissScreen() {
        Debug.Log ("Unity admob---> ad did dismiss");
        
    }

    #endregion // Event called when ads are recieved.

}
