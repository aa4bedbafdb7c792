// Stand-in for Unity's AudioClip: a named clip with no samples.
namespace UnityEngine {

	public class AudioClip : Object {
	}
}
