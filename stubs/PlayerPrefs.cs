// Stand-in for Unity's PlayerPrefs: kept in a file under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class PlayerPrefs {

		static Dictionary<string, string> prefs;
		static string file;

		static Dictionary<string, string> Prefs () {
			string path = Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt");
			if (path != file) {
				file = path;
				prefs = File.Exists (path) ? File.ReadAllLines (path).Select (line => line.Split ('\t')).ToDictionary (kv => kv [0], kv => kv [1]) : new Dictionary<string, string> ();
			}
			return prefs;
		}

		public static int GetInt (string key, int defaultValue) {
			string value;
			return Prefs ().TryGetValue (key, out value) ? int.Parse (value) : defaultValue;
		}

		public static string GetString (string key, string defaultValue) {
			string value;
			return Prefs ().TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			SetString (key, value.ToString ());
		}

		public static void SetString (string key, string value) {
			Prefs () [key] = value;
			// Each set rewrites the whole file at once, unlike Unity, which holds changes until
			// PlayerPrefs.Save or quit.
			File.WriteAllLines (file, prefs.Select (kv => kv.Key + "\t" + kv.Value));
		}
	}
}
