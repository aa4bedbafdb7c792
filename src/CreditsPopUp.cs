using UnityEngine;

public class CreditsPopUp : MonoBehaviour {

		/// <summary>
		/// Static callback, so assigning it replaces any earlier listener.
		/// </summary>
		public delegate void CreditsDone();
		public static CreditsDone onCreditsDone;

		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		
		}

		public void closeCredits() {

				SoundManager.soundManager.playButtonClickSound();
				// Runs the listener before the popup is destroyed. A null callback is skipped.
				if (onCreditsDone != null) {

						onCreditsDone();
				}
				Destroy (gameObject);
		}
}
