// Stand-in for the Flurry Android ad plugin (an ad service, not rebuilt): the calls are logged, and the
// ad network's answers come in through FlurryAndroidManager's methods, called here by the host.
using System;
using UnityEngine;

public enum FlurryAdPlacement { FlurryAdPlacement_BANNER_TOP, FlurryAdPlacement_INTERSTITIAL }

public static class FlurryAndroid
{
	/// <summary>
	/// Only the key is used here: initializeAds and enableTestAds are ignored, whereas the plugin
	/// uses them to start loading ads and to ask for test ads.
	/// </summary>
	public static void onStartSession(string apiKey, bool initializeAds, bool enableTestAds)
	{
		Debug.Log("FlurryAndroid.onStartSession: " + apiKey);
	}

	public static void fetchAdsForSpace(string adSpace, FlurryAdPlacement adSize)
	{
		Debug.Log("FlurryAndroid.fetchAdsForSpace: " + adSpace + ", " + adSize);
	}

	public static void displayAd(string adSpace, FlurryAdPlacement adSize, long timeout)
	{
		Debug.Log("FlurryAndroid.displayAd: " + adSpace + ", " + adSize);
	}

	public static void removeAd(string adSpace)
	{
		Debug.Log("FlurryAndroid.removeAd: " + adSpace);
	}
}

public class FlurryAndroidManager : MonoBehaviour
{
	public static event Action<string> adAvailableForSpaceEvent;
	public static event Action<string> adNotAvailableForSpaceEvent;
	public static event Action<string> onAdClosedEvent;
	public static event Action<string> onApplicationExitEvent;
	public static event Action<string> onRenderFailedEvent;
	public static event Action<string> spaceDidFailToReceiveAdEvent;
	public static event Action<string> spaceDidReceiveAdEvent;
	public static event Action<string> onAdClickedEvent;
	public static event Action<string> onAdOpenedEvent;
	public static event Action<string> onVideoCompletedEvent;

	public void adAvailableForSpace(string adSpace) { adAvailableForSpaceEvent?.Invoke(adSpace); }
	public void adNotAvailableForSpace(string adSpace) { adNotAvailableForSpaceEvent?.Invoke(adSpace); }
	public void onAdClosed(string adSpace) { onAdClosedEvent?.Invoke(adSpace); }
	public void onApplicationExit(string adSpace) { onApplicationExitEvent?.Invoke(adSpace); }
	public void onRenderFailed(string adSpace) { onRenderFailedEvent?.Invoke(adSpace); }
	public void spaceDidFailToReceiveAd(string adSpace) { spaceDidFailToReceiveAdEvent?.Invoke(adSpace); }
	public void spaceDidReceiveAd(string adSpace) { spaceDidReceiveAdEvent?.Invoke(adSpace); }
	public void onAdClicked(string adSpace) { onAdClickedEvent?.Invoke(adSpace); }
	public void onAdOpened(string adSpace) { onAdOpenedEvent?.Invoke(adSpace); }
	public void onVideoCompleted(string adSpace) { onVideoCompletedEvent?.Invoke(adSpace); }
}
