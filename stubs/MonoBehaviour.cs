// Stand-in for Unity's MonoBehaviour: the host calls its Awake, OnEnable, Start, Update and
// messages by name, public or private, and fires its Invoke timers on scaled time.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour : Behaviour {

		static Dictionary<(System.Type, string, int), MethodInfo> methods = new Dictionary<(System.Type, string, int), MethodInfo> ();
		internal bool awoken;
		internal bool started;

		public void Invoke (string methodName, float time) {
			Host.invokes.Add ((this, methodName, Time.time + time));
		}

		public static void print (object message) {
			Debug.Log (message);
		}

		internal void Awaken () {
			awoken = true;
			Call ("Awake");
			if (enabled) {
				Call ("OnEnable");
			}
		}

		internal bool Call (string methodName, params object[] args) {
			var key = (GetType (), methodName, args.Length);
			if (!methods.TryGetValue (key, out MethodInfo method)) {
				method = methods [key] = GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault (m => m.Name == methodName && m.GetParameters ().Length == args.Length);
			}
			method?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return method != null;
		}
	}
}
