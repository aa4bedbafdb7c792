/*
 * Breaks a wall when the player touches it. The trigger plays the break animation and sound, gives
 * input back to the player with a target speed of 60, and sets a flag that makes Update fade the
 * sprite out and then destroy it.
 */
using UnityEngine;

public class BreakableDoor : MonoBehaviour {

		public Animator wallBreakAnimator;
		public SpriteRenderer doorRenderer;
		private PlayerMovement playerMovement;
		private bool decAlpha;
		private PlayerPersistentHelper playerPersistentHelper;
	
		// Use this for initialization
		void Start () {
				playerMovement = GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerMovement> ();

		}
	
		// Update is called once per frame
		void Update () {
			if(decAlpha) {

					// Each frame removes a deltaTime-sized fraction of the remaining alpha, so
					// alpha never reaches zero by itself; the 0.008 cutoff below is what ends the
					// fade.
					float alphaVal = Mathf.Lerp (doorRenderer.color.a, 0f, Time.deltaTime * 1f);
					if(alphaVal < 0.008f){

						Destroy(this.gameObject);
					}
					doorRenderer.color = new Color(doorRenderer.color.r,doorRenderer.color.g,doorRenderer.color.b,alphaVal);
			}
		}
		void OnTriggerEnter (Collider item){
				if(item.tag == "Player"){

					playerPersistentHelper = PlayerPersistentHelper.control;
					playerPersistentHelper.loadDataBase();
					audio.mute = !playerPersistentHelper.playerPersistentData.playerSettingsValue.isSoundOn;
					audio.Play ();
					decAlpha = true;
					wallBreakAnimator.SetTrigger("doWallBreak");
					playerMovement.canControlInput = true;
					playerMovement.targetSpeed = 60f;
			}
		}
}
