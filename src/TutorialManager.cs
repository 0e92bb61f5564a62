/*
 * Steps through tutorial pages one at a time. Awake hides every page except the first and loops
 * the next button's motion. Each click shows the next page and hides the previous one. After the
 * last page, a click records the tutorial as viewed and hides the whole root.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour {
	private int indexOfTutorialItem;
	public GameObject[] arrayOfTutorialItems;
	public GameObject nextButton;
	// Use this for initialization
	void Awake () {
		//nextButton animations
		iTween.MoveFrom(nextButton,iTween.Hash("x",30,"Time",1f,"LoopType","Loop","islocal",true));
		
		//Hiding all tutorial items except first one
		for(int i=1;i<arrayOfTutorialItems.Length;i++){
			arrayOfTutorialItems[i].gameObject.SetActive(false);	
		}
	}
	
	public void nextButtonClicked(){
		// Example: with three pages, clicks move from page 0 to 1 and from 1 to 2, and the third
		// click finishes the tutorial.
		if(indexOfTutorialItem < arrayOfTutorialItems.Length - 1){
			indexOfTutorialItem = indexOfTutorialItem + 1;
			arrayOfTutorialItems[indexOfTutorialItem].gameObject.SetActive(true);
			arrayOfTutorialItems[indexOfTutorialItem-1].gameObject.SetActive(false);
		}else{
			ControllerScript.userHasViewedTutorial();
			this.transform.root.gameObject.SetActive(false);
		}
	}
}
