/*
 * Connects Unity code to native iOS store functions bound through DllImport("__Internal"). The
 * private handler methods receive an item key and pass it on to subscribers through static events.
 * Failures are only logged.
 */
using UnityEngine;
using System.Runtime.InteropServices;
 

public class IOS_StoreKitManagerScript : MonoBehaviour {
	public delegate void SuccessfullPurchaseEvent(string itemKey);
	/// <summary>
	/// Static, so subscribers can listen without a reference to the component. Each handler
	/// receives the purchased item's key.
	/// </summary>
	public static event SuccessfullPurchaseEvent itemPurchaseSuccessfullEvent;

	public delegate void SuccessfullRestoreEvent(string itemKey);
	public static event SuccessfullRestoreEvent itemRestoreSuccessfullEvent;

	[DllImport ("__Internal")] 
	private static extern void _purchaseItem(string inApp_id);
	[DllImport ("__Internal")] 
	private static extern void _restoreNonConsumableItems();



	void Awake() {
		
	}
	
	
	
	void Start() {
	
	}
	
	
	//Native iOS realisations place holders
	public static void PurchaseItem(string itemID) {
	}

	public static void RestoreProducts() {
		_restoreNonConsumableItems ();
	}


	
	
	
	//Internal Events
	private void InAppSuccessfull(string name){
		// The null check skips raising the event when nothing is subscribed.
		if(itemPurchaseSuccessfullEvent != null) {
			itemPurchaseSuccessfullEvent(name);
		}
	}
	
	private void InAppFailed(string name){
		Debug.Log(name + " InAppFailed KEY " + name);
	}
	
	
	
	/// <summary>
	/// Restored items are reported through their own event, so listeners can tell a restore apart
	/// from a new purchase.
	/// </summary>
	private void RestoreSuccessfull(string name){
		Debug.Log(name + " Restore Success KEY " + name);
		if(itemRestoreSuccessfullEvent != null) {
			itemRestoreSuccessfullEvent(name);
		}
	}
	
	private void RestoreFailed(string name){
		Debug.Log(name + " RestoreFailed");

	}
	
	
}
