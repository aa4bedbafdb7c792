using UnityEngine;

public class TreeGenerator : MonoBehaviour {

	public Sprite[] treeSprites;
	private SpriteRenderer spriteRenderer;

	// Use this for initialization
	void Start () {
		// The upper bound is exclusive, so i is a valid index; treeSprites must not be empty.
		int i = Random.Range (0, treeSprites.Length);
		spriteRenderer = GetComponent<SpriteRenderer> ();
		spriteRenderer.sprite = treeSprites [i];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
