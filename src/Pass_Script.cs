using UnityEngine;

public class Pass_Script : MonoBehaviour {
	
	public GameObject sphere;
	
	 void Update()  
     {
         // Each touch overwrites the flag, so with several touches the last one in the list
         // decides it.
         for(int i = 0; i < Input.touchCount; i++) 
         {
             Touch touch = Input.touches[i];
             // True only on the frame a touch ends inside the button.
             if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				sphere.GetComponent<Sphere>().pressiPhonePassButton = true;
			 else
				sphere.GetComponent<Sphere>().pressiPhonePassButton = false;
        }
     }
	
}
