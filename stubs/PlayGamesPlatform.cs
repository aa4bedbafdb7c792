// Stand-in for the Play Games plugin's platform: no service is reached. Its local user signs in, and
// the achievements and scores it is given are kept in memory and printed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {

		/// <summary>
		/// Nothing here reads this flag, unlike the plugin, where setting it turns on the plugin's
		/// debug logging.
		/// </summary>
		public static bool DebugLogEnabled;
		static PlayGamesPlatform instance = new PlayGamesPlatform ();
		Dictionary<string, double> achievements = new Dictionary<string, double> ();
		Dictionary<string, List<long>> boards = new Dictionary<string, List<long>> ();

		public static PlayGamesPlatform Activate () {
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser {
			get { return this; }
		}

		public void Authenticate (Action<bool> callback) {
			Debug.Log ("PlayGames: signed in");
			callback (true);
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			achievements [achievementID] = progress;
			Debug.Log ("PlayGames: achievement " + achievementID + " at " + progress);
			callback (true);
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			if (!boards.ContainsKey (board)) {
				boards [board] = new List<long> ();
			}
			boards [board].Add (score);
			Debug.Log ("PlayGames: score " + score + " to " + board);
			callback (true);
		}

		public void ShowAchievementsUI () {
			Debug.Log ("PlayGames: achievements " + string.Join (", ", achievements.Keys));
		}

		public void ShowLeaderboardUI (string board) {
			Debug.Log ("PlayGames: leaderboard " + board + ": " + string.Join (", ", boards.GetValueOrDefault (board, new List<long> ())));
		}
	}
}
