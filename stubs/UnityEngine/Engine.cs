// Stand-in for the Unity engine's own loop: the host side that loads objects into the scene,
// runs frames in the engine's order of calls, and quits. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

[assembly: InternalsVisibleTo ("Tests")]

namespace UnityEngine {

	public static class Engine {

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour b, string name, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		static readonly List<(GameObject g, float time)> toDestroy = new List<(GameObject, float)> ();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
		internal static bool unloading;

		/// <summary>
		/// Puts objects made by the host, with their children, into the scene: Awake and OnEnable
		/// run on the active ones, as when a scene loads.
		/// </summary>
		public static void Load (params GameObject[] roots) {
			foreach (GameObject root in roots) {
				foreach (GameObject g in Tree (root)) {
					g.inScene = true;
					objects.Add (g);
				}
				if (root.activeInHierarchy) Activate (root, true);
			}
		}

		/// <summary>
		/// One frame of Time.fixedDeltaTime: Start, FixedUpdate, triggers, Update, invokes, then
		/// the destroys and the level change asked for during the frame.
		/// </summary>
		public static void Frame (int count = 1) {
			for (int n = 0; n < count; n++) {
				Time.frameCount++;
				Input.Step ();
				Pass ("Start");
				Pass ("FixedUpdate");
				Triggers ();
				Pass ("Update");
				foreach (var i in invokes.Where (i => i.time <= Time.time).ToList ()) {
					invokes.Remove (i);
					if (i.b) Send (i.b, i.name);
				}
				foreach (var d in toDestroy.Where (d => d.time <= Time.time).ToList ()) {
					toDestroy.Remove (d);
					Remove (d.g);
				}
				if (unloading) Unload ();
				Input.pressedKey = KeyCode.None;
			}
		}

		// Start goes once to each active component not yet started; the other messages go to the
		// started ones still active.
		static void Pass (string message) {
			foreach (Component c in Live ())
				if (c.gameObject.activeInHierarchy && c.started == (message != "Start")) {
					c.started = true;
					Send (c, message);
				}
		}

		/// <summary>
		/// Quits as the engine does: OnApplicationQuit, then the scene unloads, then PlayerPrefs
		/// is written.
		/// </summary>
		public static void Quit () {
			foreach (Component c in objects.SelectMany (g => g.components).ToList ()) Send (c, "OnApplicationQuit");
			Unload ();
			PlayerPrefs.Save ();
		}

		static void Unload () {
			unloading = false;
			foreach (GameObject g in objects.Where (g => g.transform.parent == null).ToList ()) Remove (g);
			invokes.Clear ();
			toDestroy.Clear ();
		}

		internal static List<Component> Live () => objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components).ToList ();

		static IEnumerable<GameObject> Tree (GameObject g) => new [] { g }.Concat (g.transform.children.ToList ().SelectMany (t => Tree (t.gameObject)));

		internal static void Activate (GameObject g, bool on) {
			foreach (Component c in g.components.ToList ()) Wake (c, on);
			foreach (Transform t in g.transform.children.ToList ())
				if (t.gameObject.activeSelf) Activate (t.gameObject, on);
		}

		internal static void Wake (Component c, bool on) {
			if (!c.awake) {
				if (!on) return;
				c.awake = true;
				Send (c, "Awake");
			}
			Send (c, on ? "OnEnable" : "OnDisable");
		}

		/// <summary>
		/// Calls the component's method of that name, whatever its access, as the engine does.
		/// </summary>
		internal static void Send (Component c, string name, object arg = null) {
			if (!messages.TryGetValue ((c.GetType (), name), out MethodInfo m))
				messages [(c.GetType (), name)] = m = c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke (c, m.GetParameters ().Length == 0 ? null : new [] { arg });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}

		// OnTriggerEnter2D goes to both objects when two active boxes start to overlap.
		static void Triggers () {
			var now = new HashSet<(Collider2D, Collider2D)> ();
			List<Collider2D> cols = Live ().OfType<Collider2D> ().ToList ();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
					if (cols [i].gameObject != cols [j].gameObject && cols [i].Overlaps (cols [j])) {
						now.Add ((cols [i], cols [j]));
						if (touching.Contains ((cols [i], cols [j]))) continue;
						cols [i].SendMessage ("OnTriggerEnter2D", cols [j]);
						cols [j].SendMessage ("OnTriggerEnter2D", cols [i]);
					}
			touching = now;
		}

		internal static GameObject Instantiate (GameObject original, Vector3? position, Quaternion rotation) {
			GameObject copy = Copy (original, null);
			copy.name = original.name + "(Clone)";
			if (position.HasValue) {
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation;
			}
			Load (copy);
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent) {
			GameObject g = new GameObject (original.name) { tag = original.tag, activeSelf = original.activeSelf };
			g.transform.parent = parent;
			g.transform.localPosition = original.transform.localPosition;
			g.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components) {
				Component k = c.Clone ();
				k.gameObject = g;
				k.awake = k.started = false;
				g.components.Add (k);
			}
			foreach (Transform t in original.transform.children) Copy (t.gameObject, g.transform);
			return g;
		}

		internal static void Destroy (GameObject g, float t) {
			if (g) toDestroy.Add ((g, Time.time + t));
		}

		// Children go with their parent: OnDisable on the active ones, then OnDestroy.
		static void Remove (GameObject g) {
			if (!g) return;
			if (g.activeInHierarchy) Activate (g, false);
			foreach (GameObject x in Tree (g)) {
				foreach (Component c in x.components) {
					if (c.awake) Send (c, "OnDestroy");
					c.destroyed = true;
				}
				x.destroyed = true;
				objects.Remove (x);
			}
			g.transform.parent?.children.Remove (g.transform);
		}
	}
}
