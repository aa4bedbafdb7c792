using System;
using UnityEngine;

/// <summary>
/// The prefabs the course is made of, and the pool their instances go back to.
/// </summary>
[Serializable]
public class PrefabManager {

	public GameObject[] prefabs;
	public PrefabPool Pool = new PrefabPool ();
}
