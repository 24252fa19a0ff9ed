// Stand-in only, not a Unity type: the host's part of the engine loop (scene loads, the frame, messages,
// timers, mouse picks and box contacts), which the console player drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	internal static class Host {
		internal class Timer {
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due, repeat;
			public int frame;
		}

		internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Timer> timers = new List<Timer>();
		internal static HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static List<string> gui = new List<string>();
		internal static List<Exception> errors = new List<Exception>();
		internal static string scene, next;
		internal static float loadedAt;
		static List<MonoBehaviour> building;
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		static GameObject pressedOn;
		static bool released;
		static int frame;
		static double clock;

		// A prefab is a builder: each copy is built anew.
		internal static GameObject Prefab (string name, Func<GameObject> build) {
			return new GameObject(name, build);
		}

		internal static GameObject Instantiate (GameObject original, Action<GameObject> place) {
			GameObject copy = null;
			Build(() => {
				copy = original.prefab();
				copy.name = original.name + "(Clone)";
				place(copy);
			});
			return copy;
		}

		internal static void Load (string name) {
			Destroy(objects.FindAll(g => !kept.Contains(Root(g))));
			scene = name;
			loadedAt = Time.time;
			next = null;
			Console.WriteLine("-- scene " + name);
			Build(scenes[name]);
		}

		// What is destroyed is gone at once; its live behaviours get OnDisable first.
		internal static void Destroy (List<GameObject> gone) {
			foreach (GameObject g in gone) {
				foreach (Component c in g.components) {
					MonoBehaviour m = c as MonoBehaviour;
					if (m != null && m.awoken && Live(m)) {
						Call(m, "OnDisable");
					}
				}
			}
			foreach (GameObject g in gone) {
				objects.Remove(g);
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			behaviours.RemoveAll(m => m.destroyed);
			timers.RemoveAll(t => t.owner.destroyed);
			touching.RemoveWhere(p => p.Item1.destroyed || p.Item2.destroyed);
		}

		// What a builder makes wakes after it, in the order it was made, unless it was deactivated first.
		static void Build (Action build) {
			List<MonoBehaviour> outer = building;
			List<MonoBehaviour> made = building = new List<MonoBehaviour>();
			try {
				build();
			} finally {
				building = outer;
			}
			foreach (MonoBehaviour m in made) {
				if (!m.awoken && Live(m)) {
					Wake(m);
				}
			}
		}

		internal static void Added (Component c) {
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null) {
				return;
			}
			behaviours.Add(m);
			if (building != null) {
				building.Add(m);
			} else if (Live(m)) {
				Wake(m);
			}
		}

		// Runs a change to an object's or a behaviour's active state, then tells each behaviour below it what changed.
		internal static void Switch (GameObject g, Action change) {
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (Transform t in g.transform.Subtree()) {
				all.AddRange(t.gameObject.components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c));
			}
			List<bool> was = all.ConvertAll(m => m.awoken && Live(m));
			change();
			if (building != null) {
				return;
			}
			for (int i = 0; i < all.Count; i++) {
				if (was[i] && !Live(all[i])) {
					Call(all[i], "OnDisable");
				} else if (!was[i] && Live(all[i])) {
					Wake(all[i]);
				}
			}
		}

		static void Wake (MonoBehaviour m) {
			if (!m.awoken) {
				m.awoken = true;
				Call(m, "Awake");
			}
			Call(m, "OnEnable");
		}

		static bool Live (MonoBehaviour m) {
			return m && m.enabled && m.gameObject.activeInHierarchy;
		}

		static GameObject Root (GameObject g) {
			while (g.transform.parent != null) {
				g = g.transform.parent.gameObject;
			}
			return g;
		}

		// Sends a message the way the engine does: by name, to a public or private method; what it throws is logged.
		internal static object Call (MonoBehaviour m, string name, params object[] args) {
			Tuple<Type, string> key = Tuple.Create(m.GetType(), name);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method)) {
				methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			object result = null;
			if (method != null) {
				Run(m, name, () => result = method.Invoke(m, method.GetParameters().Length == 0 ? null : args));
			}
			return result;
		}

		static void Run (MonoBehaviour m, string name, Action act) {
			try {
				act();
			} catch (Exception e) {
				if (e is TargetInvocationException) {
					e = e.InnerException;
				}
				errors.Add(e);
				Console.WriteLine(m.GetType().Name + "." + name + ": " + e.GetType().Name + ": " + e.Message);
			}
		}

		// One step of a coroutine; it goes on after the time it waits for, and never in the same frame.
		internal static void Step (Timer t) {
			Run(t.owner, t.method, () => {
				timers.Remove(t);
				if (t.routine.MoveNext()) {
					WaitForSeconds wait = t.routine.Current as WaitForSeconds;
					t.due = Time.time + (wait == null ? 0 : wait.seconds);
					t.frame = frame;
					timers.Add(t);
				}
			});
		}

		internal static void Press (float x, float y) {
			Input.mousePosition = new Vector3(x, y, 0);
			Input.down = true;
		}

		internal static void Release () {
			released = true;
		}

		internal static void Frame () {
			frame++;
			// Each frame adds a fixed timeScale / 60 seconds, unlike Unity, where deltaTime is the
			// measured length of the last frame. A time scale of 0 stops Time.time.
			Time.deltaTime = Time.timeScale / 60;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			gui.Clear();
			foreach (MonoBehaviour m in behaviours.ToArray()) {
				if (m.awoken && !m.started && Live(m)) {
					m.started = true;
					Call(m, "Start");
				}
			}
			if (Input.down) {
				pressedOn = Pick();
				if (pressedOn) {
					pressedOn.SendMessage("OnMouseDown");
				}
			}
			if (released && pressedOn) {
				pressedOn.SendMessage("OnMouseUp");
			}
			released = false;
			Each("Update");
			// FixedUpdate runs exactly once a frame and after Update, unlike Unity, which runs it
			// on a fixed time step before Update, zero or more times a frame.
			Each("FixedUpdate");
			foreach (Timer t in timers.ToArray()) {
				if (t.owner.destroyed || !timers.Contains(t) || t.frame == frame || Time.time < t.due) {
					continue;
				}
				if (t.routine != null) {
					Step(t);
					continue;
				}
				if (t.repeat < 0) {
					timers.Remove(t);
				} else {
					t.due += t.repeat;
				}
				Call(t.owner, t.method);
			}
			Contacts();
			Each("LateUpdate");
			// OnGUI is called once a frame, unlike Unity, which calls it once for each GUI event,
			// layout and repaint among them.
			Each("OnGUI");
			Input.down = false;
			for (int i = 0; i < Input.touchList.Count; i++) {
				Input.touchList[i] = new Touch { position = Input.touchList[i].position, phase = TouchPhase.Stationary };
			}
			if (next != null) {
				Load(next);
			}
		}

		static void Each (string message) {
			foreach (MonoBehaviour m in behaviours.ToArray()) {
				if (m.started && Live(m)) {
					Call(m, message);
				}
			}
		}

		static GameObject Pick () {
			Camera cam = Camera.main;
			RaycastHit hit;
			return cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null;
		}

		// Boxes that overlap, one of them under a rigid body and not both under the same one, are in contact.
		static void Contacts () {
			List<Collider> boxes = Physics.Boxes();
			List<Rigidbody> bodies = boxes.ConvertAll(c => Body(c.transform));
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					if ((bodies[i] != null || bodies[j] != null) && bodies[i] != bodies[j] && Overlap(boxes[i], boxes[j])) {
						now.Add(Tuple.Create(boxes[i], boxes[j]));
					}
				}
			}
			foreach (Tuple<Collider, Collider> p in now) {
				if (!touching.Contains(p)) {
					Tell(p, "Enter");
				}
			}
			foreach (Tuple<Collider, Collider> p in touching) {
				if (!now.Contains(p) && p.Item1 && p.Item2) {
					Tell(p, "Exit");
				}
			}
			touching = now;
		}

		static Rigidbody Body (Transform t) {
			Rigidbody body = null;
			for (; t != null && body == null; t = t.parent) {
				body = t.GetComponent<Rigidbody>();
			}
			return body;
		}

		static bool Overlap (Collider a, Collider b) {
			Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
			for (int axis = 0; axis < 3; axis++) {
				if (amin[axis] >= bmax[axis] || bmin[axis] >= amax[axis]) {
					return false;
				}
			}
			return true;
		}

		static void Tell (Tuple<Collider, Collider> p, string phase) {
			bool trigger = p.Item1.isTrigger || p.Item2.isTrigger;
			Send(p.Item1, p.Item2, trigger, phase);
			Send(p.Item2, p.Item1, trigger, phase);
		}

		static void Send (Collider self, Collider other, bool trigger, string phase) {
			object about = trigger ? (object)other : new Collision { gameObject = other.gameObject };
			foreach (Component c in self.gameObject.components.ToArray()) {
				if (c is MonoBehaviour) {
					Call((MonoBehaviour)c, (trigger ? "OnTrigger" : "OnCollision") + phase, about);
				}
			}
		}
	}
}
