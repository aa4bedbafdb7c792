using UnityEngine;

/// <summary>
/// Terrain heights from seeded Perlin noise.
/// </summary>
public class Terrain2DGenerator {

	// The endless form: from start on, the noise at x with this frequency and offset, times height.
	public float GenerateInstantData (int x, int start, float height, float freq, int offset, int seed) {
		if (x < start) {
			return 0f;
		}
		return Mathf.PerlinNoise ((x + offset) * freq, seed) * height;
	}

	// The finite form: 0 outside start..end.
	public float GenerateInstantData (int x, int start, int end, float height, float freq, int offset, int seed) {
		if (x > end) {
			return 0f;
		}
		return GenerateInstantData (x, start, height, freq, offset, seed);
	}
}
