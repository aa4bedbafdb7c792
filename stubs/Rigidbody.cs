// Stand-in for Unity's Rigidbody: no physics runs; impulses on a unit mass are kept as velocities.
namespace UnityEngine {

	public class Rigidbody : Component {

		public bool isKinematic;
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForce (Vector3 force, ForceMode mode) {
			velocity = velocity + force;
		}

		public void AddRelativeTorque (Vector3 torque, ForceMode mode) {
			angularVelocity = angularVelocity + torque;
		}
	}
}
