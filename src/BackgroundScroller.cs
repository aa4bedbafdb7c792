/*
 * Scrolls this renderer's texture horizontally at speed scaled by the player's share of maxspeed,
 * wrapping the offset back below 1 once it passes 1.
 */
using UnityEngine;

public class BackgroundScroller : MonoBehaviour {

    public float speed=0f;
    private float pos = 0;
    private PlayerMovement playerMovement;
    void Start () 
	{
        playerMovement = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMovement>();
	}

	void Update () 
	{
        pos += Time.deltaTime * speed*(playerMovement.speed/playerMovement.maxspeed);
        if(pos > 1)
        {
            pos--;
        }
        renderer.material.mainTextureOffset = new Vector2(pos, 0);
	}
}
