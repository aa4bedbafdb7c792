/*
 * Knocks a fence over when the player hits it. The fence becomes a physics body, gets an impulse
 * and a spin, stops colliding and reports the hit to the player; five seconds later breakFence
 * resets it and returns it to the terrain's prefab pool.
 */
using UnityEngine;

public class FenceTrigger : MonoBehaviour {


		private PlayerMovement playerMovementRef;
		// Use this for initialization
		void Start () {
				playerMovementRef = GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerMovement> ();

		}
	
		void OnTriggerEnter (Collider item){
				if(item.tag == "Player"){
				
						rigidbody.isKinematic = false;
						rigidbody.AddForce(new Vector3(50f,-15f,0),ForceMode.Impulse);
						rigidbody.AddRelativeTorque(new Vector3(0f,0f,2f),ForceMode.Impulse);
						transform.GetComponent<BoxCollider>().enabled = false;
						Invoke("breakFence",5f);
					 	playerMovementRef.onPropCollision();
				


				}
		}

		/// <summary>
		/// Physics and the collider are restored before pooling so that a reused fence can be hit
		/// again; if no pool is found, the fence is left lying where it fell.
		/// </summary>
		void breakFence () {
		
				TerrainDisplayer terrainDisplayer = FindObjectOfType(typeof(TerrainDisplayer)) as TerrainDisplayer;					
				if (terrainDisplayer != null) {
						if (terrainDisplayer.PrefabManager != null) {
								if (terrainDisplayer.PrefabManager.Pool != null) {
										rigidbody.isKinematic = true;
										transform.GetComponent<BoxCollider>().enabled = true;
										terrainDisplayer.PrefabManager.Pool.Remove (gameObject);
								}
						}
				}
		}
}
