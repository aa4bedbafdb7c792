// Stand-in for Unity's Material: its texture offset only.
namespace UnityEngine {

	public class Material {

		public Vector2 mainTextureOffset;
	}
}
