// Stand-in for Unity's Random.
namespace UnityEngine {

	public static class Random {

		static System.Random random = new System.Random ();

		// max is exclusive.
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}

		public static Vector3 insideUnitSphere {
			get {
				Vector3 p;
				do {
					p = new Vector3 ((float)random.NextDouble () * 2f - 1f, (float)random.NextDouble () * 2f - 1f, (float)random.NextDouble () * 2f - 1f);
				} while (p.x * p.x + p.y * p.y + p.z * p.z > 1f);
				return p;
			}
		}
	}
}
