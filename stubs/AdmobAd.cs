// Stand-in for the AdMob ads plug-in: no ad service; it prints that an interstitial ad is shown.
using UnityEngine;

public class AdmobAd {
	static AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance () {
		return instance;
	}

	public void ShowInterstitialAd () {
		Debug.Log("AdmobAd: interstitial ad shown");
	}
}
