// Stand-in for EZ Replay Manager, outside code that cannot be had: a small working replay that
// records the scene's transforms each frame while recording and plays them back, frame by frame.
using System.Collections.Generic;
using UnityEngine;

public enum ActionMode {
	STOPPED,
	RECORDING,
	PLAYING
}

public class EZReplayManager : MonoBehaviour {
	struct Pose {
		public Vector3 position, scale;
		public Quaternion rotation;
	}

	static EZReplayManager mInstance;

	ActionMode action = ActionMode.STOPPED;
	List<Dictionary<Transform, Pose>> frames = new List<Dictionary<Transform, Pose>>();
	Dictionary<Transform, Pose> live;
	int playingFrame;

	public static EZReplayManager get {
		get {
			if (!mInstance) {
				mInstance = new GameObject("EZReplayManager").AddComponent<EZReplayManager>();
			}
			return mInstance;
		}
	}

	public ActionMode getCurrentAction() {
		return action;
	}

	public void record() {
		frames.Clear();
		action = ActionMode.RECORDING;
	}

	// Stopping a replay puts the live state back.
	public void stop() {
		if (action == ActionMode.PLAYING) {
			restore(live);
			action = ActionMode.STOPPED;
			broadcast("__EZR_live_ready");
		}
		action = ActionMode.STOPPED;
	}

	/// <summary>
	/// This stub ignores playImmediately, backwards and exitOnFinished. It always plays forward
	/// from frame, one recorded frame per LateUpdate, and returns to live when the frames run out,
	/// whereas EZ Replay Manager honours those flags.
	/// </summary>
	public void play(int frame, bool playImmediately, bool backwards, bool exitOnFinished) {
		live = snapshot();
		broadcast("__EZR_replay_prepare");
		playingFrame = frame;
		action = ActionMode.PLAYING;
		broadcast("__EZR_play");
	}

	void LateUpdate() {
		if (action == ActionMode.RECORDING) {
			frames.Add(snapshot());
		} else if (action == ActionMode.PLAYING) {
			if (playingFrame < frames.Count) {
				restore(frames[playingFrame++]);
			} else {
				stop();
			}
		}
	}

	Dictionary<Transform, Pose> snapshot() {
		Dictionary<Transform, Pose> poses = new Dictionary<Transform, Pose>();
		foreach (Transform t in FindObjectsOfType(typeof(Transform))) {
			poses[t] = new Pose { position = t.localPosition, rotation = t.localRotation, scale = t.localScale };
		}
		return poses;
	}

	void restore(Dictionary<Transform, Pose> poses) {
		foreach (KeyValuePair<Transform, Pose> pose in poses) {
			if (pose.Key) {
				pose.Key.localPosition = pose.Value.position;
				pose.Key.localRotation = pose.Value.rotation;
				pose.Key.localScale = pose.Value.scale;
			}
		}
	}

	void broadcast(string message) {
		foreach (Transform t in FindObjectsOfType(typeof(Transform))) {
			t.gameObject.SendMessage(message);
		}
	}
}
