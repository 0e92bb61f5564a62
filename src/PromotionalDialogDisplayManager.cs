/*
 * On start, spawns the unlock-all-items dialog only when the static type is UNLOCK_ALL_ITEMS; NONE
 * does nothing.
 */
using UnityEngine;

public class PromotionalDialogDisplayManager : MonoBehaviour {
	public enum DisplayDialogType{
		NONE,
		UNLOCK_ALL_ITEMS
	}
	
	public static DisplayDialogType type;
	// Use this for initialization
	void Start () {
		if(type == DisplayDialogType.UNLOCK_ALL_ITEMS){
			Instantiate(Resources.Load("SubMenus/UnlockAllItmesDialog"));
		}else{
			
		}
	}
}
