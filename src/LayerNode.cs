using System;

/// <summary>
/// A node of the layer generator's graph, which gives the layer module it stands for.
/// </summary>
[Serializable]
public abstract class LayerNode {

	public string name;
	public SerializableRect rect;

	public LayerNode (string name, SerializableRect rect) {
		this.name = name;
		this.rect = rect;
	}

	public abstract LayerModuleBase GetModule ();
}
