using UnityEngine;

/// <summary>
/// Single persistent instance. The first one loaded survives scene changes, and later copies
/// destroy themselves.
/// </summary>
public class SoundManager : MonoBehaviour {

	// managing sounds
	public AudioSource musicSource;
	public AudioSource sfxSource;

	//sounds
	public AudioClip storeEnterSound;
	public AudioClip gameoversound;
	public AudioClip buttonClickSound;

	//Static instance of SoundManager which allows it to be accessed by any other script.
	public static SoundManager soundManager;

	//player persistent data
	PlayerPersistentHelper playerPersistentHelper;

	void Awake () {
		// manage a reference to the soundManager
		if (soundManager == null) {
			DontDestroyOnLoad (gameObject);
			//load save
			playerPersistentHelper = PlayerPersistentHelper.control;
			// Settings are loaded here because the mute methods below read isSoundOn from them.
			playerPersistentHelper.loadDataBase();
			soundManager = this;
		}
		else if (soundManager != this) {
			Destroy (gameObject);
		}
	}

	public void playStoreEnterSound() {
		// All effects share sfxSource, so starting one cuts off any effect still playing.
		sfxSource.clip = storeEnterSound;
		sfxSource.Play ();
	}

	public void playGameOverSound() {
		sfxSource.clip = gameoversound;
		sfxSource.Play();
	}

	public void playButtonClickSound() {
		sfxSource.clip = buttonClickSound;
		sfxSource.Play();
	}

	public void toggleAudioSources() {
		// Mutes both sources when the saved setting has sound off.
		sfxSource.mute = !playerPersistentHelper.playerPersistentData.playerSettingsValue.isSoundOn;
		musicSource.mute = !playerPersistentHelper.playerPersistentData.playerSettingsValue.isSoundOn;
	}
	
	public void setAudioSources() {
		sfxSource.mute = !playerPersistentHelper.playerPersistentData.playerSettingsValue.isSoundOn;
		musicSource.mute = !playerPersistentHelper.playerPersistentData.playerSettingsValue.isSoundOn;
	}

	// the playback time is kept in the source's local scale while paused
	public void pauseAudioSources() {
		sfxSource.Pause ();
		sfxSource.transform.localScale = new Vector3 (sfxSource.time, 0f, 0f);
		musicSource.Pause ();
		musicSource.transform.localScale = new Vector3 (musicSource.time, 0f, 0f);
	}

	public void resumeAudioSources() {
		// Time is set after Play so playback continues from the position saved by
		// pauseAudioSources.
		sfxSource.Play ();
		sfxSource.time = sfxSource.transform.localScale.x;
		musicSource.Play ();
		musicSource.time = musicSource.transform.localScale.x;
	}
}
