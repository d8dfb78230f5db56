using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Shows AdMob interstitials; scripts reach it through Singleton.
/// </summary>
public class AdManager : MonoBehaviour {

	public string _interstitialUnitId = "YOUR_ADMOB_INTERSTITIAL_ID";

	public void mostrar_interstitial(){
		InterstitialAd interstitial = new InterstitialAd(_interstitialUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
		interstitial.Show();
	}
}
