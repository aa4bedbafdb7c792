// Stand-in for Unity's Renderer: nothing is drawn; it is visible while its bounds meet the main
// camera's orthographic view.
using System;

namespace UnityEngine {

	public class Renderer : Component {

		public bool enabled = true;
		public Material material = new Material ();

		internal virtual Vector3 size {
			get { return new Vector3 (); }
		}

		public bool isVisible {
			get {
				Camera cam = Camera.main;
				float halfHeight = cam.orthographicSize;
				float halfWidth = halfHeight * Screen.width / Screen.height;
				Vector3 d = transform.position - cam.transform.position;
				return enabled && Math.Abs (d.x) <= halfWidth + size.x / 2f && Math.Abs (d.y) <= halfHeight + size.y / 2f;
			}
		}
	}
}
