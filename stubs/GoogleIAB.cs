// Stand-in for the Google Play in-app billing plug-in: no billing service; every purchase answers unpaid and grants nothing.
using UnityEngine;

public class GoogleIAB {
	static GoogleIAB instance = new GoogleIAB();

	public static GoogleIAB Instance () {
		return instance;
	}

	public void Purchase (string sku) {
		Debug.Log("GoogleIAB: purchase of " + sku + " not paid, nothing granted");
	}
}
