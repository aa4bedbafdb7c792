// Stand-in for Unity's Input: a key or the mouse pressed by the host for one frame.
namespace UnityEngine {

	public static class Input {

		public static bool GetKeyDown (KeyCode key) {
			return Host.key == key;
		}

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && Host.mouse;
		}
	}
}
