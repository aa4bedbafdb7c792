/// <summary>
/// A Perlin noise layer: the height Terrain2DGenerator gives with amplitude as the height.
/// </summary>
public class PerlinLayer : LayerModuleBase {

	private int start;
	private int end;
	private float freq;
	private int seed;
	private float amplitude;
	private int offset;
	private bool finite;
	private Terrain2DGenerator generator = new Terrain2DGenerator ();

	public PerlinLayer (int start, int end, float freq, int seed, float amplitude, int offset, bool finite) {
		this.start = start;
		this.end = end;
		this.freq = freq;
		this.seed = seed;
		this.amplitude = amplitude;
		this.offset = offset;
		this.finite = finite;
	}

	/// <summary>
	/// With finite set, x past end gives 0; otherwise x before start gives 0, and any other x gives
	/// Perlin noise sampled at (x + offset) * freq and seed, times amplitude: x 10, offset 5, freq
	/// 0.1 samples at 1.5.
	/// </summary>
	public override float GetValue (int x) {
		if (finite) {
			return generator.GenerateInstantData (x, start, end, amplitude, freq, offset, seed);
		}
		return generator.GenerateInstantData (x, start, amplitude, freq, offset, seed);
	}
}
