/*
 * Runs the course through the World helper. Look moves the main camera and runs one frame so the
 * terrain places pool objects around that x. Placed picks a placed object by component, and Touch
 * moves the player or another named object onto it and runs another frame. The assertions then
 * read the pool's placed list, active flags, component states and the player's speed and counters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The pickups and props that the terrain places on the course, and its pool.
public class CourseTests {

	// Puts the camera there and runs a frame, so the terrain fills the course around it.
	static PrefabPool Look (float x) {
		Camera.main.transform.position = new Vector3 (x, 0f, -10f);
		World.Wait (1f / 60f);
		return World.Find<TerrainDisplayer> ("Terrain").PrefabManager.Pool;
	}

	static GameObject Placed<T> () {
		// List.Find returns the first placed object that carries T, or null if none does, so each
		// test depends on the layout at the x it looked at.
		return World.Find<TerrainDisplayer> ("Terrain").PrefabManager.Pool.placed.Find (g => g.GetComponent<T> () != null);
	}

	static void Touch (GameObject item, string toucher = "Player") {
		// Putting the toucher on the item's position starts a new overlap, and the host sends
		// OnTriggerEnter only for pairs that were not already touching.
		GameObject.Find (toucher).transform.position = item.transform.position;
		World.Wait (1f / 60f);
	}

	[Fact]
	public void CoinIsPooledAndGiftCountsHidesAndIsPooledLater () {
		World.Launch ();
		World.Do ("GameController onSoundToggle");
		Look (100f);
		GameObject coin = Placed<CoinPickup> ();
		GameObject gift = Placed<GiftBoxPickup> ();
		Touch (coin);
		Assert.False (coin.activeSelf);
		Touch (gift);
		// Sound was toggled off just after launch, so the gift's sound plays on a muted source.
		Assert.True (gift.GetComponent<AudioSource> ().isPlaying);
		Assert.True (gift.GetComponent<AudioSource> ().mute);
		Assert.Equal (1, World.Player.giftsCount);
		// The gift is hidden and cannot be hit again, but it stays active until its delay runs
		// out.
		Assert.False (gift.GetComponent<SpriteRenderer> ().enabled);
		Assert.False (gift.GetComponent<SphereCollider> ().enabled);
		Assert.True (gift.activeSelf);
		// After 1.6 s the gift is inactive, with its renderer and collider turned back on so the
		// pool can reuse it.
		World.Wait (1.6f);
		Assert.False (gift.activeSelf);
		Assert.True (gift.GetComponent<SpriteRenderer> ().enabled);
		Assert.True (gift.GetComponent<SphereCollider> ().enabled);
	}

	[Fact]
	public void BoosterBoostsFenceIsKnockedAwayAndPropSlowsSanta () {
		World.Launch ();
		Look (121f);
		GameObject fence = Placed<FenceTrigger> ();
		GameObject prop = Placed<TriggerHandler> ();
		PlayerMovement santa = World.Player;
		Touch (Placed<Booster> ());
		Assert.Equal (santa.maxspeed, santa.speed);
		// Setting speed and targetSpeed to 60 makes the halving easy to read: a hit leaves 30.
		santa.speed = santa.targetSpeed = 60f;
		Touch (fence);
		Assert.Equal (30f, santa.speed);
		Assert.False (fence.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (fence.GetComponent<Rigidbody> ().velocity.x > 0f);
		Assert.False (fence.GetComponent<BoxCollider> ().enabled);
		santa.speed = 60f;
		Touch (prop);
		Assert.Equal (30f, santa.speed);
		Assert.False (prop.activeSelf);
		// After 5 s the fence is inactive again, with its physics and collider reset for reuse.
		World.Wait (5f);
		Assert.False (fence.activeSelf);
		Assert.True (fence.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (fence.GetComponent<BoxCollider> ().enabled);
	}

	[Fact]
	public void PickupsIgnoreOthersAndStayWithoutATerrain () {
		World.Launch ();
		Look (100f);
		GameObject coin = Placed<CoinPickup> ();
		// The SnowBall overlaps the coin, yet the coin stays active.
		Touch (coin, "SnowBall");
		Assert.True (coin.activeSelf);
		// With the Terrain object inactive, even the player's touch leaves the coin in place.
		GameObject.Find ("Terrain").SetActive (false);
		Touch (coin);
		Assert.True (coin.activeSelf);
	}

	[Fact]
	public void TerrainFillsAheadGivesBackWhatIsBehindAndReusesIt () {
		World.Launch ();
		PrefabPool pool = Look (160f);
		// Looking at x 160 places objects every 25 units, from 60 (160 - 100) to 185 (160 + 25).
		Assert.Equal (new float[] { 60f, 85f, 110f, 135f, 160f, 185f }, pool.placed.Select (g => g.transform.position.x));
		GameObject coin = Placed<CoinPickup> ();
		GameObject tree = Placed<TreeGenerator> ();
		// One more frame at the same camera spot leaves this coin inactive, though nothing touched
		// it.
		World.Wait (1f / 60f);
		Assert.False (coin.activeSelf);
		Assert.Contains (tree.GetComponent<SpriteRenderer> ().sprite, tree.GetComponent<TreeGenerator> ().treeSprites);
		Look (250f);
		Assert.True (coin.activeSelf);
		// The same coin object comes back at 210, the first slot of the new range.
		Assert.Equal (210f, coin.transform.position.x);
		// Slots 60 to 185 were given back, and only 210 to 285 remain placed.
		Assert.Equal (new float[] { 210f, 235f, 260f, 285f }, pool.placed.Select (g => g.transform.position.x));
	}
}
