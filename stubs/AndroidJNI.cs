// Stand-in for Unity's AndroidJNI: an object call is printed, and a put on a map keeps the entry.
using System;
using System.Linq;

namespace UnityEngine {

	public static class AndroidJNI {

		public static IntPtr CallObjectMethod (IntPtr obj, IntPtr methodID, jvalue[] args) {
			AndroidJavaObject target = (AndroidJavaObject)AndroidJavaObject.Get (obj);
			string method = (string)AndroidJavaObject.Get (methodID);
			string[] values = args.Select (a => AndroidJavaObject.Get (a.l).ToString ()).ToArray ();
			if (method == "put") {
				target.entries [values [0]] = values [1];
			}
			Debug.Log ("Android: " + target.className + "." + method + "(" + string.Join (", ", values) + ")");
			return IntPtr.Zero;
		}
	}
}
