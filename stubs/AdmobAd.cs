// Stand-in for the AdMob plugin: no ad is shown; each request is printed.
using UnityEngine;

public class AdmobAd {

	public enum AdLayout {
		TOP,
		BOTTOM
	}

	static AdmobAd instance = new AdmobAd ();

	public static AdmobAd Instance () {
		return instance;
	}

	public void ShowBannerAd () {
		Debug.Log ("AdMob: banner shown");
	}

	public void RepositionBannerAd (AdLayout layout) {
		Debug.Log ("AdMob: banner moved to " + layout);
	}
}
