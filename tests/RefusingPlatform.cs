using System;
using UnityEngine.SocialPlatforms;

// A social platform whose sign-in and progress reports always fail; nothing else may be asked of it.
class RefusingPlatform : ISocialPlatform, ILocalUser {

	public ILocalUser localUser {
		get { return this; }
	}

	public void Authenticate (Action<bool> callback) {
		callback (false);
	}

	public void ReportProgress (string achievementID, double progress, Action<bool> callback) {
		callback (false);
	}

	public void ReportScore (long score, string board, Action<bool> callback) {
		throw new InvalidOperationException ();
	}

	public void ShowAchievementsUI () {
		throw new InvalidOperationException ();
	}
}
