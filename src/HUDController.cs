/*
 * Shows and hides the parts of one HUD and sends moveUp or moveDown triggers to its two animators.
 * Every method works only on fields assigned from outside, as Scene0.Hud does, so they must be set
 * before any method is called.
 */
using UnityEngine;

/// <summary>
/// The parts of one language's HUD: sound button, main menu, instruction button, logo, tutorial
/// hints, pause panel and in-game controls.
/// </summary>
public class HUDController : MonoBehaviour {

	public GameObject soundOnButton;
	public GameObject soundOffButton;
	public Animator mainMenuAnimator;
	public Animator instructionButtonAnimator;
	public GameObject gameLogo;
	public GameObject skiTute;
	public GameObject jumpTute;
	public GameObject pausePanel;
	public GameObject inGameControls;

	/// <summary>
	/// The two sound buttons are always set to opposite states, so exactly one of them shows.
	/// </summary>
	public void updateSoundToggleButton (bool isSoundOn) {
		soundOnButton.SetActive (isSoundOn);
		soundOffButton.SetActive (!isSoundOn);
	}

	/// <summary>
	/// Each animator only gets a trigger name; what moveUp or moveDown does rests with that
	/// animator.
	/// </summary>
	public void moveMainMenuUp () {
		mainMenuAnimator.SetTrigger ("moveUp");
	}

	public void moveMainMenuDown () {
		mainMenuAnimator.SetTrigger ("moveDown");
	}

	public void moveInstructionButtonUp () {
		instructionButtonAnimator.SetTrigger ("moveUp");
	}

	public void moveInstructionButtonDown () {
		instructionButtonAnimator.SetTrigger ("moveDown");
	}

	public void toggleGameLogo (bool show) {
		gameLogo.SetActive (show);
	}

	public void toggleSkiTute (bool show) {
		skiTute.SetActive (show);
	}

	public void toggleJumpTute (bool show) {
		jumpTute.SetActive (show);
	}

	public void pauseHUD () {
		pausePanel.SetActive (true);
	}

	public void resumeHUD () {
		pausePanel.SetActive (false);
	}

	/// <summary>
	/// Only the in-game controls are hidden; the pause panel and tutorial hints keep whatever state
	/// they had.
	/// </summary>
	public void GameOver () {
		inGameControls.SetActive (false);
	}
}
