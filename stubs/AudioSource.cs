// Stand-in for Unity's AudioSource: nothing is heard; it keeps its clip, mute, and a playback time that
// runs on the real clock while playing.
namespace UnityEngine {

	public class AudioSource : Behaviour {

		public AudioClip clip;
		public bool mute;
		public bool isPlaying;
		float startedAt;
		float pausedAt;

		public float time {
			get { return isPlaying ? Time.realtimeSinceStartup - startedAt : pausedAt; }
			set {
				startedAt = Time.realtimeSinceStartup - value;
				pausedAt = value;
			}
		}

		// Starts the clip at 0.
		public void Play () {
			time = 0f;
			isPlaying = true;
		}

		public void Pause () {
			pausedAt = time;
			isPlaying = false;
		}

		public void Stop () {
			isPlaying = false;
			time = 0f;
		}
	}
}
