/*
 * Resets static game state, points the save data at a folder, redirects Console into a
 * StringWriter and starts Program. Do and Wait send text commands to Program, and Printed searches
 * everything printed since the last Launch. The assembly attribute runs tests one at a time, since
 * this state is shared.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts the game as a new run of example/ would, on a save folder of its own, and keeps what it prints.
static class World {

	public static StringWriter output;

	public static void Launch (string culture = "", string dataPath = null) {
		// An empty name gives the invariant culture.
		CultureInfo.CurrentUICulture = new CultureInfo (culture);
		Host.Reset ();
		// Without a path, each launch gets a new empty temp folder.
		Application.persistentDataPath = dataPath ?? Directory.CreateTempSubdirectory ().FullName;
		SoundManager.soundManager = null;
		Social.Active = null;
		PlayerPersistentHelper.control = new PlayerPersistentHelper ();
		output = new StringWriter ();
		Console.SetOut (output);
		Program.Start ();
	}

	public static void Do (string command) {
		Program.Command (command);
	}

	public static void Wait (float seconds) {
		// Invariant formatting keeps the dot in "wait 0.1" whatever culture Launch has set.
		Program.Command (string.Format (CultureInfo.InvariantCulture, "wait {0}", seconds));
	}

	public static int Printed (string text) {
		// The text is escaped so it matches literally, and a prefix counts every line that
		// contains it.
		return Regex.Matches (output.ToString (), Regex.Escape (text)).Count;
	}

	public static GameController Game {
		// The tag lookup runs on each access, so after a relaunch it finds the new scene's object.
		get { return GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> (); }
	}

	public static PlayerMovement Player {
		get { return GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerMovement> (); }
	}

	public static T Find<T> (string name) {
		return GameObject.Find (name).GetComponent<T> ();
	}
}
