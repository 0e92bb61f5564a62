using UnityEngine;

public class Shoot_Script : MonoBehaviour {
   
	public GameObject sphere;

	void Update () {
		
		
		// Each touch overwrites both flags, so the last touch in the list decides them. With no
		// touches they keep their previous values.
		for(var i = 0; i < Input.touchCount; i++) {
			
			Touch t = Input.touches[i];


			if(t.phase == TouchPhase.Stationary && guiTexture.HitTest(t.position)) {

				sphere.GetComponent<Sphere>().pressiPhoneShootButton = true;
				
			} else {
				
				sphere.GetComponent<Sphere>().pressiPhoneShootButton = false;
			}



			if(t.phase == TouchPhase.Ended && guiTexture.HitTest(t.position)) {
				
				sphere.GetComponent<Sphere>().pressiPhoneShootButtonEnded = true;
				
			} else {
				
				sphere.GetComponent<Sphere>().pressiPhoneShootButtonEnded = false;
			}

			
		}
	}
}
