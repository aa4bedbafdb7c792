// Stand-in for Unity's Time: the host's frame step scaled by timeScale.
namespace UnityEngine {

	public static class Time {

		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }

		public static float realtimeSinceStartup { get; internal set; }

		public static float timeScale = 1f;
	}
}
