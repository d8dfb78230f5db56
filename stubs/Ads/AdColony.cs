// Stand-in for the AdColony SDK: it says which video ad it would play.
using UnityEngine;

public static class AdColony {
	public static void ShowVideoAd(string zoneID) {
		Debug.Log("AdColony: video ad of zone " + zoneID);
	}
}
