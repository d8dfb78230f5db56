using UnityEngine;
using GoogleMobileAds.Api;

public class Adup : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Start runs once per component, so the ad shows once.
		AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID");

	}
}
