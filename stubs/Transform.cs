// Stand-in for Unity's Transform: position in the parent's space (no parent scale or rotation), scale,
// rotation, parent, and its children in order.
using System.Collections;
using System.Linq;

namespace UnityEngine {

	public class Transform : Component, IEnumerable {

		internal Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Keeps the world position, as Unity does.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				parentTransform = value;
				position = p;
			}
		}

		public IEnumerator GetEnumerator () {
			return Host.objects.Where (g => g.transform.parent == this).Select (g => g.transform).ToList ().GetEnumerator ();
		}
	}
}
