using System;

/// <summary>
/// A node's place in the generator's graph.
/// </summary>
[Serializable]
public class SerializableRect {

	public float x;
	public float y;
	public float width;
	public float height;

	public SerializableRect (float x, float y, float width, float height) {
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}
}
