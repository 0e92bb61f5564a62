// Stand-in for the Unity engine (UnityEngine.dll): objects, game objects and components, as the
// game's scripts use them. Host.cs does what Unity itself does around them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;
		string mName;

		public virtual string name {
			get { return mName; }
			set { mName = value; }
		}

		// A destroyed object equals null and is false in an if, as in Unity.
		static bool alive(Object o) {
			return (object)o != null && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b) {
			return alive(a) ? (object)a == (object)b : !alive(b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static implicit operator bool(Object o) {
			return alive(o);
		}

		public override bool Equals(object o) {
			return this == o as Object;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		// Only prefabs are instantiated: the copy is built anew and named "<name>(Clone)".
		public static Object Instantiate(Object original) {
			GameObject prefab = original as GameObject;
			if (!prefab || prefab.build == null) {
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject copy = null;
			Host.Build(() => {
				copy = prefab.build();
				copy.name = prefab.name + "(Clone)";
			});
			return copy;
		}

		// The object goes at the end of the frame.
		public static void Destroy(Object obj) {
			Host.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type) {
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject go in Host.objects.ToArray()) {
				if (go.activeInHierarchy) {
					// Only components are gathered, so typeof(GameObject) gives an empty array in
					// this stub, whereas Unity returns the active game objects.
					found.AddRange(go.components.FindAll(c => type.IsInstanceOfType(c)));
				}
			}
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal Func<GameObject> build;
		internal bool keepOnLoad;
		bool mActive = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") {
		}

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		// A prefab that Resources.Load hands out: not in the scene, built again at each Instantiate.
		internal GameObject(string name, Func<GameObject> build) {
			this.name = name;
			this.build = build;
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return mActive; }
		}

		public bool activeInHierarchy {
			get { return mActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Deactivating calls no OnDisable in this stub, unlike Unity.
		/// </summary>
		public void SetActive(bool value) {
			mActive = value;
			if (value) {
				Host.Wake(this);
			}
		}

		public T GetComponent<T>() {
			foreach (Component c in components) {
				if (c is T) {
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			Host.Added(c);
			return c;
		}

		// Reaches private methods too, as NGUI's OnClick and iTween's oncomplete rely on.
		public void SendMessage(string methodName, object value = null) {
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour) {
					Host.Call(c, methodName, value);
				}
			}
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>
		/// A tag that no object carries gives an empty array here; Unity throws for a tag that is
		/// not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Host.objects.FindAll(go => go.activeInHierarchy && go.tag == tag).ToArray();
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public Animation animation {
			get { return GetComponent<Animation>(); }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public GUITexture guiTexture {
			get { return GetComponent<GUITexture>(); }
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public AudioSource audio {
			get { return gameObject.audio; }
		}

		public Renderer renderer {
			get { return gameObject.renderer; }
		}

		public GUITexture guiTexture {
			get { return gameObject.guiTexture; }
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// A plain field in this stub, so switching it calls no OnEnable or OnDisable, unlike
		/// Unity's enabled property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		// Runs on scaled time: with Time.timeScale 0 it waits.
		public void Invoke(string methodName, float time) {
			Host.invokes.Add(new Host.Timer { target = this, method = methodName, due = Time.time + time });
		}

		public void StartCoroutine(string methodName) {
			StartCoroutine((IEnumerator)Host.Call(this, methodName, null));
		}

		public void StartCoroutine(IEnumerator routine) {
			Host.Timer timer = new Host.Timer { target = this, routine = routine };
			Host.invokes.Add(timer);
			Host.step(timer);
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	public class Transform : Component {
		Transform mParent;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position {
			// The parent's scale is left out here, unlike Unity, where a scaled parent also scales
			// localPosition.
			get { return mParent == null ? localPosition : mParent.position + mParent.rotation * localPosition; }
			set { localPosition = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * (value - mParent.position); }
		}

		public Quaternion rotation {
			get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
			set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		// Keeps the world position and rotation, as setting parent does in Unity.
		public Transform parent {
			get { return mParent; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (mParent != null) {
					mParent.children.Remove(this);
				}
				mParent = value;
				if (value != null) {
					value.children.Add(this);
				}
				position = p;
				rotation = r;
			}
		}

		public Transform root {
			get { return mParent == null ? this : mParent.root; }
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		/// <summary>
		/// worldUp is ignored and the roll is always zero, unlike Unity, which turns the up axis
		/// toward worldUp.
		/// </summary>
		public void LookAt(Transform target, Vector3 worldUp) {
			Vector3 d = target.position - position;
			float yaw = (float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg;
			float pitch = -(float)Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
			rotation = Quaternion.Euler(pitch, yaw, 0);
		}
	}
}
