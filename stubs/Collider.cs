// Stand-in for Unity's Collider: a box around the object's position that the host checks for overlaps.
using System;

namespace UnityEngine {

	public class Collider : Component {

		public bool enabled = true;

		internal virtual Vector3 extents {
			get { return new Vector3 (); }
		}

		internal bool Overlaps (Collider other) {
			Vector3 d = transform.position - other.transform.position;
			return Math.Abs (d.x) <= extents.x + other.extents.x && Math.Abs (d.y) <= extents.y + other.extents.y && Math.Abs (d.z) <= extents.z + other.extents.z;
		}
	}
}
