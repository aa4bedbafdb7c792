// Stand-in for Unity's AndroidJNIHelper: method IDs and arguments are handles into the bridge's table.
using System;
using System.Linq;

namespace UnityEngine {

	public static class AndroidJNIHelper {

		public static IntPtr GetMethodID (IntPtr javaClass, string methodName, string signature) {
			return AndroidJavaObject.Handle (methodName);
		}

		public static jvalue[] CreateJNIArgArray (object[] args) {
			return args.Select (a => new jvalue { l = AndroidJavaObject.Handle (a) }).ToArray ();
		}
	}
}
