/*
 * When the player enters this prop's trigger, tells the player's movement about the hit and takes
 * this object out of the terrain displayer's prefab pool.
 */
using UnityEngine;

public class TriggerHandler : MonoBehaviour {

	private PlayerMovement playerMovementRef;

    // Use this for initialization
    void Start () {
		playerMovementRef = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMovement>();
	}
	
	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag.Equals ("Player")) {
			playerMovementRef.onPropCollision ();
            TerrainDisplayer terrainDisplayer = GameObject.FindObjectOfType(typeof(TerrainDisplayer)) as TerrainDisplayer;

            if(terrainDisplayer != null)
            {
                // Without a displayer, prefab manager or pool, the removal is skipped.
                if(terrainDisplayer.PrefabManager  != null && terrainDisplayer.PrefabManager.Pool != null)
                {
                    terrainDisplayer.PrefabManager.Pool.Remove(gameObject);
                }
            }
		}
	}
}
