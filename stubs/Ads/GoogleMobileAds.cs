// Stand-in for the Google Mobile Ads SDK: it says which interstitial it would show.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd {
		private readonly string _adUnitId;
		private bool _loaded;

		public InterstitialAd(string adUnitId) {
			_adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			_loaded = true;
		}

		public void Show() {
			if (_loaded) {
				Debug.Log("AdMob: interstitial of unit " + _adUnitId);
			}
		}
	}
}
