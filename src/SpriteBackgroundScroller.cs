/*
 * Scrolls two background sprite pieces left while the game runs, at a rate scaled by the player's
 * speed against its maximum. A piece that has scrolled out of view behind the camera jumps to sit
 * one distance past the other, so the two form an endless strip.
 */
using UnityEngine;

public class SpriteBackgroundScroller : MonoBehaviour {
	
	public float distance;
	public float scrollSpeed;
	public Transform camera;
	
	public Transform part1;
    public Transform part2;
    private SpriteRenderer part1Renderer;
    private SpriteRenderer part2Renderer;

    private PlayerMovement playerMovement;

    private float pos;

    private GameController gameController;

    // Use this for initialization
    void Start () {
		gameController = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ();
		part1Renderer = part1.GetComponent<SpriteRenderer> ();
		part2Renderer = part2.GetComponent<SpriteRenderer> ();
        playerMovement = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMovement>();
    }
	
	// Update is called once per frame
	void Update () {
		if (gameController.isGameStart) {
			// For example, scrollSpeed 2, speed 5 of maxspeed 10 and deltaTime 0.02 give a shift
			// of 0.02 this frame.
			pos = Time.deltaTime * scrollSpeed * (playerMovement.speed / playerMovement.maxspeed);

			Vector3 part1P = part1.localPosition;
			Vector3 part2P = part2.localPosition;
			
			part1.localPosition = new Vector3 (part1P.x - pos, part1P.y, part1P.z);
			part2.localPosition = new Vector3 (part2P.x - pos, part2P.y, part2P.z);
			
			// Moving only unseen pieces whose position is left of the camera keeps an off-screen
			// piece that is still ahead in place.
			if (!part1Renderer.isVisible) {
				if (camera.position.x > part1.position.x) {
					part1.localPosition = new Vector3(part2.localPosition.x + distance, part1P.y, part1P.z);
				}
			}
			
			if (!part2Renderer.isVisible) {
				if (camera.position.x > part2.position.x) {
					part2.localPosition = new Vector3(part1.localPosition.x + distance, part2P.y, part2P.z);
				}
			}
		}
	}
	
}
