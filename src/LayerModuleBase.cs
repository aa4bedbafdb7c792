/// <summary>
/// A terrain layer: its value at each x.
/// </summary>
public abstract class LayerModuleBase {

	public abstract float GetValue (int x);
}
