// Stand-in for the Unity 4 engine's object model: objects, game objects, components, behaviours and transforms.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// Only a GameObject can be passed; a component fails the cast with InvalidCastException,
		/// unlike Unity, which also copies a component's object and returns the copied component.
		/// </summary>
		public static Object Instantiate (Object original) {
			return Host.Instantiate((GameObject)original, copy => { });
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Host.Instantiate((GameObject)original, copy => {
				copy.transform.position = position;
				copy.transform.rotation = rotation;
			});
		}

		/// <summary>
		/// Takes only a GameObject, unlike Unity, where Destroy can also remove a single component;
		/// here a component fails the cast.
		/// </summary>
		public static void Destroy (Object obj) {
			Host.Destroy(new List<Transform>(((GameObject)obj).transform.Subtree()).ConvertAll(t => t.gameObject));
		}

		public static void DontDestroyOnLoad (Object target) {
			Host.kept.Add(target is Component ? ((Component)target).gameObject : (GameObject)target);
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal Func<GameObject> prefab;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name) : this(name, null) {
		}

		internal GameObject (string name, Func<GameObject> prefab) {
			this.name = name;
			this.prefab = prefab;
			transform = AddComponent<Transform>();
			if (prefab == null) {
				Host.objects.Add(this);
			}
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find (string name) {
			return Host.objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		public void SetActive (bool value) {
			Host.Switch(this, () => active = value);
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find(c => c is T);
		}

		public T AddComponent<T> () where T : Component {
			T component = (T)Activator.CreateInstance(typeof(T));
			component.gameObject = this;
			components.Add(component);
			Host.Added(component);
			return component;
		}

		public void SendMessage (string methodName) {
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour) {
					Host.Call((MonoBehaviour)c, methodName);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T> () where T : Component {
			List<T> found = new List<T>();
			foreach (Transform t in transform.Subtree()) {
				if (t.gameObject.activeInHierarchy) {
					found.AddRange(t.gameObject.components.FindAll(c => c is T).ConvertAll(c => (T)c));
				}
			}
			return found.ToArray();
		}
	}

	public class Behaviour : Component {
		bool on = true;

		public bool enabled {
			get { return on; }
			set { Host.Switch(gameObject, () => on = value); }
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke (string methodName, float time) {
			Host.timers.Add(new Host.Timer { owner = this, method = methodName, due = Time.time + time, repeat = -1 });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Host.timers.Add(new Host.Timer { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke (string methodName) {
			Host.timers.RemoveAll(t => t.owner == this && t.routine == null && t.method == methodName);
		}

		public void StartCoroutine (string methodName) {
			Host.Timer t = new Host.Timer { owner = this, method = methodName, routine = (System.Collections.IEnumerator)Host.Call(this, methodName) };
			if (t.routine != null) {
				Host.Step(t);
			}
		}

		public void StopAllCoroutines () {
			Host.timers.RemoveAll(t => t.owner == this && t.routine != null);
		}

		public static void print (object message) {
			Debug.Log(message);
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			// Only the links change and localPosition is kept, so the world position moves with
			// the new parent, unlike Unity, where setting parent keeps the world position.
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
			}
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>
		/// Scale is ignored here, unlike Unity, whose TransformPoint also applies this transform's
		/// and its parents' scale.
		/// </summary>
		public Vector3 TransformPoint (Vector3 point) {
			return position + rotation * point;
		}

		public void Rotate (Vector3 eulerAngles) {
			localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		public void Translate (float x, float y, float z) {
			position = position + rotation * new Vector3(x, y, z);
		}

		internal IEnumerable<Transform> Subtree () {
			yield return this;
			foreach (Transform child in children.ToArray()) {
				foreach (Transform t in child.Subtree()) {
					yield return t;
				}
			}
		}
	}
}
