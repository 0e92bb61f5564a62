/*
 * Resumes a match from the half-time menu by restoring normal time, setting up the game after half
 * time and destroying the menu.
 */
using UnityEngine;

public class HalfTimeMenuListener : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void startMatchButtonClicked() {

		Time.timeScale = 1;

		Camera.main.GetComponent<InGameState_Script>().setupGameAfterHalfTime();
		
		Destroy(gameObject.transform.root.gameObject);

		Camera.main.GetComponent<InGameState_Script>().setupGameAfterHalfTime();
	}

}
