using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The instances placed on the course, and those taken off it and kept for reuse.
/// </summary>
public class PrefabPool {

	public List<GameObject> placed = new List<GameObject> ();

	private List<GameObject> kept = new List<GameObject> ();
	private Dictionary<GameObject, GameObject> prefabOf = new Dictionary<GameObject, GameObject> ();

	// Takes a kept instance of the prefab before it makes a new one.
	public GameObject Place (GameObject prefab, Vector3 position) {
		GameObject item = kept.Find (k => prefabOf [k] == prefab);
		if (item == null) {
			item = Object.Instantiate (prefab) as GameObject;
			prefabOf [item] = prefab;
		}
		kept.Remove (item);
		item.transform.position = position;
		item.SetActive (true);
		placed.Add (item);
		return item;
	}

	// Only what is on the course is taken off, so a second call does nothing.
	public void Remove (GameObject item) {
		if (placed.Remove (item)) {
			item.SetActive (false);
			kept.Add (item);
		}
	}
}
