// Stand-in for Unity's AndroidJavaObject: there is no Java here. An object keeps its class name and
// arguments, a java.util.HashMap keeps what put gives it, and raw pointers are indexes into a table.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class AndroidJavaObject : IDisposable {

		static List<object> handles = new List<object> ();
		internal string className;
		internal object[] args;
		internal Dictionary<string, string> entries = new Dictionary<string, string> ();

		public AndroidJavaObject (string className, params object[] args) {
			this.className = className;
			this.args = args;
		}

		internal static IntPtr Handle (object o) {
			handles.Add (o);
			return (IntPtr)handles.Count;
		}

		internal static object Get (IntPtr handle) {
			return handles [(int)handle - 1];
		}

		public IntPtr GetRawClass () {
			return Handle (className);
		}

		public IntPtr GetRawObject () {
			return Handle (this);
		}

		public void Dispose () {
		}

		// A string shows its text, a map its entries, anything else its class.
		public override string ToString () {
			if (className == "java.util.HashMap") {
				return "{" + string.Join (", ", entries.Select (e => e.Key + "=" + e.Value)) + "}";
			}
			return className == "java.lang.String" ? (string)args [0] : className;
		}
	}
}
