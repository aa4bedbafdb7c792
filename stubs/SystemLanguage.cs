// Stand-in for Unity's SystemLanguage: the languages the game knows.
namespace UnityEngine {

	public enum SystemLanguage {
		English,
		Korean,
		Japanese
	}
}
