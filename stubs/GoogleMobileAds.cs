// Stand-in for the ad service's plug-in (GoogleMobileAds.Api): shows no ad, it says when the banner
// would be shown and hidden.
using UnityEngine;

namespace GoogleMobileAds.Api {

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition {
		Top
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class BannerView {
		string adUnitId;
		AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request) {
			Debug.Log("banner ad loaded: " + adUnitId + " shown at " + position);
		}

		public void Hide() {
			Debug.Log("banner ad hidden");
		}
	}
}
