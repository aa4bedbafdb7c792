// Stand-in for Unity's Resources: returns what the host registered under that name.
using System;

namespace UnityEngine {

	public static class Resources {

		public static Object Load (string path, Type systemTypeInstance) {
			Object found;
			Host.resources.TryGetValue (path, out found);
			return found;
		}
	}
}
