// Stand-in for what the Unity player itself does around the scripts: the scenes and prefabs
// that a host registers (built by code, as the editor's inspector would have set them), the frame
// loop (Start, Update, due Invokes and coroutines, LateUpdate, OnGUI, then the frame's
// destructions and scene change), keys, touches and GUI taps, and a record of what was shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		internal class Timer {
			public MonoBehaviour target;
			public string method;
			public IEnumerator routine;
			public float due;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<Timer> invokes = new List<Timer>();
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static string levelToLoad;
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		static List<Action> posted = new List<Action>();
		static List<MonoBehaviour> waking = new List<MonoBehaviour>();
		static int building;

		// What the game showed: addresses opened, ads, dialogs, sounds, in order.
		public static List<string> shown = new List<string>();
		// Exceptions that a script threw inside the frame loop; Unity logs them and goes on.
		public static List<Exception> errors = new List<Exception>();
		public static HashSet<string> keys = new HashSet<string>();
		public static HashSet<string> keysDown = new HashSet<string>();
		public static Touch[] touches = new Touch[0];
		public static string guiTap;
		public static List<string> installedPackages = new List<string>();
		// The plug-in stand-ins clear what they hold here.
		public static event Action resetting;

		static Host() {
			Application.loadedLevelName = string.Empty;
		}

		public static void Scene(string name, Action build) {
			scenes[name] = build;
		}

		public static void Prefab(string path, Func<GameObject> build) {
			assets[path] = new GameObject(Path.GetFileName(path), build);
		}

		public static void Asset(string path, Object asset) {
			asset.name = Path.GetFileName(path);
			assets[path] = asset;
		}

		// A clean scene (what was there is destroyed, as at quitting), clean prefs, and the clock at
		// zero.
		public static void Reset() {
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent == null) {
					destroy(go);
				}
			}
			objects.Clear();
			destroyQueue.Clear();
			invokes.Clear();
			posted.Clear();
			waking.Clear();
			shown.Clear();
			errors.Clear();
			keys.Clear();
			keysDown.Clear();
			touches = new Touch[0];
			installedPackages.Clear();
			levelToLoad = null;
			guiTap = null;
			Application.loadedLevelName = string.Empty;
			Time.timeScale = 1;
			Time.time = 0;
			PlayerPrefs.values.Clear();
			File.Delete(PlayerPrefs.file);
			if (resetting != null) {
				resetting();
			}
		}

		public static void Show(string what) {
			Debug.Log(what);
			shown.Add(what);
		}

		// Runs at the start of the next frame, as a plugin's answer comes back.
		public static void Post(Action action) {
			posted.Add(action);
		}

		// Builds objects the way a scene or prefab is loaded: Awake runs once all are made.
		public static void Build(Action build) {
			building++;
			try {
				build();
			} finally {
				building--;
			}
			if (building == 0) {
				List<MonoBehaviour> made = new List<MonoBehaviour>(waking);
				waking.Clear();
				foreach (MonoBehaviour mb in made) {
					if (mb.gameObject.activeInHierarchy) {
						awake(mb);
					}
				}
			}
		}

		public static void LoadLevel(string name) {
			Application.LoadLevel(name);
			Frame();
		}

		internal static void Added(Component c) {
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) {
				return;
			}
			if (building > 0) {
				waking.Add(mb);
			} else if (mb.gameObject.activeInHierarchy) {
				awake(mb);
			}
		}

		internal static void Wake(GameObject go) {
			if (building > 0 || !go.activeInHierarchy) {
				return;
			}
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.awoken && !waking.Contains(mb)) {
					awake(mb);
				}
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				Wake(child.gameObject);
			}
		}

		static void awake(MonoBehaviour mb) {
			mb.awoken = true;
			Call(mb, "Awake", null);
		}

		public static void Frame(float deltaTime = 1 / 30f) {
			Time.unscaledDeltaTime = deltaTime;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;

			List<Action> answers = new List<Action>(posted);
			posted.Clear();
			answers.ForEach(a => a());

			foreach (MonoBehaviour mb in running()) {
				if (!mb.started) {
					mb.started = true;
					Call(mb, "Start", null);
				}
			}
			send("Update");
			foreach (Timer timer in invokes.ToArray()) {
				if (!timer.target) {
					invokes.Remove(timer);
				} else if (timer.due <= Time.time) {
					if (timer.routine == null) {
						invokes.Remove(timer);
						Call(timer.target, timer.method, null);
					} else {
						step(timer);
					}
				}
			}
			send("LateUpdate");
			send("OnGUI");
			guiTap = null;
			keysDown.Clear();

			while (destroyQueue.Count > 0) {
				Object obj = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				destroy(obj);
			}
			if (levelToLoad != null) {
				load();
			}
		}

		public static void Run(float seconds, float deltaTime = 1 / 30f) {
			for (float t = 0; t < seconds; t += deltaTime) {
				Frame(deltaTime);
			}
		}

		internal static void step(Timer timer) {
			if (!timer.target.gameObject.activeInHierarchy || !timer.routine.MoveNext()) {
				invokes.Remove(timer);
				return;
			}
			WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
			timer.due = Time.time + (wait != null ? wait.seconds : 0);
		}

		static List<MonoBehaviour> running() {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components) {
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb != null && mb.enabled && mb.awoken) {
							list.Add(mb);
						}
					}
				}
			}
			return list;
		}

		static void send(string message) {
			foreach (MonoBehaviour mb in running()) {
				if (mb.started && mb && mb.enabled && mb.gameObject.activeInHierarchy) {
					Call(mb, message, null);
				}
			}
		}

		static void destroy(Object obj) {
			if (!obj) {
				return;
			}
			GameObject go = obj as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform.children.ToArray()) {
					destroy(child.gameObject);
				}
				foreach (Component c in go.components.ToArray()) {
					destroy(c);
				}
				go.destroyed = true;
				objects.Remove(go);
				if (go.transform.parent != null) {
					go.transform.parent.children.Remove(go.transform);
				}
			} else if (!(obj is Transform)) {
				Component c = (Component)obj;
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.awoken) {
					Call(mb, "OnDestroy", null);
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		// What DontDestroyOnLoad did not keep goes; the named scene is built from what the host
		// registered.
		static void load() {
			string name = levelToLoad;
			levelToLoad = null;
			foreach (KeyValuePair<string, Action> scene in scenes) {
				if (string.Equals(scene.Key, name, StringComparison.OrdinalIgnoreCase)) {
					foreach (GameObject go in objects.ToArray()) {
						if (go.transform.parent == null && !go.keepOnLoad) {
							destroy(go);
						}
					}
					Application.loadedLevelName = scene.Key;
					Build(scene.Value);
					return;
				}
			}
			throw new InvalidOperationException("Level '" + name + "' couldn't be loaded");
		}

		// Calls a script's method by name, private ones too, as Unity's messages do.
		internal static object Call(object target, string method, object arg) {
			for (Type type = target.GetType(); type != typeof(Behaviour); type = type.BaseType) {
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					int count = m.GetParameters().Length;
					if (m.Name == method && count <= 1) {
						try {
							return m.Invoke(target, count == 0 ? null : new object[] { arg });
						} catch (TargetInvocationException e) {
							Debug.Log(e.InnerException);
							errors.Add(e.InnerException);
							return null;
						}
					}
				}
			}
			return null;
		}
	}
}
