// Not Unity API: the hooks through which a host program plays Unity's part. It loads a scene from a
// builder, steps frames (Awake, Start, Update, due Invokes, trigger checks, destroys), presses keys
// and the mouse for one frame, and registers resources.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Host {

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static List<GameObject> destroys = new List<GameObject> ();
		internal static Dictionary<string, Object> resources = new Dictionary<string, Object> ();
		internal static bool reload;
		internal static KeyCode? key;
		internal static bool mouse;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static Action scene;

		// Set by Application.Quit.
		public static bool quit;

		// The active objects of the scene, in creation order.
		internal static List<GameObject> Scene () {
			return objects.FindAll (g => !g.asset && g.activeInHierarchy);
		}

		// Whether the object or one of its parents passes the test.
		static bool Within (GameObject g, Predicate<GameObject> test) {
			for (Transform t = g.transform; t != null; t = t.parent) {
				if (test (t.gameObject)) {
					return true;
				}
			}
			return false;
		}

		static List<MonoBehaviour> Behaviours () {
			return Scene ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
		}

		// Loads a scene: what DontDestroyOnLoad kept stays, the builder makes the rest, then every
		// Awake runs in creation order.
		public static void LoadScene (Action build) {
			scene = build;
			objects.RemoveAll (g => !g.asset && !Within (g, o => o.kept));
			touching.Clear ();
			build ();
			AwakePending (Behaviours ());
		}

		static void AwakePending (List<MonoBehaviour> behaviours) {
			foreach (MonoBehaviour behaviour in behaviours) {
				if (!behaviour.awoken) {
					behaviour.Awaken ();
				}
			}
		}

		public static void Step (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += seconds;
			List<MonoBehaviour> behaviours = Behaviours ();
			AwakePending (behaviours);
			foreach (MonoBehaviour behaviour in behaviours) {
				if (!behaviour.started && behaviour.enabled) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
					behaviour.Call ("Update");
				}
			}
			foreach (var invoke in invokes.ToArray ()) {
				if (invoke.time <= Time.time) {
					invokes.Remove (invoke);
					if (objects.Contains (invoke.target.gameObject)) {
						invoke.target.Call (invoke.method);
					}
				}
			}
			CheckTriggers ();
			objects.RemoveAll (g => Within (g, destroys.Contains));
			destroys.Clear ();
			key = null;
			mouse = false;
			if (reload) {
				reload = false;
				LoadScene (scene);
			}
		}

		// Each pair of enabled colliders that begins to overlap this frame gets OnTriggerEnter on both sides.
		static void CheckTriggers () {
			List<Collider> colliders = Scene ().SelectMany (g => g.components.OfType<Collider> ()).Where (c => c.enabled).ToList ();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					if (colliders [i].Overlaps (colliders [j])) {
						now.Add ((colliders [i], colliders [j]));
					}
				}
			}
			foreach (var (a, b) in now) {
				if (!touching.Contains ((a, b)) && a.enabled && b.enabled && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy) {
					a.gameObject.Send ("OnTriggerEnter", b);
					b.gameObject.Send ("OnTriggerEnter", a);
				}
			}
			touching = now;
		}

		public static void Press (KeyCode pressed) {
			key = pressed;
		}

		public static void Tap () {
			mouse = true;
		}

		// A prefab: kept out of the scene, for Resources.Load and Instantiate.
		public static void Register (string name, GameObject prefab) {
			foreach (GameObject g in objects) {
				g.asset |= Within (g, o => o == prefab);
			}
			resources [name] = prefab;
		}

		// Forgets everything, as a new start of the program would.
		public static void Reset () {
			objects.Clear ();
			invokes.Clear ();
			destroys.Clear ();
			resources.Clear ();
			touching.Clear ();
			reload = quit = mouse = false;
			key = null;
			Time.time = 0f;
			Time.timeScale = 1f;
		}
	}
}
