using UnityEngine;
public class SceneManager : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
		// Only the team selection scene gets a menu; tournament mode loads the tournament prefab
		// instead.
		if(Application.loadedLevelName == "TeamSelectionScene") {

			if(ControllerScript.isTorunament) {

				Object.Instantiate(Resources.Load("Menus/TournamentMenu"));

			} else {

				Object.Instantiate(Resources.Load("Menus/TeamSelectMenu"));
			}
		}
	}
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
