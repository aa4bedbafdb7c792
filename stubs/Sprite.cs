// Stand-in for Unity's Sprite: placeholder art with a size and nothing to draw.
namespace UnityEngine {

	public class Sprite : Object {

		public Bounds bounds;
	}
}
