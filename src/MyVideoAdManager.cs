/*
 * Passes a failed video request to the next network in AdNetworkNames by sending PlayVideo to the
 * manager at that index, and adds COIN_WATCH_VIDEO to the coins saved in PlayerPrefs.
 */
using UnityEngine;

public class MyVideoAdManager : MonoBehaviour {

	//The video ad networks in the order they are tried, and their managers
	public string[] AdNetworkNames;
	public GameObject[] AdNetworkManagers;

	public void ShowVideo_TryAnother(string failedAdNetwork)
	{
		// An unknown name gives -1, so the first network is tried.
		int next = System.Array.IndexOf(AdNetworkNames, failedAdNetwork) + 1;
		if(next < AdNetworkNames.Length)
			AdNetworkManagers[next].SendMessage("PlayVideo");
		else
			Debug.Log("MyVideoAdManager. No video ad network left after " + failedAdNetwork);
	}

	public void giveCoinsForPlayingVideo()
	{
		MyPlayerPrefsManager.saveCoin(MyPlayerPrefsManager.loadCoin() + MyGameConstants.COIN_WATCH_VIDEO);
		Debug.Log("MyVideoAdManager. Coins: " + MyPlayerPrefsManager.loadCoin());
	}
}
