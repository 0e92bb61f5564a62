// Stand-in for iTween, the tweening library: the target's scale, position or rotation goes over
// "time" seconds to (To) or from (From) the values given, linearly, then "oncomplete" is sent.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour {
	static List<iTween> tweens = new List<iTween>();

	string type;
	Vector3 from, to;
	float time = 1, elapsed;
	bool isLocal, ignoreTimeScale, loop;
	string onComplete;
	GameObject onCompleteTarget;

	// Keys match whatever their case.
	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void ScaleFrom(GameObject target, Hashtable args) {
		launch(target, args, "scale", true);
	}

	public static void ScaleTo(GameObject target, Hashtable args) {
		launch(target, args, "scale", false);
	}

	public static void MoveFrom(GameObject target, Hashtable args) {
		launch(target, args, "move", true);
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		launch(target, args, "move", false);
	}

	public static void RotateTo(GameObject target, Hashtable args) {
		launch(target, args, "rotate", false);
	}

	static void launch(GameObject target, Hashtable args, string type, bool isFrom) {
		// A new tween of a kind stops the one already running on the target.
		tweens.RemoveAll(t => !t);
		foreach (iTween running in tweens.FindAll(t => t.gameObject == target && t.type == type)) {
			running.enabled = false;
			Destroy(running);
		}
		Hashtable a = Hash();
		foreach (DictionaryEntry entry in args) {
			a[entry.Key] = entry.Value;
		}
		iTween tween = target.AddComponent<iTween>();
		tweens.Add(tween);
		tween.type = type;
		tween.isLocal = true.Equals(a["islocal"]);
		tween.ignoreTimeScale = true.Equals(a["ignoretimescale"]);
		// Only "loop" repeats here. iTween's "pingPong" looptype runs the tween back and forth,
		// but this stub treats it as no loop.
		tween.loop = "loop".Equals(a["looptype"] as string, StringComparison.OrdinalIgnoreCase);
		if (a["time"] != null) {
			tween.time = Convert.ToSingle(a["time"]);
		}
		tween.onComplete = a["oncomplete"] as string;
		tween.onCompleteTarget = a["oncompletetarget"] as GameObject ?? target;
		Vector3 current = tween.value();
		// Only the single x, y and z keys are read. This stub ignores a whole Vector3 given under
		// position, scale or rotation, along with delay and easetype, all of which iTween honours.
		Vector3 given = new Vector3(get(a, "x", current.x), get(a, "y", current.y), get(a, "z", current.z));
		tween.from = isFrom ? given : current;
		tween.to = isFrom ? current : given;
		tween.apply(tween.from);
	}

	static float get(Hashtable a, string key, float current) {
		return a[key] != null ? Convert.ToSingle(a[key]) : current;
	}

	Vector3 value() {
		if (type == "scale") {
			return transform.localScale;
		}
		if (type == "move") {
			return isLocal ? transform.localPosition : transform.position;
		}
		return isLocal ? transform.localEulerAngles : transform.eulerAngles;
	}

	void apply(Vector3 v) {
		if (type == "scale") {
			transform.localScale = v;
		} else if (type == "move" && isLocal) {
			transform.localPosition = v;
		} else if (type == "move") {
			transform.position = v;
		} else if (isLocal) {
			transform.localEulerAngles = v;
		} else {
			transform.eulerAngles = v;
		}
	}

	void Update() {
		elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (elapsed < time) {
			apply(Vector3.Lerp(from, to, elapsed / time));
		} else if (loop) {
			elapsed = 0;
			apply(from);
		} else {
			apply(to);
			Destroy(this);
			enabled = false;
			if (onComplete != null) {
				onCompleteTarget.SendMessage(onComplete);
			}
		}
	}
}
