using UnityEngine;

public class DancingGirlsManager : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		startDancing();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void startDancing(){
		// Integer Range excludes its upper bound, so dance_1 to dance_3; every child plays the
		// same clip.
		int animationNum = Random.Range(1,4);
		for(int i=0;i<this.transform.childCount;i++){
			GameObject girl = this.transform.GetChild(i).gameObject;
			girl.animation.Play("dance_"+animationNum);
		}
	}
}
