// Stand-ins for the other ad networks' plugins (AdColony, Amazon Mobile Ads, Chartboost, Unity
// Ads, Upsight), ad services that are not rebuilt: an ad asked for is ready on a later frame, and
// a shown ad is printed and kept in Host.shown.
using System.Collections.Generic;
using UnityEngine;

public static class AdColony {
	public delegate void VideoFinishedDelegate(bool ad_was_shown);
	public static VideoFinishedDelegate OnVideoFinished;
	static List<string> ready = new List<string>();

	static AdColony() {
		Host.resetting += () => ready.Clear();
	}

	public static void Configure(string appVersion, string appID, params string[] zoneIDs) {
		Host.Post(() => ready.AddRange(zoneIDs));
	}

	public static bool IsVideoAvailable(string zoneID) {
		return ready.Contains(zoneID);
	}

	// The zone loads its next video once this one has played.
	public static void ShowVideoAd(string zoneID) {
		ready.Remove(zoneID);
		Host.Show("AdColony video " + zoneID);
		Host.Post(() => {
			ready.Add(zoneID);
			if (OnVideoFinished != null) {
				OnVideoFinished(true);
			}
		});
	}
}

public class AmazonAds {
	static AmazonAds mCurrent;

	static AmazonAds() {
		Host.resetting += () => mCurrent = null;
	}

	public static AmazonAds current {
		get { return mCurrent ?? (mCurrent = new AmazonAds()); }
	}

	public bool InterstitialLoaded { get; private set; }

	public void CreateBanner() {
		Host.Show("Amazon banner");
	}

	public void HideBanner(bool destroy) {
		Host.Show("Amazon banner hidden");
	}

	public void RequestInterstitials() {
		Host.Post(() => InterstitialLoaded = true);
	}

	public void ShowInterstitials() {
		InterstitialLoaded = false;
		Host.Show("Amazon interstitial");
	}
}

public static class Chartboost {
	static string appID;
	static List<string> cached = new List<string>();

	static Chartboost() {
		Host.resetting += () => {
			appID = null;
			cached.Clear();
		};
	}

	public static void Init(string chartboostAppID, string appSignature) {
		appID = chartboostAppID;
	}

	public static void CacheInterstitial(string location) {
		cache("interstitial " + location);
	}

	public static bool HasInterstitial(string location) {
		return cached.Contains("interstitial " + location);
	}

	public static void ShowInterstitial(string location) {
		show("interstitial " + location);
	}

	public static void CacheMoreApps(string location) {
		cache("more apps " + location);
	}

	public static bool HasMoreApps(string location) {
		return cached.Contains("more apps " + location);
	}

	public static void ShowMoreApps(string location) {
		show("more apps " + location);
	}

	// Nothing is cached before Init.
	static void cache(string ad) {
		if (appID != null) {
			Host.Post(() => cached.Add(ad));
		}
	}

	static void show(string ad) {
		cached.Remove(ad);
		Host.Show("Chartboost " + ad);
	}
}

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		static bool ready;

		static Advertisement() {
			Host.resetting += () => ready = false;
		}

		public static void Initialize(string appId) {
			// Here the SDK turns ready one posted step after Initialize, with no network request.
			// The Unity Ads SDK becomes ready only once it has fetched an ad, which can take
			// seconds or fail.
			Host.Post(() => ready = true);
		}

		public static bool IsReady() {
			return ready;
		}

		// The next video loads once this one has played.
		public static void Show() {
			ready = false;
			Host.Show("Unity Ads video");
			Host.Post(() => ready = true);
		}
	}
}

public static class Upsight {
	static string appToken;
	static List<string> ready = new List<string>();

	static Upsight() {
		Host.resetting += () => {
			appToken = null;
			ready.Clear();
		};
	}

	public static void init(string upsightAppToken, string appSecret) {
		appToken = upsightAppToken;
	}

	// Nothing loads before init.
	public static void preloadContentRequest(string placement) {
		if (appToken != null) {
			Host.Post(() => ready.Add(placement));
		}
	}

	public static bool isContentReady(string placement) {
		return ready.Contains(placement);
	}

	public static void sendContentRequest(string placement) {
		ready.Remove(placement);
		Host.Show("Upsight " + placement);
	}
}
