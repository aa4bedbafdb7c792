// Stand-in for the Google Analytics plugin's tracker: hits are printed, not sent.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {

	public void LogScreen (string title) {
		Debug.Log ("Analytics: screen " + title);
	}

	public void LogEvent (EventHitBuilder builder) {
		Debug.Log ("Analytics: event " + builder.category + " / " + builder.action);
	}
}
