// Stand-in for the Google Mobile Ads plugin (AdMob), an ad service that is not rebuilt: a load
// completes on a later frame, and a shown ad is printed and kept in Host.shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {

	public enum AdSize {
		SmartBanner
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

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<EventArgs> AdFailedToLoad;

		public BannerView(string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Host.Post(() => {
				if (AdLoaded != null) {
					AdLoaded(this, EventArgs.Empty);
				}
			});
		}

		public void Show() {
			Host.Show("AdMob banner " + adUnitId);
		}

		public void Hide() {
			Host.Show("AdMob banner hidden");
		}

		public void Destroy() {
			Host.Show("AdMob banner destroyed");
		}
	}

	public class InterstitialAd {
		string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Host.Post(() => loaded = true);
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			loaded = false;
			Host.Show("AdMob interstitial " + adUnitId);
		}
	}
}
