/*
 * Handles a click on the skip button: outside half-time it stops the replay, during half-time it
 * starts the half-time animation, and in both cases it hides the button.
 */
using UnityEngine;

public class SkipMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnClick()
	{
		
		if(this.name.Equals("btnSkip") == true)
		{
			if(GameConstants.isHalfTimeAnimationRunning == false)
			{
				EZReplayManager.get.stop();
				this.gameObject.SetActive(false);
			}
			else
			{
				this.gameObject.SetActive(false);
				GameObject.FindGameObjectWithTag("MainCamera").GetComponent<InGameState_Script>().PlayHalfTimeAnimation();
			}
				
		}
	}
}
