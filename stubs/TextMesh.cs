// Stand-in for Unity's TextMesh: the text shown is printed with the object's name.
namespace UnityEngine {

	public class TextMesh : Component {

		string shown;

		public string text {
			get { return shown; }
			set {
				shown = value;
				Debug.Log (gameObject.name + ": " + value);
			}
		}
	}
}
