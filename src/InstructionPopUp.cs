/*
 * Closing the instructions plays the click, calls the static onInstructionsDone if anything set
 * it, and then destroys the pop-up's object.
 */
using UnityEngine;

public class InstructionPopUp : MonoBehaviour {

		public delegate void InstructionsDone();
		public static InstructionsDone onInstructionsDone;

		public void closeInstructions() {

				SoundManager.soundManager.playButtonClickSound();
				if (onInstructionsDone != null) {

						onInstructionsDone();
				}
				Destroy (gameObject);
		}
}
