using UnityEngine;

/// <summary>
/// Shows the distance of the run, checks it for achievements and reports it to the leaderboard
/// that showLeaderBoard opens.
/// </summary>
public class ResultPopUp : MonoBehaviour {

	public TextMesh scoreText;

	public void updateScore (int distance) {
		scoreText.text = distance.ToString ();
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<Achievements> ().checkForAcheivementsUnlock (distance);
		Social.ReportScore (distance, "YOUR_LEADERBOARD_ID", (bool success) => {});
	}
}
