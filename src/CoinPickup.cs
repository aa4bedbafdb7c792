/*
 * When the player touches the coin, its object goes back to the terrain displayer's prefab pool
 * through Remove; if the displayer, its manager or the pool is absent, the coin stays where it is.
 */
using UnityEngine;


public class CoinPickup : MonoBehaviour {

		void OnTriggerEnter (Collider item){
				if(item.tag == "Player"){
						TerrainDisplayer terrainDisplayer = FindObjectOfType(typeof(TerrainDisplayer)) as TerrainDisplayer;
						if (terrainDisplayer != null) {
								if (terrainDisplayer.PrefabManager != null) {
										if (terrainDisplayer.PrefabManager.Pool != null) {
												terrainDisplayer.PrefabManager.Pool.Remove (gameObject);
										}
								}
						}
				}
		}


}
