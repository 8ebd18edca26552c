/*
 * Sets up the shared AdsManager and Heyzap in Awake, shows a bottom banner, fetches an
 * interstitial and caches a video module; Start then shows the interstitial after four seconds.
 */
using System;
using UnityEngine;
using System.Collections;
using Heyzap;

[Serializable]
public class AdsInitializer : MonoBehaviour
{
	public virtual void Awake()
	{
		AdsManager adsManager = AdsManager.SharedObject();
		adsManager.admobBannerID = "YOUR_ADMOB_BANNER_ID";
		adsManager.showBannerAtTop = false;
		adsManager.admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
		adsManager.HeyzapPublisherID = "YOUR_HEYZAP_PUBLISHER_ID";
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", 0);
		adsManager.Initialize();
		adsManager.ShowBanner();
		// Fetch runs in Awake, before the delayed Show that Start schedules.
		HZInterstitialAd.Fetch();
		this.CachevideoAd();
	}

	public virtual void CachevideoAd()
	{
		AppTrackerAndroid.loadModuleToCache("video");
		Debug.Log("cashe Video Ad");
	}

	public virtual IEnumerator showAdCoroutine()
	{
		yield return new WaitForSeconds(4);
		HZInterstitialAd.Show();
	}

	public virtual void Start()
	{
		this.StartCoroutine(this.showAdCoroutine());
	}

	public virtual void Main()
	{
	}
}
