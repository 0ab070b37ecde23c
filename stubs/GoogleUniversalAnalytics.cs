// Stand-in for the Google Universal Analytics plug-in: no analytics server; sendEventHit prints the event hit.
using UnityEngine;

public class GoogleUniversalAnalytics {
	public void sendEventHit (string eventCategory, string eventAction, string eventLabel, int eventValue) {
		Debug.Log("GoogleUniversalAnalytics: event hit " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + eventValue);
	}
}
