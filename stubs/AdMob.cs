// Stand-in for the AdMob plug-in's component on the object named "admob". No network: an
// interstitial that was requested is ready, and showing it prints that it was shown.
using UnityEngine;

public class AdMob : MonoBehaviour {
	bool loaded;

	void RequestInterstitial () {
		if (loaded) return;
		loaded = true;
		Debug.Log("AdMob: interstitial requested");
	}

	void ShowInterstitial () {
		Debug.Log(loaded ? "AdMob: interstitial shown" : "AdMob: no interstitial requested");
		loaded = false;
	}
}
