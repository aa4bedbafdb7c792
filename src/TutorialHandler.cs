/*
 * Runs a timed tutorial once startTutorial is set. After 1.5 seconds the ski hint shows for 2
 * seconds. After 2 more seconds the jump hint shows for 2.5 seconds, and the end is saved as a
 * preference flag.
 */
using UnityEngine;

public class TutorialHandler : MonoBehaviour {

	public bool startTutorial;
	
	private float timeSinceTutorialStart;
	
	private bool isSkiTuteDone;
	private bool isJumpTuteDone;

    private HUDController hudcontroller;

    // Use this for initialization
    void Start () {
		hudcontroller = GetComponent<GameController> ().hudController;
	}
	
	// Update is called once per frame
	void Update () {
		if (startTutorial && !isSkiTuteDone) {
			Invoke("showSkiTute",1.5f);
			// Clearing the flag keeps Update from scheduling another invoke every frame.
			startTutorial=false;
		}
	}
	
	private void showSkiTute(){
		hudcontroller.toggleSkiTute (true);
		isSkiTuteDone = true;
		Invoke ("resetSkiTute", 2);
	}
	
	public void resetSkiTute()
	{
		hudcontroller.toggleSkiTute (false);
		
		if (!isJumpTuteDone) {
			Invoke ("showJumpTute", 2);
		}
		
	}
	
	private void showJumpTute(){
		hudcontroller.toggleJumpTute (true);
		isJumpTuteDone = true;
		Invoke ("resetJumpTute", 2.5f);
	}
	
	public void resetJumpTute()
	{
		hudcontroller.toggleJumpTute (false);
		PlayerPrefs.SetInt ("isInstructionsShown", 1);
	}
}
