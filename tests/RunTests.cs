/*
 * Each test starts a fresh game with World.Launch, drives it with World.Do commands and World.Wait
 * steps of game time, then reads the state back through World.Game, World.Player, scene lookups
 * and counts of printed lines. Timing checks bracket an event between two waits, so the event is
 * expected after the first total and by the second.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs of the run itself: waking Santa, the tutorial, the door, the backgrounds and the end.
public class RunTests {

	[Fact]
	public void SnowballWakesSantaWhoSkisAway () {
		World.Launch ();
		// The source is held from before play starts, so its state can still be checked after the
		// wake-up.
		AudioSource snore = World.Player.snorSound;
		World.Do ("GameController playGame");
		World.Wait (0.1f);
		// The ski start is expected after 0.1 s and by 0.6 s after playGame.
		Assert.False (World.Game.isSantaSkiStarted);
		World.Wait (0.5f);
		Assert.True (World.Game.isSantaSkiStarted);
		Assert.False (World.Game.isGameOver);
		Assert.Null (GameObject.Find ("SnorController"));
		Assert.False (snore.isPlaying);
		Assert.True (Camera.main.GetComponent<SmoothFollow> ().doSmoothFollow);
		Assert.Equal (60f, World.Player.targetSpeed);
	}

	[Fact]
	public void TutorialShowsItsHintsOnTheFirstPlayOnly () {
		World.Launch ();
		// The save folder is kept so the second Launch reuses it, because a null path would give a
		// new temp folder.
		string save = Application.persistentDataPath;
		HUDController hud = World.Game.hudController;
		World.Do ("GameController startSantaSki");
		// The ski hint is expected to appear after 1.4 s and by 1.6 s, then to be hidden by 3.6 s.
		World.Wait (1.4f);
		Assert.False (hud.skiTute.activeSelf);
		World.Wait (0.2f);
		Assert.True (hud.skiTute.activeSelf);
		World.Wait (2f);
		Assert.False (hud.skiTute.activeSelf);
		World.Wait (2f);
		Assert.True (hud.jumpTute.activeSelf);
		// The jump hint shows at 5.6 s while the flag is still 0; the flag is expected to be 1
		// only after the hint closes, by 8.1 s.
		Assert.Equal (0, PlayerPrefs.GetInt ("isInstructionsShown", 0));
		World.Wait (2.5f);
		Assert.False (hud.jumpTute.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("isInstructionsShown", 0));
		// A relaunch on the same folder; the flag saved in the first run is expected to keep the
		// ski hint hidden.
		World.Launch ("", save);
		World.Do ("GameController startSantaSki");
		World.Wait (2f);
		Assert.False (World.Game.hudController.skiTute.activeSelf);
	}

	[Fact]
	public void DoorBreaksWithTheSoundSettingAndGivesSantaControl () {
		World.Launch ();
		World.Do ("GameController onSoundToggle");
		AudioSource doorSound = GameObject.Find ("Door").GetComponent<AudioSource> ();
		// A tap before startSantaSki is expected to leave the player at y 0, because input control
		// is not given yet.
		World.Do ("tap");
		Assert.Equal (0f, World.Player.transform.position.y);
		World.Do ("GameController startSantaSki");
		World.Wait (1f);
		Assert.True (doorSound.isPlaying);
		// The sound was toggled before the door broke, so the door sound plays but is muted.
		Assert.True (doorSound.mute);
		Assert.Equal (1, World.Printed ("Door: doWallBreak"));
		Assert.True (World.Player.canControlInput);
		World.Do ("tap");
		Assert.True (World.Player.transform.position.y > 0f);
		// The door is expected to be destroyed within 8 more seconds.
		World.Wait (8f);
		Assert.Null (GameObject.Find ("Door"));
	}

	[Fact]
	public void BackgroundsTileScrollAndLeapfrogAlongTheRun () {
		World.Launch ();
		Transform mountains = GameObject.Find ("Mountains").transform;
		Assert.Equal (3, mountains.Cast<Transform> ().Count ());
		// A mirrored background gets its copies one width to each side and keeps them while the camera stands.
		GameObject mirrored = new GameObject ("Mirrored");
		mirrored.AddComponent<AutoParallaxScrolling> ().cam = Camera.main;
		GameObject tile = new GameObject ("Tile");
		tile.transform.parent = mirrored.transform;
		// The negative x scale mirrors the tile.
		tile.transform.localScale = new Vector3 (-1f, 1f, 1f);
		tile.AddComponent<SpriteRenderer> ().sprite = GameObject.Find ("Mountain").GetComponent<SpriteRenderer> ().sprite;
		World.Wait (0.5f);
		// The copies land at -30, 0 and 30, so one tile width here is 30 units.
		Assert.Equal (new float[] { -30f, 0f, 30f }, mirrored.transform.Cast<Transform> ().Select (t => t.position.x).OrderBy (x => x));
		World.Do ("GameController playGame");
		World.Wait (10f);
		float camX = Camera.main.transform.position.x;
		// After 10 s of play, at least one of the three mountains lies within one width of the
		// camera, so the tiles must have moved along with it.
		Assert.Contains (mountains.Cast<Transform> (), t => Math.Abs (t.position.x - camX) < 30f);
		// The sky scrolls by texture offset, not by moving its transform.
		Assert.True (World.Find<Renderer> ("Sky").material.mainTextureOffset.x > 0f);
		// The hills have scrolled more than their length, so one part has jumped ahead of the other.
		Assert.True (Math.Max (GameObject.Find ("Hill1").transform.localPosition.x, GameObject.Find ("Hill2").transform.localPosition.x) > 0f);
	}

	[Fact]
	public void CaughtSantaEndsTheRunAndTheResultShowsTheDistance () {
		World.Launch ();
		World.Do ("GameController playGame");
		// Waits at most 600 steps of 0.1 s, which is 60 s of game time, and stops as soon as the
		// run ends.
		for (int i = 0; i < 600 && !World.Game.isGameOver; i++) {
			World.Wait (0.1f);
		}
		// The popup is not there at the moment of game over; it is expected within the following
		// 0.5 s.
		Assert.Null (GameObject.Find ("EnglishResultPopUp(Clone)"));
		Assert.False (World.Game.hudController.inGameControls.activeSelf);
		Assert.Equal (0f, World.Game.snowBallController.speed);
		Assert.Equal (0f, World.Player.speed);
		Assert.Same (SoundManager.soundManager.gameoversound, SoundManager.soundManager.sfxSource.clip);
		World.Wait (0.5f);
		int distance = World.Player.distance;
		Assert.True (distance > 1000);
		Assert.Equal (distance.ToString (), World.Find<ResultPopUp> ("EnglishResultPopUp(Clone)").scoreText.text);
		Assert.Equal (1, World.Printed ("PlayGames: achievement ACHIEVEMENT_RUNNER_ID"));
		Assert.Equal (1, World.Printed ("PlayGames: score " + distance + " to YOUR_LEADERBOARD_ID"));
		// Printed counts every line that holds the prefix, so a count of 1 after two more seconds
		// shows the score is reported only once.
		World.Wait (2f);
		Assert.Equal (1, World.Printed ("PlayGames: score"));
	}
}
