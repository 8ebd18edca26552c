// Plain stand-ins for the phone's ad, tracking and share services (Heyzap, AdsManager, AppTrackerAndroid,
// SocialNetworks): each keeps what was asked of it and prints one line; nothing is fetched or shown.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static string publisherId;
		public static void start(string publisherId, int options) { HeyzapAds.publisherId = publisherId; Debug.Log("Heyzap started"); }
	}

	public static class HZInterstitialAd
	{
		public static int fetched, shown;
		public static void Fetch() { fetched++; Debug.Log("Heyzap interstitial fetched"); }
		public static void Show() { shown++; Debug.Log("Heyzap interstitial shown"); }
	}
}

public class AdsManager
{
	internal static AdsManager shared;
	public string admobBannerID, admobIntertitialID, HeyzapPublisherID;
	public bool showBannerAtTop = true, initialized, bannerShown;
	public int interstitialsShown;

	public static AdsManager SharedObject() { return shared ?? (shared = new AdsManager()); }
	public void Initialize() { initialized = true; Debug.Log("Ads initialised"); }
	public void ShowBanner() { if (!bannerShown) Debug.Log("Banner shown"); bannerShown = true; }
	public void HideBanner() { bannerShown = false; Debug.Log("Banner hidden"); }
	public void ShowAdmobInterstitial() { interstitialsShown++; Debug.Log("Interstitial shown"); }
	public void HideAdmobInterstitial() { Debug.Log("Interstitial hidden"); }
}

public static class AppTrackerAndroid
{
	public static string cached;
	public static void loadModuleToCache(string module) { cached = module; Debug.Log("Cached " + module); }
}

public static class SocialNetworks
{
	public static string shared;
	public static void ShareURL(string title, string url) { shared = title + url; Debug.Log("Share " + title + url); }
}
