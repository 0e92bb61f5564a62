using UnityEngine;

public class Pass_Script : MonoBehaviour {
	
	public GameObject sphere;
	
	 void Update()  
     {
         // The first touch sets or clears the flag and a later one can only set it, so a touch
         // on the button counts whatever the other fingers do.
         for(int i = 0; i < Input.touchCount; i++) 
         {
             Touch touch = Input.touches[i];
             // True only on the frame a touch ends inside the button.
             if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				sphere.GetComponent<Sphere>().pressiPhonePassButton = true;
			 else if(i == 0)
				sphere.GetComponent<Sphere>().pressiPhonePassButton = false;
        }
     }
	
}
