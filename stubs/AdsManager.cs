/*
 * Stand-in for the ad service (an outside SDK, not rebuilt here): it prints what it was asked and
 * shows no ad. One instance lives on the kept scene object "AdmobBannerPersistent", so that the
 * "HideBanner" message sent there has a receiver; SharedObject makes it when no scene holds it.
 */
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	private static AdsManager instance;

	public static AdsManager SharedObject()
	{
		if (!instance)
			new GameObject("AdmobBannerPersistent").AddComponent<AdsManager>();
		return instance;
	}

	public void Awake()
	{
		if (instance && instance != this)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void ShowBanner() => Debug.Log("Ads: show banner");

	public void HideBanner() => Debug.Log("Ads: hide banner");

	public void HideAdmobInterstitial() => Debug.Log("Ads: hide interstitial");
}
