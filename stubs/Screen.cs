// Stand-in for Unity's Screen: a fixed 1920x1080 screen.
namespace UnityEngine {

	public static class Screen {

		public static int sleepTimeout;
		public static int width = 1920;
		public static int height = 1080;
	}
}
