// Stand-in for Unity's AndroidJavaClass: there is no Java here; each static call is printed with its
// class, method and arguments.
namespace UnityEngine {

	public class AndroidJavaClass : AndroidJavaObject {

		public AndroidJavaClass (string className) : base (className) {
		}

		public void CallStatic (string methodName, params object[] args) {
			Debug.Log ("Android: " + className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}

		public T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaObject (className + "." + fieldName);
		}
	}
}
