// Stand-ins for the two ad plug-ins, not the plug-ins: they reach no network and print what they would show.
// An interstitial counts as cached or loaded from the call that asks for it until it is shown.
using System;

public static class ChartBoostAndroid {
	static bool cached;

	public static void init (string appId, string appSignature) {
		Console.WriteLine("chartboost init " + appId);
	}

	public static void onStart () {
	}

	public static void cacheInterstitial (string location) {
		cached = true;
	}

	public static bool hasCachedInterstitial (string location) {
		return cached;
	}

	public static void showInterstitial (string location) {
		Console.WriteLine("chartboost interstitial " + (cached ? "shown" : "not ready"));
		cached = false;
	}
}

namespace NewAdmob {

	public static class Admob {

		public static class Interstitial {
			public static bool loaded;

			public static bool IsLoaded () {
				return loaded;
			}
		}

		public static void BannerStart (string unitId) {
			Console.WriteLine("admob banner " + unitId);
		}

		public static void InterstitialStart (string unitId) {
			Interstitial.loaded = true;
		}

		public static void ShowInterstitial () {
			Console.WriteLine("admob interstitial " + (Interstitial.loaded ? "shown" : "not ready"));
			Interstitial.loaded = false;
		}
	}
}
