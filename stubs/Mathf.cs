// Stand-in for Unity's Mathf, with a seeded-lattice gradient noise for PerlinNoise.
using System;

namespace UnityEngine {

	public static class Mathf {

		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		public static float Abs (float f) {
			return Math.Abs (f);
		}

		public static float Max (float a, float b) {
			return Math.Max (a, b);
		}

		// Gradient noise around 0.5, smooth in x and y.
		public static float PerlinNoise (float x, float y) {
			int xi = (int)Math.Floor (x);
			int yi = (int)Math.Floor (y);
			float xf = x - xi;
			float yf = y - yi;
			float u = xf * xf * xf * (xf * (xf * 6f - 15f) + 10f);
			float v = yf * yf * yf * (yf * (yf * 6f - 15f) + 10f);
			float bottom = Lerp (Gradient (xi, yi, xf, yf), Gradient (xi + 1, yi, xf - 1f, yf), u);
			float top = Lerp (Gradient (xi, yi + 1, xf, yf - 1f), Gradient (xi + 1, yi + 1, xf - 1f, yf - 1f), u);
			return 0.5f + 0.5f * Lerp (bottom, top, v);
		}

		// The dot product of the corner's hashed gradient with the offset from it.
		static float Gradient (int x, int y, float dx, float dy) {
			uint h = (uint)(x * 374761393 + y * 668265263);
			h = (h ^ (h >> 13)) * 1274126177u;
			h ^= h >> 16;
			return ((h & 1) == 0 ? dx : -dx) + ((h & 2) == 0 ? dy : -dy);
		}
	}
}
