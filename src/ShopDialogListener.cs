/*
 * Purchase dialog body. It freezes time 0.6 s after it appears. On confirm it subscribes to
 * GameBillingManager's success event and starts the purchase whose key matches the parent dialog's
 * clone name. The success handler unlocks the items for the returned key and destroys the dialog
 * root, and OnDestroy restores time and removes the handler from both billing events.
 */
using UnityEngine;

public class ShopDialogListener : MonoBehaviour {
	
	public GameObject	alertBoxBody;

	void Awake() {
		// Time freezes only after 0.6 s, and if the dialog is destroyed first the Invoke never
		// runs.
		Invoke("pauseGame",0.6f);
	}

	// Use this for initialization
	void Start () {
		
	}

	private void pauseGame() {
		Debug.Log("Pause Game");
		Time.timeScale = 0f;
	}

	public void closeDialogButtonClicked() {
		Destroy(gameObject.transform.parent.gameObject);
	}
	
	//yes button clicked on purchase confirm dialog
	public void confirmPurchaseButtonClicked() {


		// These names carry the "(Clone)" suffix Unity adds to instantiated objects, so they match
		// dialogs spawned from prefabs, and any other parent makes confirm do nothing.
		if(gameObject.transform.parent.gameObject.name == "PerfectSnatchDialog(Clone)") {
			
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase(GameConstants.INAPPKEY_PERFECT_SNATCH);
		} else if(gameObject.transform.parent.gameObject.name == "RemoveAdsDialog(Clone)") {
			
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase(GameConstants.INAPPKEY_REMOVEADS);
		} else if(gameObject.transform.parent.gameObject.name == "GoldenShoeDialog(Clone)") {
			
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase(GameConstants.INAPPKEY_GOLDEN_SHOES);
		} else if(gameObject.transform.parent.gameObject.name == "UnlockAllItmesDialog(Clone)") {
			
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase(GameConstants.INAPPKEY_UNLOCK_ALL);
		}
	}

	//INAPP PURCHASE SUCCESSFUL
	public void InappPurchaseSuccessfull(string itemKey) {
	
		Debug.Log("InAppSuccessfull KEY " + itemKey);
		if(itemKey.Equals(GameConstants.INAPPKEY_GOLDEN_SHOES)) {
			StoreItemsManagerScript.unlockGoldenShoe();
		} else if(itemKey.Equals(GameConstants.INAPPKEY_REMOVEADS)) {
			StoreItemsManagerScript.turnOffAds();
		} else if(itemKey.Equals(GameConstants.INAPPKEY_PERFECT_SNATCH)) {
			StoreItemsManagerScript.unlockPerfectSnatch();
		} else if(itemKey.Equals(GameConstants.INAPPKEY_UNLOCK_ALL)) {
			// Unlock-all grants all three individual items.
			StoreItemsManagerScript.unlockPerfectSnatch();
			StoreItemsManagerScript.turnOffAds();
			StoreItemsManagerScript.unlockGoldenShoe();
		}


		// Destroying the root triggers OnDestroy, which unsubscribes this handler and sets time
		// scale back to 1.
		Destroy(gameObject.transform.root.gameObject);
	}


	void OnDestroy() {

		Time.timeScale = 1.0f;
		IOS_StoreKitManagerScript.itemPurchaseSuccessfullEvent -= InappPurchaseSuccessfull;
		GameBillingManager.itemPurchaseSuccessfullEvent -= InappPurchaseSuccessfull;
	}
	
}
