// Stand-in for the Unity engine's services: time, input, random numbers, the log, the
// application and its scenes, PlayerPrefs, Resources, sound, sprites, cameras and the
// immediate-mode GUI. Nothing is drawn or heard: what would show is printed and kept in Host.shown.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode {
		Escape
	}

	public enum TouchPhase {
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static bool GetKey(string name) {
			return Host.keys.Contains(name);
		}

		public static bool GetKeyDown(KeyCode key) {
			return Host.keysDown.Contains(key.ToString().ToLower());
		}

		public static Touch[] touches {
			get { return Host.touches; }
		}

		public static int touchCount {
			get { return Host.touches.Length; }
		}
	}

	public static class Random {
		internal static System.Random generator = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max) {
			return max <= min ? min : generator.Next(min, max);
		}

		// Both bounds can come out.
		public static float Range(float min, float max) {
			return min + (max - min) * (generator.Next(16777217) / 16777216f);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		public static void OpenURL(string url) {
			Host.Show("OpenURL " + url);
		}

		public static void Quit() {
			Host.Show("Quit");
		}

		// The scene changes at the end of the frame.
		public static void LoadLevel(string name) {
			Host.levelToLoad = name;
		}

		public static void LoadLevelAsync(string name) {
			Host.levelToLoad = name;
		}
	}

	// Kept in memory; Save writes them to a file that the next start reads back.
	public static class PlayerPrefs {
		internal static Dictionary<string, string> values = new Dictionary<string, string>();
		internal static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static PlayerPrefs() {
			if (File.Exists(file)) {
				foreach (string line in File.ReadAllLines(file)) {
					string[] pair = line.Split('\t');
					values[pair[0]] = pair[1];
				}
			}
		}

		public static int GetInt(string key, int defaultValue = 0) {
			int value;
			return values.ContainsKey(key) && int.TryParse(values[key], out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value.ToString();
		}

		public static string GetString(string key, string defaultValue = "") {
			return values.ContainsKey(key) ? values[key] : defaultValue;
		}

		public static void SetString(string key, string value) {
			values[key] = value;
		}

		public static void DeleteKey(string key) {
			values.Remove(key);
		}

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values) {
				lines.Add(pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines(file, lines);
		}
	}

	// What the host registered under a path; none, null.
	public static class Resources {
		public static Object Load(string path) {
			Object asset;
			return Host.assets.TryGetValue(path, out asset) ? asset : null;
		}

		public static T Load<T>(string path) where T : Object {
			return Load(path) as T;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip) {
			Host.Show("Sound " + (clip ? clip.name : "none"));
		}
	}

	public class Animation : Behaviour {
		public void Play(string animation) {
			Host.Show("Animation " + animation + " on " + name);
		}
	}

	public class Sprite : Object {
	}

	public class Renderer : Component {
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Camera : Behaviour {
		// The camera tagged MainCamera.
		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go ? go.GetComponent<Camera>() : null;
			}
		}
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition) {
			return pixelInset.Contains(new Vector2(screenPosition.x, screenPosition.y));
		}
	}

	public static class GUI {
		public static Matrix4x4 matrix;
	}

	public static class GUILayout {
		// True for the button the player taps in this frame (Host.guiTap).
		public static bool Button(string text) {
			return text == Host.guiTap;
		}
	}

	public class HideInInspector : Attribute {
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
