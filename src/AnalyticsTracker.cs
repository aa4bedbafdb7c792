/*
 * Forwards screen views and restart clicks to the assigned googleAnalytics component, which must
 * be set before either method is called.
 */
using UnityEngine;

public class AnalyticsTracker : MonoBehaviour {
    public GoogleAnalyticsV3 googleAnalytics;
    // Use this for initialization
    void Awake () {
	
	}

    public void LogScreen(string screenName)
    {
        googleAnalytics.LogScreen(screenName);
    }

    public void LogRestart()
    {
        googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Restart").SetEventAction("Restart Clicked"));
    }

}
