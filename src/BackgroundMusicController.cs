using UnityEngine;

/// <summary>
/// The menus' music on the BGMController-tagged object; the first one is kept across scenes.
/// </summary>
public class BackgroundMusicController : MonoBehaviour {

	private static BackgroundMusicController mInstance = null;

	public static BackgroundMusicController instance {
		get {
			return mInstance;
		}
	}

	void Awake() {
		if(mInstance == null){
			mInstance = this;
			DontDestroyOnLoad(gameObject);
		} else {
			Destroy(gameObject);
		}
	}

	// Plays only while the sound setting is on.
	public void play() {
		if(ControllerScript.isSoundOn() && !audio.isPlaying) {
			audio.Play();
		}
	}

	public void stop() {
		audio.Stop();
	}
}
