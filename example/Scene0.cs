// Scene 0 as Unity would load it: the game's objects with placeholder art, and the prefabs that
// Resources.Load asks for.
using UnityEngine;

/// <summary>
/// Every object here is made with new GameObject, which in this program joins the host's object
/// list at once; Program.Start calls RegisterResources first and then passes Build to
/// Host.LoadScene.
/// </summary>
public static class Scene0 {

	/// <summary>
	/// A sprite that carries only a bounds size, so code that reads its size gets width by height;
	/// Blank (30f, 6f) gives a 30 by 6 hill.
	/// </summary>
	static Sprite Blank (float width, float height) {
		return new Sprite { bounds = new Bounds { size = new Vector3 (width, height, 0f) } };
	}

	/// <summary>
	/// The parent is set before the local position, so x and y are measured from the parent.
	/// </summary>
	static GameObject Make (string name, float x, float y, GameObject parent = null) {
		GameObject g = new GameObject (name);
		if (parent != null) {
			g.transform.parent = parent.transform;
		}
		g.transform.localPosition = new Vector3 (x, y, 0f);
		return g;
	}

	/// <summary>
	/// One child per HUDController field, all under the HUD object; the two tutorial hints and the
	/// pause panel start inactive, and the rest start active.
	/// </summary>
	static GameObject Hud (string name) {
		GameObject ui = Make (name, 0f, 0f);
		HUDController hud = ui.AddComponent<HUDController> ();
		hud.soundOnButton = Make ("SoundOn", 0f, 0f, ui);
		hud.soundOffButton = Make ("SoundOff", 0f, 0f, ui);
		hud.mainMenuAnimator = Make ("MainMenu", 0f, 0f, ui).AddComponent<Animator> ();
		hud.instructionButtonAnimator = Make ("InstructionButton", 0f, 0f, ui).AddComponent<Animator> ();
		hud.gameLogo = Make ("GameLogo", 0f, 0f, ui);
		hud.skiTute = Make ("SkiTute", 0f, 0f, ui);
		hud.jumpTute = Make ("JumpTute", 0f, 0f, ui);
		hud.pausePanel = Make ("PausePanel", 0f, 0f, ui);
		hud.inGameControls = Make ("InGameControls", 0f, 0f, ui);
		hud.skiTute.SetActive (false);
		hud.jumpTute.SetActive (false);
		hud.pausePanel.SetActive (false);
		return ui;
	}

	static GameObject Result (string name) {
		GameObject popUp = Make (name, 0f, 0f);
		// The score text is a TextMesh on the pop-up object itself.
		popUp.AddComponent<ResultPopUp> ().scoreText = popUp.AddComponent<TextMesh> ();
		return popUp;
	}

	/// <summary>
	/// Each of the three languages gives a HUD and a result pop-up, named by joining the language
	/// to UI or ResultPopUp, plus the credits and instructions pop-ups: eight resources in all.
	/// </summary>
	public static void RegisterResources () {
		foreach (string language in new string[] { "English", "Korean", "Japanese" }) {
			Host.Register ("UI" + language, Hud ("UI" + language));
			Host.Register (language + "ResultPopUp", Result (language + "ResultPopUp"));
		}
		GameObject credits = Make ("CreditsPopUp", 0f, 0f);
		credits.AddComponent<CreditsPopUp> ();
		Host.Register ("CreditsPopUp", credits);
		GameObject instructions = Make ("InstructionsPopUp", 0f, 0f);
		instructions.AddComponent<InstructionPopUp> ();
		Host.Register ("InstructionsPopUp", instructions);
	}

	// A prefab of the course.
	static GameObject Prop<T> (string name) where T : Component, new() {
		// Each prop gets a 1 by 1 sprite and is registered under its own name, so the same object
		// is both a course prefab and a loadable resource.
		GameObject prop = Make (name, 0f, 0f);
		prop.AddComponent<T> ();
		prop.AddComponent<SpriteRenderer> ().sprite = Blank (1f, 1f);
		Host.Register (name, prop);
		return prop;
	}

	public static void Build () {
		GameObject sound = Make ("SoundManager", 0f, 0f);
		SoundManager soundManager = sound.AddComponent<SoundManager> ();
		soundManager.musicSource = Make ("Music", 0f, 0f, sound).AddComponent<AudioSource> ();
		soundManager.sfxSource = Make ("Sfx", 0f, 0f, sound).AddComponent<AudioSource> ();
		soundManager.storeEnterSound = new AudioClip { name = "storeEnter" };
		soundManager.gameoversound = new AudioClip { name = "gameOver" };
		soundManager.buttonClickSound = new AudioClip { name = "buttonClick" };
		soundManager.musicSource.Play ();

		GameObject controller = Make ("GameController", 0f, 0f);
		// ResultPopUp and SnowBallController find this object by the GameController tag.
		controller.tag = "GameController";
		GameController gameController = controller.AddComponent<GameController> ();
		controller.AddComponent<TutorialHandler> ();
		controller.AddComponent<Achievements> ();

		GameObject analytics = Make ("AnalyticsTracker", 0f, 0f);
		AnalyticsTracker tracker = analytics.AddComponent<AnalyticsTracker> ();
		tracker.googleAnalytics = analytics.AddComponent<GoogleAnalyticsV3> ();

		AdColonyMediation adColony = Make ("AdColony", 0f, 0f).AddComponent<AdColonyMediation> ();
		adColony.isMediator = true;
		adColony.APP_ID = "app-placeholder";
		adColony.ZONE_ID = "zone-placeholder";

		GameObject player = Make ("Player", 0f, 0f);
		// SnowBallController's trigger and Program.Status both look for the Player tag.
		player.tag = "Player";
		PlayerMovement playerMovement = player.AddComponent<PlayerMovement> ();
		// This first AudioSource is the one the audio shortcut returns, since GetComponent takes
		// the first match, so toggleSantaAudio mutes it and not snorSound, the second.
		player.AddComponent<AudioSource> ();
		playerMovement.snorSound = player.AddComponent<AudioSource> ();
		playerMovement.snorSound.Play ();
		player.AddComponent<SpriteRenderer> ().sprite = Blank (2f, 2f);
		// A 2 by 2 by 1 box has extents of 1, 1 and 0.5 in the overlap check.
		player.AddComponent<BoxCollider> ().size = new Vector3 (2f, 2f, 1f);

		GameObject cam = Make ("Main Camera", 0f, 0f);
		// Camera.main finds the camera by this tag, and TerrainDisplayer reads its x every frame.
		cam.tag = "MainCamera";
		cam.transform.localPosition = new Vector3 (0f, 0f, -10f);
		Camera camera = cam.AddComponent<Camera> ();
		cam.AddComponent<SmoothFollow> ().target = player.transform;
		CameraShake camShake = cam.AddComponent<CameraShake> ();

		GameObject snor = Make ("SnorController", 0f, 2f);
		snor.AddComponent<SpriteRenderer> ().sprite = Blank (1f, 1f);

		// The snowball starts 20 units behind the player, so Program.Status first reports a gap of
		// 20; with speed 0 it does not move until something sets speed.
		GameObject snowBall = Make ("SnowBall", -20f, 0f);
		SnowBallController snowBallController = snowBall.AddComponent<SnowBallController> ();
		snowBall.AddComponent<SphereCollider> ().radius = 1.5f;

		GameObject snowFlakes = Make ("SnowFlakes", 0f, 5f);

		GameObject door = Make ("Door", 30f, 0f);
		BreakableDoor breakableDoor = door.AddComponent<BreakableDoor> ();
		breakableDoor.wallBreakAnimator = door.AddComponent<Animator> ();
		breakableDoor.doorRenderer = door.AddComponent<SpriteRenderer> ();
		breakableDoor.doorRenderer.sprite = Blank (1f, 6f);
		door.AddComponent<AudioSource> ();
		door.AddComponent<BoxCollider> ().size = new Vector3 (1f, 6f, 1f);

		// The mountains are tiled along the course; the sky and the hills ride with the camera.
		GameObject mountains = Make ("Mountains", 0f, 0f);
		AutoParallaxScrolling parallax = mountains.AddComponent<AutoParallaxScrolling> ();
		parallax.cam = camera;
		GameObject mountain = Make ("Mountain", 0f, -13f, mountains);
		// Make always puts z at 0, so the position is set again to move the mountain to depth 0.5.
		mountain.transform.localPosition = new Vector3 (0f, -13f, 0.5f);
		mountain.AddComponent<SpriteRenderer> ().sprite = Blank (30f, 20f);

		GameObject sky = Make ("Sky", 0f, 0f, cam);
		sky.AddComponent<Renderer> ();
		sky.AddComponent<BackgroundScroller> ().speed = 0.5f;

		GameObject hills = Make ("Hills", 0f, 0f, cam);
		SpriteBackgroundScroller hillScroller = hills.AddComponent<SpriteBackgroundScroller> ();
		hillScroller.distance = 30f;
		hillScroller.scrollSpeed = 10f;
		hillScroller.camera = cam.transform;
		hillScroller.part1 = Make ("Hill1", 0f, -3f, hills).transform;
		// Hill2 begins 30 units after Hill1, matching distance and the 30-unit sprite width, so
		// the two tiles meet end to end.
		hillScroller.part2 = Make ("Hill2", 30f, -3f, hills).transform;
		hillScroller.part1.gameObject.AddComponent<SpriteRenderer> ().sprite = Blank (30f, 6f);
		hillScroller.part2.gameObject.AddComponent<SpriteRenderer> ().sprite = Blank (30f, 6f);

		GameObject coin = Prop<CoinPickup> ("Coin");
		coin.AddComponent<SphereCollider> ();
		GameObject gift = Prop<GiftBoxPickup> ("Gift");
		gift.AddComponent<SphereCollider> ();
		gift.AddComponent<AudioSource> ();
		GameObject fence = Prop<FenceTrigger> ("Fence");
		fence.AddComponent<Rigidbody> ().isKinematic = true;
		fence.AddComponent<BoxCollider> ().size = new Vector3 (1f, 2f, 1f);
		GameObject booster = Prop<Booster> ("Booster");
		booster.AddComponent<BoxCollider> ();
		GameObject prop = Prop<TriggerHandler> ("Prop");
		prop.AddComponent<BoxCollider> ();
		GameObject tree = Prop<TreeGenerator> ("Tree");
		tree.GetComponent<TreeGenerator> ().treeSprites = new Sprite[] { Blank (3f, 6f), Blank (4f, 8f) };
		TerrainDisplayer terrain = Make ("Terrain", 60f, 0f).AddComponent<TerrainDisplayer> ();
		terrain.PrefabManager = new PrefabManager ();
		// Placement starts at the terrain's x of 60, past the door at 30, and with the default
		// spacing of 25 follows this order: coin at 60, gift at 85, fence at 110, and after the
		// tree the coin again.
		terrain.PrefabManager.prefabs = new GameObject[] { coin, gift, fence, booster, prop, tree };

		// These references are set last, once every object they point to exists.
		gameController.analyticsTracker = tracker;
		gameController.camShake = camShake;
		gameController.snorController = snor;
		gameController.snowBallController = snowBallController;
		gameController.snowFlakes = snowFlakes;
	}
}
