using UnityEngine;

/// <summary>
/// Santa: eases toward targetSpeed and skis right, jumps on a tap once he has control, and counts
/// the distance run and the gifts picked up.
/// </summary>
public class PlayerMovement : MonoBehaviour {

	public float speed;
	public float targetSpeed;
	// Must be nonzero; the scrollers divide by it.
	public float maxspeed = 90f;
	public bool canControlInput;
	public int distance;
	public int giftsCount;
	public AudioSource snorSound;

	private float run;
	private float jumpSpeed;
	private float groundY;

	void Start () {
		groundY = transform.position.y;
	}

	void Update () {
		speed = Mathf.Lerp (speed, targetSpeed, Time.deltaTime);
		if (canControlInput && Input.GetMouseButtonDown (0) && transform.position.y <= groundY) {
			jumpSpeed = 20f;
		}
		jumpSpeed -= 50f * Time.deltaTime;
		Vector3 p = transform.position;
		transform.position = new Vector3 (p.x + speed * Time.deltaTime, Mathf.Max (groundY, p.y + jumpSpeed * Time.deltaTime), p.z);
		run += speed * Time.deltaTime;
		distance = (int)run;
	}

	public void boost () {
		speed = maxspeed;
	}

	public void onPropCollision () {
		speed *= 0.5f;
	}

	public void giftsCollectedCount (int count) {
		giftsCount += count;
	}

	public void toggleSantaAudio () {
		audio.mute = !PlayerPersistentHelper.control.playerPersistentData.playerSettingsValue.isSoundOn;
	}

	public void stopSnorSound () {
		snorSound.Stop ();
	}

	public void GameOver () {
		speed = 0f;
		targetSpeed = 0f;
		canControlInput = false;
	}
}
