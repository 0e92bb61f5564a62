/*
 * Fills a team-name label from ControllerScript when it starts, choosing team 1 or team 2 by the
 * GameObject's name.
 */
using UnityEngine;

public class HudScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (gameObject.name == "Team1Name") {
			gameObject.GetComponent<UILabel> ().text = ControllerScript.team1;
		} else if (gameObject.name == "Team2Name") {
			gameObject.GetComponent<UILabel> ().text = ControllerScript.team2;
		}
	}

	void OnClick() {
		
	}
}
