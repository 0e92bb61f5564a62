using UnityEngine;

public class Shoot_Script : MonoBehaviour {
   
	public GameObject sphere;

	void Update () {
		
		
		// The first touch sets or clears both flags and a later one can only set them, so a touch
		// on the button counts whatever the other fingers do. With no touches they keep their
		// previous values.
		for(var i = 0; i < Input.touchCount; i++) {
			
			Touch t = Input.touches[i];


			if(t.phase == TouchPhase.Stationary && guiTexture.HitTest(t.position)) {

				sphere.GetComponent<Sphere>().pressiPhoneShootButton = true;
				
			} else if(i == 0) {
				
				sphere.GetComponent<Sphere>().pressiPhoneShootButton = false;
			}



			if(t.phase == TouchPhase.Ended && guiTexture.HitTest(t.position)) {
				
				sphere.GetComponent<Sphere>().pressiPhoneShootButtonEnded = true;
				
			} else if(i == 0) {
				
				sphere.GetComponent<Sphere>().pressiPhoneShootButtonEnded = false;
			}

			
		}
	}
}
