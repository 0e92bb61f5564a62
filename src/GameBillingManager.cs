using UnityEngine;

/// <summary>
/// Google Play billing for the store items, the Android twin of IOS_StoreKitManagerScript. A
/// subscriber to itemPurchaseSuccessfullEvent grants what was bought.
/// </summary>
public class GameBillingManager : MonoBehaviour {
	public delegate void SuccessfullPurchaseEvent(string itemKey);
	public static event SuccessfullPurchaseEvent itemPurchaseSuccessfullEvent;

	public static void purchase(string itemKey) {
		connect();
		AndroidInAppPurchaseManager.instance.purchase(itemKey);
	}

	/// <summary>
	/// Grants each item that the billing service says is owned, the way a purchase grants it.
	/// </summary>
	public static void UpdateStoreData() {
		connect();
		string[] itemKeys = {GameConstants.INAPPKEY_GOLDEN_SHOES, GameConstants.INAPPKEY_PERFECT_SNATCH, GameConstants.INAPPKEY_REMOVEADS, GameConstants.INAPPKEY_UNLOCK_ALL};
		foreach(string itemKey in itemKeys) {
			if(AndroidInAppPurchaseManager.instance.IsProductPurchased(itemKey)) {
				grantItem(itemKey);
			}
		}
	}

	private static void connect() {
		if(!AndroidInAppPurchaseManager.instance.IsConnected) {
			// Removed first so the handler is never attached twice.
			AndroidInAppPurchaseManager.ActionProductPurchased -= productPurchased;
			AndroidInAppPurchaseManager.ActionProductPurchased += productPurchased;
			AndroidInAppPurchaseManager.instance.loadStore(GameConstants.base64EncodedPublicKey);
		}
	}

	private static void productPurchased(string itemKey) {
		if(itemPurchaseSuccessfullEvent != null) {
			itemPurchaseSuccessfullEvent(itemKey);
		}
	}

	private static void grantItem(string itemKey) {
		Debug.Log("Restored KEY " + itemKey);
		if(itemKey.Equals(GameConstants.INAPPKEY_GOLDEN_SHOES)) {
			StoreItemsManagerScript.unlockGoldenShoe();
		} else if(itemKey.Equals(GameConstants.INAPPKEY_REMOVEADS)) {
			StoreItemsManagerScript.turnOffAds();
		} else if(itemKey.Equals(GameConstants.INAPPKEY_PERFECT_SNATCH)) {
			StoreItemsManagerScript.unlockPerfectSnatch();
		} else if(itemKey.Equals(GameConstants.INAPPKEY_UNLOCK_ALL)) {
			StoreItemsManagerScript.unlockPerfectSnatch();
			StoreItemsManagerScript.turnOffAds();
			StoreItemsManagerScript.unlockGoldenShoe();
		}
	}
}
