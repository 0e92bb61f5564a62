using UnityEngine;

public class Sprint_Script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// As with shooting, a later touch can only set the flag. Sprint is on only while a touch
		// is stationary on this button.
		for(var i = 0; i < Input.touchCount; i++) {
			
			Touch t = Input.touches[i];
			
			
			if(t.phase == TouchPhase.Stationary && guiTexture.HitTest(t.position)) {
				
				ControllerScript.sprintEnabled = true;
				
				Debug.Log("Sprint Pressed");
				
			} else if(i == 0) {
				
				ControllerScript.sprintEnabled = false;
				
				Debug.Log("Sprint Released");
			}
			
		}
	}
}
