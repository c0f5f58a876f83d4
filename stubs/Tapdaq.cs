// Stand-in for the Tapdaq ad SDK, an ad service that cannot be had here: it serves no real ads. A
// named tag gets a native ad with a blank 1x1 placeholder texture, an empty tag none; impressions,
// clicks and analytics events are kept and printed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Tapdaq {
	public enum TDNativeAdType { TDNativeAdType1x1Small, TDNativeAdType1x1Large }

	public class TDNativeAd {
		public Texture2D texture;
		public void LoadTexture(Action<TDNativeAd> onLoaded) { onLoaded(this); }
	}

	public static class AdManager {
		public static List<TDNativeAd> impressions = new List<TDNativeAd>(), clicks = new List<TDNativeAd>();

		public static TDNativeAd GetNativeAd(TDNativeAdType type, string tag) {
			return string.IsNullOrEmpty(tag) ? null : new TDNativeAd { texture = new Texture2D(1, 1) };
		}
		public static void SendNativeImpression(TDNativeAd ad) { impressions.Add(ad); Console.WriteLine("Tapdaq: impression sent"); }
		public static void SendNativeClick(TDNativeAd ad) { clicks.Add(ad); Console.WriteLine("Tapdaq: click sent"); }
	}

	public static class TapdaqManager {
		public static List<string> events = new List<string>();
		public static void LogGAEvent(string gaEvent) { events.Add(gaEvent); Console.WriteLine("Tapdaq event: " + gaEvent); }
	}
}
