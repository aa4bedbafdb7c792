// Stand-in for Unity's Bounds: its size only.
namespace UnityEngine {

	public struct Bounds {

		public Vector3 size;
	}
}
