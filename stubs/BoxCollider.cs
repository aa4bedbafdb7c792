// Stand-in for Unity's BoxCollider.
namespace UnityEngine {

	public class BoxCollider : Collider {

		public Vector3 size = new Vector3 (1f, 1f, 1f);

		/// <summary>
		/// Half the size; this stub has no center offset, unlike Unity's BoxCollider.
		/// </summary>
		internal override Vector3 extents {
			get { return size * 0.5f; }
		}
	}
}
