/*
 * Restores iOS purchases. The click subscribes to the store's restore event and starts the
 * restore. Each success callback matches the returned id string against the known product keys and
 * unlocks the matching items. OnDestroy unsubscribes, so the static event keeps no reference to a
 * destroyed object.
 */
using UnityEngine;

public class RestorePurchaseManager : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	public void RestorePurchaseButtonClicked(){
		IOS_StoreKitManagerScript.itemRestoreSuccessfullEvent += restoreSuccessfull;
		IOS_StoreKitManagerScript.RestoreProducts();
	}
	private void restoreSuccessfull(string itemsID){
		Debug.Log("restoreSuccessfull -> " + itemsID);
		// The checks use Contains, so one string listing several ids unlocks each of them; the
		// unlock-all key grants all three items.
		if(itemsID.Contains(GameConstants.INAPPKEY_GOLDEN_SHOES)){
			StoreItemsManagerScript.unlockGoldenShoe();
		}
		if(itemsID.Contains(GameConstants.INAPPKEY_PERFECT_SNATCH)){
			StoreItemsManagerScript.unlockPerfectSnatch();
		}
		if(itemsID.Contains(GameConstants.INAPPKEY_REMOVEADS)){
			StoreItemsManagerScript.turnOffAds();
		}
		if(itemsID.Contains(GameConstants.INAPPKEY_UNLOCK_ALL)){
			StoreItemsManagerScript.turnOffAds();
			StoreItemsManagerScript.unlockPerfectSnatch();	
			StoreItemsManagerScript.unlockGoldenShoe();
		}
	}
	
	private void OnDestroy(){
		IOS_StoreKitManagerScript.itemRestoreSuccessfullEvent -= restoreSuccessfull;
	}
}
