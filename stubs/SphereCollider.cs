// Stand-in for Unity's SphereCollider: checked as the box around the sphere.
namespace UnityEngine {

	public class SphereCollider : Collider {

		public float radius = 0.5f;

		internal override Vector3 extents {
			get { return new Vector3 (radius, radius, radius); }
		}
	}
}
