/*
 * Tests the scene-0 menus. Each test launches the game through World, sometimes with a culture or
 * a save folder, and runs handlers by object and method name with World.Do. It advances time with
 * World.Wait and checks scene state and the counts that World.Printed returns for logged text.
 * Stubs such as the analytics tracker and the Play Games platform print their calls, so those
 * effects are checked as log lines.
 */
using UnityEngine;
using Xunit;

// Jobs started from the menus and buttons of scene 0.
public class MenuTests {

	[Theory]
	[InlineData ("", "UIEnglish(Clone)", "EnglishResultPopUp(Clone)")]
	[InlineData ("ko-KR", "UIKorean(Clone)", "KoreanResultPopUp(Clone)")]
	[InlineData ("ja-JP", "UIJapanese(Clone)", "JapaneseResultPopUp(Clone)")]
	public void LaunchPicksTheLanguagesUiAndBringsUpTheMenu (string culture, string ui, string result) {
		// Setting 0 first means the NeverSleep (-1) check below proves that the launch set it.
		Screen.sleepTimeout = 0;
		// An empty culture gives English, and ko-KR and ja-JP give Korean and Japanese.
		// Object.Instantiate adds the "(Clone)" suffix to each name.
		World.Launch (culture);
		HUDController hud = World.Game.hudController;
		Assert.Same (GameObject.Find (ui).GetComponent<HUDController> (), hud);
		Assert.Equal (1, World.Printed ("AdMob: banner shown"));
		Assert.IsType<GooglePlayGames.PlayGamesPlatform> (Social.Active);
		Assert.Equal (2, World.Printed ("Analytics: screen Main Menu"));
		Assert.True (hud.soundOnButton.activeSelf);
		Assert.False (hud.soundOffButton.activeSelf);
		Assert.Same (hud.transform, hud.soundOnButton.transform.parent);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal (1, World.Printed ("MainMenu: moveUp"));
		// The result popup comes from the same language as the UI.
		World.Do ("GameController showResult");
		Assert.NotNull (GameObject.Find (result));
	}

	[Fact]
	public void PlayStartsTheSnowballAndShakesTheCamera () {
		World.Launch ();
		World.Do ("GameController playGame");
		Assert.True (World.Game.isGameStart);
		Assert.Equal (1, World.Printed ("AdMob: banner moved to TOP"));
		Assert.Equal (40f, World.Game.snowBallController.speed);
		Assert.False (World.Game.hudController.gameLogo.activeSelf);
		Assert.Equal (1, World.Printed ("MainMenu: moveDown"));
		Assert.Equal (1, World.Printed ("InstructionButton: moveUp"));
		Assert.False (World.Game.snowFlakes.activeSelf);
		// Play starts a shake of 0.5, which has died out after 0.6 s.
		Assert.Equal (0.5f, World.Game.camShake.shake);
		World.Wait (0.6f);
		Assert.Equal (0f, World.Game.camShake.shake);
		// Only the follow moves the camera, and only along x, so the shake leaves y and z as they were.
		Assert.Equal (new Vector2 (0f, -10f), new Vector2 (Camera.main.transform.position.y, Camera.main.transform.position.z));
		// A shake started and stopped by hand also ends at 0, and the camera's y and z are
		// untouched.
		World.Do ("GameController shakeCamera");
		World.Wait (0.1f);
		World.Do ("GameController stopCameraShake");
		World.Wait (0.1f);
		Assert.Equal (0f, World.Game.camShake.shake);
		Assert.Equal (new Vector2 (0f, -10f), new Vector2 (Camera.main.transform.position.y, Camera.main.transform.position.z));
	}

	[Fact]
	public void SoundToggleIsSavedFollowedAndKeptAcrossARestart () {
		World.Launch ();
		// The folder is kept so the relaunch reuses it. PlayerPrefs reloads its file only when
		// that path changes.
		string save = Application.persistentDataPath;
		World.Do ("GameController onSoundToggle");
		Assert.False (PlayerPersistentHelper.control.playerPersistentData.playerSettingsValue.isSoundOn);
		Assert.True (SoundManager.soundManager.sfxSource.mute);
		Assert.True (World.Player.audio.mute);
		Assert.True (World.Game.hudController.soundOffButton.activeSelf);
		// Relaunching on the same folder reads the sound-off setting back, so both music and the
		// player start muted.
		World.Launch ("", save);
		Assert.True (SoundManager.soundManager.musicSource.mute);
		Assert.True (World.Player.audio.mute);
		Assert.False (World.Game.hudController.soundOnButton.activeSelf);
		World.Do ("GameController onSoundToggle");
		Assert.False (SoundManager.soundManager.musicSource.mute);
		Assert.True (World.Game.hudController.soundOnButton.activeSelf);
	}

	[Fact]
	public void PauseHoldsTimeAndAudioAndResumeGoesOnWhereItWas () {
		World.Launch ();
		World.Do ("GameController playGame");
		World.Wait (1f);
		AudioSource music = SoundManager.soundManager.musicSource;
		float x = World.Player.transform.position.x;
		World.Do ("GameController onPauseGame");
		// Read during the pause, so the resume can be shown to continue from the same point.
		float musicTime = music.time;
		Assert.Equal (0f, Time.timeScale);
		Assert.False (music.isPlaying);
		Assert.True (World.Game.hudController.pausePanel.activeSelf);
		// With timeScale 0, each step adds 3 * 0 = 0 to Time.time and deltaTime, so the player
		// stays put and the ski hint never appears.
		World.Wait (3f);
		Assert.Equal (x, World.Player.transform.position.x);
		Assert.False (World.Game.hudController.skiTute.activeSelf);
		World.Do ("GameController onResumeGame");
		Assert.Equal (1f, Time.timeScale);
		Assert.True (music.isPlaying);
		// Compared to 3 decimal places.
		Assert.Equal (musicTime, music.time, 3);
		Assert.False (World.Game.hudController.pausePanel.activeSelf);
		// 1.2 s of scaled time after resuming, the ski hint is shown.
		World.Wait (1.2f);
		Assert.True (World.Game.hudController.skiTute.activeSelf);
	}

	[Fact]
	public void HomeAndRestartLoadSceneZeroAgainKeepingTheSoundManager () {
		World.Launch ();
		SoundManager soundManager = SoundManager.soundManager;
		GameController first = World.Game;
		World.Do ("GameController playGame");
		World.Do ("GameController onPauseGame");
		World.Do ("GameController restartGameClicked");
		// A frame must pass, because the host reloads a scene only at the end of a step.
		World.Wait (0.1f);
		// The restart puts timeScale back to 1 even though it was pressed while paused.
		Assert.Equal (1f, Time.timeScale);
		Assert.NotSame (first, World.Game);
		Assert.Equal (0f, World.Game.snowBallController.speed);
		// A reload removes every scene object that is not under a kept one, so the same
		// SoundManager means it was kept.
		Assert.Same (soundManager, SoundManager.soundManager);
		GameController second = World.Game;
		World.Do ("GameController goHomeClicked");
		World.Wait (0.1f);
		Assert.NotSame (second, World.Game);
		Assert.Same (soundManager, World.Find<SoundManager> ("SoundManager"));
	}

	[Theory]
	[InlineData ("creditsClicked", "CreditsPopUp(Clone)", "closeCredits")]
	[InlineData ("instructionsClicked", "InstructionsPopUp(Clone)", "closeInstructions")]
	public void PopUpOpensAndItsCloseButtonRestoresTheMenu (string open, string popUp, string close) {
		World.Launch ();
		World.Do ("GameController " + open);
		Assert.False (World.Game.hudController.gameLogo.activeSelf);
		Assert.Equal (1, World.Printed ("InstructionButton: moveUp"));
		// World.Do finds the popup clone by its name and calls its close handler.
		World.Do (popUp + " " + close);
		// Destroy takes effect at the end of a frame, so the popup is gone only after this wait.
		World.Wait (0.1f);
		Assert.Null (GameObject.Find (popUp));
		Assert.True (World.Game.hudController.gameLogo.activeSelf);
		// Two moveUp lines: one from the launch and one from closing the popup.
		Assert.Equal (2, World.Printed ("MainMenu: moveUp"));
		Assert.Equal (1, World.Printed ("InstructionButton: moveDown"));
	}

	[Fact]
	public void AchievementBandsUnlockOneOfEachChainOnlyOnce () {
		World.Launch ();
		Achievements achievements = World.Find<Achievements> ("GameController");
		// 3000 unlocks two achievements, each saved with its own ID as the value, and reports
		// both.
		achievements.checkForAcheivementsUnlock (3000);
		Assert.Equal ("ACHIEVEMENT_WOW_ID", PlayerPrefs.GetString ("ACHIEVEMENT_WOW_ID", "0"));
		Assert.Equal ("ACHIEVEMENT_COLLECTOR_ID", PlayerPrefs.GetString ("ACHIEVEMENT_COLLECTOR_ID", "0"));
		Assert.Equal (2, World.Printed ("Reporting Progress"));
		// A repeat at the same score reports nothing new.
		achievements.checkForAcheivementsUnlock (3000);
		Assert.Equal (2, World.Printed ("Reporting Progress"));
		// 12000 adds exactly one report, while RUNNER stays at "0", so it is not unlocked.
		achievements.checkForAcheivementsUnlock (12000);
		Assert.Equal (3, World.Printed ("Reporting Progress"));
		Assert.Equal ("0", PlayerPrefs.GetString ("ACHIEVEMENT_RUNNER_ID", "0"));
		World.Do ("GameController showAchievementUI");
		Assert.Equal (1, World.Printed ("PlayGames: achievements"));
	}

	[Fact]
	public void LeaderboardOpensAfterSignIn () {
		World.Launch ();
		World.Do ("GameController showLeaderBoard");
		Assert.Equal (1, World.Printed ("PlayGames: leaderboard YOUR_LEADERBOARD_ID"));
	}

	[Fact]
	public void FailedSignInShowsNeitherListAndIsLogged () {
		World.Launch ();
		// From here on, every Social call goes to a platform that refuses sign-in.
		Social.Active = new RefusingPlatform ();
		World.Do ("GameController showLeaderBoard");
		World.Do ("GameController showAchievementUI");
		// Each of the two handlers logs one failure.
		Assert.Equal (2, World.Printed ("Authentication failed"));
		// An achievement whose report fails is not kept as unlocked, so a later run reports it again.
		World.Find<Achievements> ("GameController").checkForAcheivementsUnlock (3000);
		Assert.Equal ("0", PlayerPrefs.GetString ("ACHIEVEMENT_WOW_ID", "0"));
	}

	[Fact]
	public void RateUsOpensTheMarketPage () {
		World.Launch ();
		World.Do ("GameController RateUs");
		Assert.Equal (1, World.Printed ("OpenURL market://details?id="));
	}

	[Fact]
	public void EscapeQuits () {
		World.Launch ();
		Assert.False (Host.quit);
		// Host.quit is set by Application.Quit, so the Escape press has to reach a handler that
		// quits.
		World.Do ("key Escape");
		Assert.True (Host.quit);
	}

	[Fact]
	public void SoundManagerPlaysEachEffectOnTheEffectsSource () {
		World.Launch ();
		SoundManager sounds = SoundManager.soundManager;
		// All three effects play on the one effects source, and each replaces the clip the last
		// one left.
		sounds.playStoreEnterSound ();
		Assert.Same (sounds.storeEnterSound, sounds.sfxSource.clip);
		Assert.True (sounds.sfxSource.isPlaying);
		sounds.playGameOverSound ();
		Assert.Same (sounds.gameoversound, sounds.sfxSource.clip);
		sounds.playButtonClickSound ();
		Assert.Same (sounds.buttonClickSound, sounds.sfxSource.clip);
	}
}
