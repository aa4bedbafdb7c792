/// <summary>
/// A layer with the same value everywhere.
/// </summary>
public class ConstantLayer : LayerModuleBase {

	private float value;

	public ConstantLayer (float value) {
		this.value = value;
	}

	public override float GetValue (int x) {
		return value;
	}
}
