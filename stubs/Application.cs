// Stand-in for Unity's Application: quitting and reloading go to the host, the language comes from the
// machine's culture, and URLs are printed.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public static class Application {

		static string dataPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "endless-runner");

		// The host may point it elsewhere.
		public static string persistentDataPath {
			get {
				Directory.CreateDirectory (dataPath);
				return dataPath;
			}
			set { dataPath = value; }
		}

		// The machine's language where the game knows it, else English.
		public static SystemLanguage systemLanguage {
			get {
				SystemLanguage language;
				return Enum.TryParse (CultureInfo.CurrentUICulture.Parent.EnglishName, out language) ? language : SystemLanguage.English;
			}
		}

		public static void Quit () {
			Host.quit = true;
		}

		// Only scene 0 exists; it is built again at the end of the frame.
		public static void LoadLevel (int index) {
			Host.reload = true;
		}

		public static void OpenURL (string url) {
			Debug.Log ("OpenURL " + url);
		}
	}
}
