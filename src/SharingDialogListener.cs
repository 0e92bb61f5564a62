using UnityEngine;

/// <summary>
/// Button handlers for the share dialog. Only Twitter sharing does anything.
/// </summary>
public class SharingDialogListener : MonoBehaviour {

	int 		score = 0;
	
	// Use this for initialization
	void Awake () {
	
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void Close()
	{
		// Destroys the whole dialog object, not just this component.
		Destroy(this.gameObject);
	}
	
	
	public void ShareOnTwitter()
	{
		// Needs an object tagged "UI" carrying a TwitterSharing component.
		GameObject.FindGameObjectWithTag("UI").GetComponent<TwitterSharing>().ShareStatus();
	}
	
	public void ShareOnGooglePlus()
	{
	}
	
	public void ShareOnFacebook()
	{		
	}
}
