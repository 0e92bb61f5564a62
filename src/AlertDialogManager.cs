/*
 * Shows a modal alert whose text and close-button visibility come from static fields that must be
 * set before the prefab is spawned. It bounces in with iTween even while time is paused. OK fires
 * the static confirm event, then destroys the whole dialog root.
 */
using UnityEngine;

public class AlertDialogManager : MonoBehaviour {
	public UILabel descriptionLabel;
	public GameObject closeButton;
	public GameObject alertBoxBody;
	public delegate void OnClickEvent(); 
	public static event OnClickEvent AlertDialogConfirmButtonClicked;
	public static string descriptionText;
	public static bool enableCloseButton;
	// Use this for initialization
	void Awake () {
		if(!enableCloseButton){
			Destroy(closeButton);
		}
		descriptionLabel.text = descriptionText;
		iTween.ScaleFrom(alertBoxBody,iTween.Hash("x",0,"y",0,"z",0,"Time",0.6f,"ignoretimescale",true,"EaseType","easeOutBounce"));
	}
	public void closeButtonClicked(){
		// Clearing the static event here keeps handlers subscribed for this dialog from firing on
		// the OK of a later dialog.
		AlertDialogManager.AlertDialogConfirmButtonClicked = null;
		Destroy(this.transform.root.gameObject);
	}
	public void okButtonClicked(){
		Debug.Log("ok button taped on alertbox");
		if(AlertDialogManager.AlertDialogConfirmButtonClicked != null){
			AlertDialogManager.AlertDialogConfirmButtonClicked();
		}
		Destroy(this.transform.root.gameObject);
	}
}
