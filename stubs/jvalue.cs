// Stand-in for Unity's jvalue: a JNI argument; only object arguments are used.
using System;

namespace UnityEngine {

	public struct jvalue {

		public IntPtr l;
	}
}
