// Stand-in for Unity's Animator: there is no animation; a trigger is printed as the object's name and
// the trigger.
namespace UnityEngine {

	public class Animator : Behaviour {

		public void SetTrigger (string name) {
			Debug.Log (gameObject.name + ": " + name);
		}
	}
}
