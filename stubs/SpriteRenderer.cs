// Stand-in for Unity's SpriteRenderer: a sprite, its tint, and bounds from the sprite's size and the scale.
using System;

namespace UnityEngine {

	public class SpriteRenderer : Renderer {

		public Sprite sprite;
		public Color color = new Color (1f, 1f, 1f, 1f);

		internal override Vector3 size {
			get {
				Vector3 s = transform.localScale;
				return sprite == null ? new Vector3 () : new Vector3 (sprite.bounds.size.x * Math.Abs (s.x), sprite.bounds.size.y * Math.Abs (s.y), 0f);
			}
		}
	}
}
