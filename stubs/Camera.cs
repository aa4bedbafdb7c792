// Stand-in for Unity's Camera: an orthographic view; nothing is drawn.
namespace UnityEngine {

	public class Camera : Behaviour {

		public float orthographicSize = 5f;

		public static Camera main {
			get {
				GameObject g = GameObject.FindGameObjectWithTag ("MainCamera");
				return g == null ? null : g.GetComponent<Camera> ();
			}
		}
	}
}
