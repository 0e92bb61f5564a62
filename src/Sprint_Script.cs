using UnityEngine;

public class Sprint_Script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// As with shooting, the last touch decides. Sprint is on only while that touch is
		// stationary on this button.
		for(var i = 0; i < Input.touchCount; i++) {
			
			Touch t = Input.touches[i];
			
			
			if(t.phase == TouchPhase.Stationary && guiTexture.HitTest(t.position)) {
				
				ControllerScript.sprintEnabled = true;
				
				Debug.Log("Sprint Pressed");
				
			} else {
				
				ControllerScript.sprintEnabled = false;
				
				Debug.Log("Sprint Released");
			}
			
		}
	}
}
