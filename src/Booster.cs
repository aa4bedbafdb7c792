using UnityEngine;

/// <summary>
/// Boosts the player when the object tagged Player enters this trigger; other colliders are
/// ignored.
/// </summary>
public class Booster : MonoBehaviour {


		private PlayerMovement playerMovement;

		// Use this for initialization
		void Start () {
				playerMovement = GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerMovement> ();
		}
	
		// Update is called once per frame
		void Update () {
		
		}

		void OnTriggerEnter (Collider item){
				if(item.tag == "Player"){

					playerMovement.boost();

				}
		}
}
