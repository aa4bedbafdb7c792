using UnityEngine;

/// <summary>
/// While doSmoothFollow is set, the camera eases after the target along the course.
/// </summary>
public class SmoothFollow : MonoBehaviour {

	public Transform target;
	public bool doSmoothFollow;

	void Update () {
		if (doSmoothFollow) {
			Vector3 p = transform.position;
			transform.position = new Vector3 (Mathf.Lerp (p.x, target.position.x, Time.deltaTime * 10f), p.y, p.z);
		}
	}
}
