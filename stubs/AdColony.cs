// Stand-in for the AdColony plugin: no ad network is reached; it keeps the zones it was configured with.
using System.Collections.Generic;
using UnityEngine;

public static class AdColony {

	static List<string> zones = new List<string> ();

	public static string StatusForZone (string zoneID) {
		return zones.Contains (zoneID) ? "active" : "unknown";
	}

	public static void Configure (string appVersion, string appID, params string[] zoneIDs) {
		zones.AddRange (zoneIDs);
		Debug.Log ("AdColony: configured " + appID + " (" + appVersion + ") zones " + string.Join (", ", zoneIDs));
	}
}
