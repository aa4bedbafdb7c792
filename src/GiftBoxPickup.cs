/*
 * Collects a gift box when the player touches it. It reloads the sound setting to mute or play the
 * pickup sound, adds one gift to the player's count, and hides the sprite and collider so the box
 * cannot trigger again. After 1.5 seconds, recycle returns it to the terrain's prefab pool.
 */
using UnityEngine;

public class GiftBoxPickup : MonoBehaviour {

		private PlayerPersistentHelper playerPersistentHelper;
		private PlayerMovement playerMovementRef;
		// Use this for initialization
		void Start () {
				playerMovementRef = GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerMovement> ();
				
		}
	
		void OnTriggerEnter (Collider item){
				if(item.tag == "Player"){
						

						playerPersistentHelper = PlayerPersistentHelper.control;
						playerPersistentHelper.loadDataBase();
						audio.mute = !playerPersistentHelper.playerPersistentData.playerSettingsValue.isSoundOn;
						audio.Play ();
						playerMovementRef.giftsCollectedCount(1);
						GetComponent<SpriteRenderer>().enabled = false;
						GetComponent<SphereCollider>().enabled = false;
						Invoke("recycle",1.5f);
				}
		}

		/// <summary>
		/// The renderer and collider are turned back on before Remove so that a reused box is
		/// visible and collectable; if no pool is found, the box stays hidden.
		/// </summary>
		public void recycle () {

				TerrainDisplayer terrainDisplayer = FindObjectOfType(typeof(TerrainDisplayer)) as TerrainDisplayer;					
				if (terrainDisplayer != null) {
						if (terrainDisplayer.PrefabManager != null) {
								if (terrainDisplayer.PrefabManager.Pool != null) {

										GetComponent<SpriteRenderer>().enabled = true;
										GetComponent<SphereCollider>().enabled = true;
										terrainDisplayer.PrefabManager.Pool.Remove (gameObject);
								}
						}
				}
		}
}
