// The start: plays Unity's part for scene 0. It reads commands from standard input, one a line:
// "<object> <method>" taps a button bound to that method, "tap" touches the screen for one frame,
// "key <KeyCode>" presses a key for one frame, "wait <seconds>" runs frames of 1/60 s.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	const float Frame = 1f / 60f;

	public static void Main () {
		Start ();
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			Command (line);
		}
	}

	public static void Start () {
		Scene0.RegisterResources ();
		Host.LoadScene (Scene0.Build);
		Host.Step (Frame);
	}

	public static void Command (string line) {
		string[] words = line.Trim ().Split (' ');
		if (words [0] == "tap") {
			Host.Tap ();
			Host.Step (Frame);
		} else if (words [0] == "key") {
			Host.Press (Enum.Parse<KeyCode> (words [1]));
			Host.Step (Frame);
		} else if (words [0] == "wait") {
			int frames = (int)Math.Round (float.Parse (words [1], CultureInfo.InvariantCulture) / Frame);
			for (int i = 0; i < frames && !Host.quit; i++) {
				Host.Step (Frame);
			}
			Status ();
		} else if (words.Length > 1) {
			string name = line.Substring (0, line.LastIndexOf (' ')).Trim ();
			GameObject target = GameObject.Find (name);
			if (target == null) {
				Console.WriteLine ("No active object " + name);
			} else {
				target.SendMessage (words [words.Length - 1]);
			}
		}
	}

	// The player's distance and speed, and the snowball's gap behind him.
	static void Status () {
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		PlayerMovement movement = player.GetComponent<PlayerMovement> ();
		float gap = player.transform.position.x - GameObject.Find ("SnowBall").transform.position.x;
		Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "distance {0}, speed {1:0.0}, snowball gap {2:0.0}", movement.distance, movement.speed, gap));
	}
}
