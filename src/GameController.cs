/*
 * Runs the menus and the course of a run in the game scene. Awake shows a banner ad, activates the
 * play-games platform and loads a UI prefab chosen by the system language, keeping its
 * HUDController. Start then finds the player and the camera follow script, and most of the other
 * methods, which are button handlers, rely on both having run. A run goes through playGame,
 * startSantaSki and processToResult. Pausing sets the time scale to 0; resume, home and restart
 * set it back to 1.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	public AnalyticsTracker analyticsTracker;

	public CameraShake camShake;

	public GameObject snorController;

	public SnowBallController snowBallController;

	[HideInInspector]
	public bool isGameStart;

	[HideInInspector]
	public bool isGameOver;

	[HideInInspector]
	public bool isSantaSkiStarted;

	public GameObject snowFlakes;

	//Scripts
	private GameObject player;

	private PlayerMovement playerMovementScript;

	private SmoothFollow smoothFollowRef;

	[HideInInspector]
	public HUDController hudController;

	private TutorialHandler tuteHandler;

	// Use this for initialization
	void Awake () {

				analyticsTracker.LogScreen ("Main Menu");

				AdmobAd.Instance ().ShowBannerAd ();
		// recommended for debugging:
		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
		
		// Activate the Google Play Games platform
		GooglePlayGames.PlayGamesPlatform.Activate();
				// The systemLanguage enum name is compared as a string; any language other than
				// Korean or Japanese falls back to the English UI prefab.
				string systemLangauge = Application.systemLanguage.ToString();
				if(systemLangauge == "Korean"){
					
					GameObject koreanUI = Instantiate(Resources.Load("UIKorean",typeof(GameObject))) as GameObject;
					hudController = koreanUI.GetComponent<HUDController>();
					
				} else if(systemLangauge == "Japanese"){
					
					GameObject japaneseUI = Instantiate(Resources.Load("UIJapanese",typeof(GameObject))) as GameObject;
					hudController = japaneseUI.GetComponent<HUDController>();
					
				}else {
					
					GameObject englishUI =  Instantiate(Resources.Load("UIEnglish",typeof(GameObject))) as GameObject;
					hudController = englishUI.GetComponent<HUDController>();
				}
				
				tuteHandler = GetComponent<TutorialHandler>();

				// The stored setting is read for the button here without reloading the database,
				// unlike in onSoundToggle.
				bool soundState = PlayerPersistentHelper.control.playerPersistentData.playerSettingsValue.isSoundOn;
				SoundManager.soundManager.toggleAudioSources();
				hudController.updateSoundToggleButton(soundState);

				analyticsTracker.LogScreen("Main Menu");

		}

		void Update () {

				if(Input.GetKeyDown(KeyCode.Escape)){
					
					Application.Quit();

				}
		}
	
		// Use this for initialization
		void Start () {



				Screen.sleepTimeout = SleepTimeout.NeverSleep;
				hudController.moveMainMenuUp ();
			
				player = GameObject.FindGameObjectWithTag("Player");
				playerMovementScript = player.GetComponent<PlayerMovement>();
				playerMovementScript.toggleSantaAudio();
				smoothFollowRef = Camera.main.GetComponent<SmoothFollow>();

		}

			public void playGame() {

					AdmobAd.Instance().RepositionBannerAd(AdmobAd.AdLayout.TOP);
					isGameStart = true;
					SoundManager.soundManager.playButtonClickSound();
					hudController.toggleGameLogo(false);
					hudController.moveMainMenuDown ();
					hudController.moveInstructionButtonUp();
					// Starts the snowball chaser at speed 40 and adds a half-second camera shake.
					snowBallController.speed = 40f;
					snowFlakes.SetActive(false);
					shakeCamera();

			}

			public void onSoundToggle() {

					SoundManager.soundManager.playButtonClickSound();
					PlayerPersistentHelper.control.loadDataBase();
					bool isOn = PlayerPersistentHelper.control.playerPersistentData.playerSettingsValue.isSoundOn;
					// Reload, flip and save happen in that order so that the stored setting, the
					// button icon and the audio sources all show the same value.
					PlayerPersistentHelper.control.playerPersistentData.playerSettingsValue.isSoundOn = !isOn;
					PlayerPersistentHelper.control.SaveDatabase();
					hudController.updateSoundToggleButton(PlayerPersistentHelper.control.playerPersistentData.playerSettingsValue.isSoundOn);
					SoundManager.soundManager.toggleAudioSources();
					playerMovementScript.toggleSantaAudio();
					
			}


			public void startSantaSki() {
				
				Destroy(snorController);
				// The tutorial starts only while the isInstructionsShown pref is still 0, which is
				// its default when the pref is unset.
				int isInstructionsShown = PlayerPrefs.GetInt("isInstructionsShown",0);
				if(isInstructionsShown == 0){
					tuteHandler.startTutorial = true;
				}
				

				playerMovementScript.stopSnorSound();

					smoothFollowRef.doSmoothFollow = true;
					playerMovementScript.speed = 60f;
					// Both speed and targetSpeed end up at 60, the same target speed that
					// BreakableDoor sets.
					playerMovementScript.targetSpeed = playerMovementScript.speed;

					isSantaSkiStarted = true;

			}

			public void shakeCamera() {
				// CameraShake counts this down by deltaTime times its decrease factor, so at the
				// default factor of 1 the shake lasts 0.5 seconds.
				camShake.shake = 0.5f;
			}
			
			public void stopCameraShake() {
				// A value of zero sends CameraShake into its rest branch, which puts the camera
				// back on the next Update.
				camShake.shake = 0f;
			}

			public void onResumeGame() {
			
				SoundManager.soundManager.resumeAudioSources();
				SoundManager.soundManager.playButtonClickSound();
				hudController.resumeHUD ();
				Time.timeScale = 1f;
			}

			public void onPauseGame (){
		
			SoundManager.soundManager.playButtonClickSound();
			SoundManager.soundManager.pauseAudioSources();
			hudController.pauseHUD ();
			// With a time scale of 0, deltaTime is 0 and Invoke timers stop, so movement, fades
			// and delayed calls such as showResult all freeze.
			Time.timeScale = 0f;
 
			}

		public void goHomeClicked() {
			
				SoundManager.soundManager.resumeAudioSources();
				SoundManager.soundManager.playButtonClickSound();
				// The time scale is global and carries over between scenes, so it is reset before
				// scene 0 loads; left at 0, it would freeze the new scene.
				Time.timeScale = 1f;
				Application.LoadLevel(0);
		}

		/// <summary>
		/// Restarting reloads scene 0 in exactly the same way as going home.
		/// </summary>
		public void restartGameClicked() {
			
				SoundManager.soundManager.resumeAudioSources();
				SoundManager.soundManager.playButtonClickSound();
				Time.timeScale = 1f;
				Application.LoadLevel(0);
		}

		public void creditsClicked() {
			
				SoundManager.soundManager.playButtonClickSound();
				hudController.toggleGameLogo(false);
				hudController.moveMainMenuDown();
				hudController.moveInstructionButtonUp();
				Instantiate(Resources.Load("CreditsPopUp",typeof(GameObject)));
				// The static delegate is replaced rather than added to, so only this controller's
				// handler runs when the pop-up closes.
				CreditsPopUp.onCreditsDone = new CreditsPopUp.CreditsDone(onCreditsClosed);

		}
		
		public void instructionsClicked() {
			
				SoundManager.soundManager.playButtonClickSound();
				hudController.toggleGameLogo(false);
				hudController.moveMainMenuDown();
				hudController.moveInstructionButtonUp();
				Instantiate(Resources.Load("InstructionsPopUp",typeof(GameObject)));
				// This uses the same replace-not-add hookup as the credits pop-up.
				InstructionPopUp.onInstructionsDone = new InstructionPopUp.InstructionsDone(onInstructionsClosed);
				
		}

		public void onCreditsClosed(){
		
				hudController.toggleGameLogo(true);
				hudController.moveMainMenuUp();
				hudController.moveInstructionButtonDown();
		}

		public void onInstructionsClosed(){
			
				hudController.toggleGameLogo(true);
				hudController.moveMainMenuUp();
				hudController.moveInstructionButtonDown();
		}

		public void processToResult(){
			
				hudController.GameOver();
				snowBallController.GameOver();
				playerMovementScript.GameOver();
				SoundManager.soundManager.playGameOverSound();
				// The result pop-up waits half a second of scaled time after the game-over calls.
				Invoke("showResult",0.5f);
		}
	
		public void showResult(){

				string systemLangauge = Application.systemLanguage.ToString();
				if(systemLangauge == "Korean"){
					
					GameObject koreanResultPopUp = Instantiate(Resources.Load("KoreanResultPopUp",typeof(GameObject))) as GameObject;
					ResultPopUp resultPopUpRef = koreanResultPopUp.GetComponent<ResultPopUp>(); 
					// The player's distance is the score that the pop-up shows.
					resultPopUpRef.updateScore(playerMovementScript.distance);

				} 
				else if(systemLangauge == "Japanese"){
					
					GameObject japaneseResultPopUp = Instantiate(Resources.Load("JapaneseResultPopUp",typeof(GameObject))) as GameObject;
					ResultPopUp resultPopUpRef = japaneseResultPopUp.GetComponent<ResultPopUp>(); 
					resultPopUpRef.updateScore(playerMovementScript.distance);
					
				} else {
					
					GameObject englishResultPopUp = Instantiate(Resources.Load("EnglishResultPopUp",typeof(GameObject))) as GameObject;
					ResultPopUp resultPopUpRef = englishResultPopUp.GetComponent<ResultPopUp>(); 
					resultPopUpRef.updateScore(playerMovementScript.distance);
				}
		
		}

		public void showLeaderBoard () {

				SoundManager.soundManager.playButtonClickSound();
				string leaderboardID = "YOUR_LEADERBOARD_ID";
				// The leaderboard UI opens only after authentication succeeds; on failure, only a
				// log line is written.
				Social.localUser.Authenticate((bool success) => {
				if (success) {
						((GooglePlayGames.PlayGamesPlatform) Social.Active).ShowLeaderboardUI(leaderboardID);
				} else {
						Debug.Log ("Authentication failed");
				}
		});

		}

		public void RateUs()
		{
				Application.OpenURL("market://details?id=com.example.skisanta");

		}
}
