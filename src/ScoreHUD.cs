using UnityEngine;

public class ScoreHUD : MonoBehaviour {

	private InGameState_Script inGame;
	
	// Use this initialization
	void Start () {
		// Looked up once; LateUpdate assumes the scene has an InGameState_Script.
		inGame = FindObjectOfType(typeof (InGameState_Script)) as InGameState_Script;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		gameObject.GetComponent<UILabel>().text = inGame.score_local + " - " + inGame.score_visiting;
	}
}
