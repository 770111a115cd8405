/*
 * Passes a failed banner or interstitial request on to the next network in AdNetworkNames by
 * sending the same message to the manager at that index of AdNetworkManagers; ShowBanner also
 * carries BannerSize.
 */
using UnityEngine;

public class MyAdNetworkSelectManager : MonoBehaviour {

	//The ad networks in the order they are tried, and their managers
	public string[] AdNetworkNames;
	public GameObject[] AdNetworkManagers;
	public MyBannerSizeEnum BannerSize;

	public void ShowBanner_TryAnother(string failedAdNetwork)
	{
		TryAnother(failedAdNetwork, "ShowBanner", BannerSize);
	}

	public void ShowInterstitial_TryAnother(string failedAdNetwork)
	{
		TryAnother(failedAdNetwork, "ShowInterstitial", null);
	}

	void TryAnother(string failedAdNetwork, string methodName, object value)
	{
		// An unknown name gives -1, so the first network is tried; with names {"flurry"}, a failed
		// flurry gives 1, equal to the length, so only a log line follows.
		int next = System.Array.IndexOf(AdNetworkNames, failedAdNetwork) + 1;
		if(next < AdNetworkNames.Length)
			AdNetworkManagers[next].SendMessage(methodName, value);
		else
			Debug.Log("MyAdNetworkSelectManager. No ad network left after " + failedAdNetwork + " for " + methodName);
	}
}
