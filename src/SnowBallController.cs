using UnityEngine;

/// <summary>
/// Rolls after Santa, faster all the time. Its first touch wakes him; once he skis, its touch
/// catches him and ends the run.
/// </summary>
public class SnowBallController : MonoBehaviour {

	public float speed;

	private GameController gameController;

	void Start () {
		gameController = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ();
	}

	void Update () {
		if (speed > 0f) {
			transform.position = transform.position + new Vector3 (speed * Time.deltaTime, 0f, 0f);
			speed += Time.deltaTime;
		}
	}

	void OnTriggerEnter (Collider item) {
		if (item.tag == "Player") {
			if (!gameController.isSantaSkiStarted) {
				gameController.startSantaSki ();
			} else if (!gameController.isGameOver) {
				gameController.isGameOver = true;
				gameController.processToResult ();
			}
		}
	}

	public void GameOver () {
		speed = 0f;
	}
}
