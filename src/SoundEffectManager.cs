/*
 * Singleton that plays sound effects only while sound is on: a random goal clip together with the
 * crowd source tagged Crowd, or the whistle.
 */
using UnityEngine;

public class SoundEffectManager : MonoBehaviour {

	private static SoundEffectManager mInstance = null;
	
	public AudioClip[] goalSoundClip;
	
	public AudioClip whistleSoundClip;
	
	public static SoundEffectManager instance {
		get {
			return mInstance;
		}
	}

	public void Awake() {
		
		if(mInstance == null){
			
			mInstance = this;
		} else {

			Debug.Log("DESTROY");
			Destroy(gameObject);
		}
	}


	// Use this for initialization
	void Start () {
		
	}
	
	public void playGoalSound() {
		
		if(ControllerScript.isSoundOn()) {
			
			// Integer Random.Range excludes its maximum, so with 3 clips the index is 0, 1 or 2.
			int index = Random.Range(0,goalSoundClip.Length);
			
			audio.PlayOneShot(goalSoundClip[index]);
			
			GameObject.FindGameObjectWithTag("Crowd").GetComponent<AudioSource>().Play();
			
		}
		
	}
	
	public void playWhistleSound() {
		
		if(ControllerScript.isSoundOn()) {
			
			audio.PlayOneShot(whistleSoundClip);
			
		}
		
	}
	
}
