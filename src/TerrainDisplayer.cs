using UnityEngine;

/// <summary>
/// Keeps the course ahead of the camera filled with the PrefabManager's prefabs in turn, on this
/// object's ground line, and gives back to the pool what the camera has left behind.
/// </summary>
public class TerrainDisplayer : MonoBehaviour {

	public PrefabManager PrefabManager;
	public float spacing = 25f;
	public float viewDistance = 40f;

	private float nextX;
	private int next;

	void Start () {
		nextX = transform.position.x;
	}

	void Update () {
		float camX = Camera.main.transform.position.x;
		foreach (GameObject item in PrefabManager.Pool.placed.ToArray ()) {
			if (item.transform.position.x < camX - viewDistance) {
				PrefabManager.Pool.Remove (item);
			}
		}
		while (nextX < camX + viewDistance) {
			PrefabManager.Pool.Place (PrefabManager.prefabs [next], new Vector3 (nextX, transform.position.y, 0f));
			next = (next + 1) % PrefabManager.prefabs.Length;
			nextX += spacing;
		}
	}
}
