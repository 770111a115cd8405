/*
 * Bridges the game's ad requests to the Flurry Android plugin: ShowBanner, ShowInterstitial and
 * PlayVideo fetch ads for a named space, and the plugin's events decide what happens next.
 * Handlers are attached in OnEnable and detached in OnDisable, so events reach this component only
 * while it is enabled. When an ad arrives, the banner and interstitial are displayed once per
 * fetch, guarded by isBannerVisible and isInterstitialVisible, which the show methods reset. A
 * failed or missing ad hands the request to the fallback in MyAdNetworkSelectManager or
 * MyVideoAdManager, tagged "flurry", and a finished video grants coins.
 */
using UnityEngine;


public class MyFlurryManager : MonoBehaviour 
{
	/// <summary>
	/// Must carry a MyAdNetworkSelectManager component; it is looked up on each banner or
	/// interstitial failure.
	/// </summary>
	public GameObject AdNetworkSelectManager;
	public MyVideoAdManager VideoAdManager;
	/// <summary>
	/// Stops a repeated receive event for the same fetch from displaying the banner twice;
	/// ShowBanner clears it before each fetch.
	/// </summary>
	private bool isBannerVisible;
	private bool isInterstitialVisible;
	
	void OnEnable()
	{
		// Listen to all impression-related events
		FlurryAndroidManager.adAvailableForSpaceEvent	+= adAvailableForSpaceEvent;
		FlurryAndroidManager.adNotAvailableForSpaceEvent+= adNotAvailableForSpaceEvent;
		FlurryAndroidManager.onAdClosedEvent			+= onAdClosedEvent;
		FlurryAndroidManager.onApplicationExitEvent		+= onApplicationExitEvent;
		FlurryAndroidManager.onRenderFailedEvent		+= onRenderFailedEvent;
		FlurryAndroidManager.spaceDidFailToReceiveAdEvent	+= spaceDidFailToReceiveAdEvent;
		FlurryAndroidManager.spaceDidReceiveAdEvent		+= spaceDidReceiveAdEvent;
		FlurryAndroidManager.onAdClickedEvent			+= onAdClickedEvent;
		FlurryAndroidManager.onAdOpenedEvent			+= onAdOpenedEvent;
		FlurryAndroidManager.onVideoCompletedEvent		+= onVideoCompletedEvent;
	}
	
	
	void OnDisable()
	{
		// Remove all event handlers
		FlurryAndroidManager.adAvailableForSpaceEvent -= adAvailableForSpaceEvent;
		FlurryAndroidManager.adNotAvailableForSpaceEvent-= adNotAvailableForSpaceEvent;
		FlurryAndroidManager.onAdClosedEvent 			-= onAdClosedEvent;
		FlurryAndroidManager.onApplicationExitEvent	-= onApplicationExitEvent;
		FlurryAndroidManager.onRenderFailedEvent 		-= onRenderFailedEvent;
		FlurryAndroidManager.spaceDidFailToReceiveAdEvent-= spaceDidFailToReceiveAdEvent;
		FlurryAndroidManager.spaceDidReceiveAdEvent 	-= spaceDidReceiveAdEvent;
		FlurryAndroidManager.onAdClickedEvent 			-= onAdClickedEvent;
		FlurryAndroidManager.onAdOpenedEvent 			-= onAdOpenedEvent;
		FlurryAndroidManager.onVideoCompletedEvent 	-= onVideoCompletedEvent;
	}
	
	void Start () 
	{
		FlurryAndroid.onStartSession( MyGameConstants.FLURRY_APP_API_KEY, true, false );
		
	}

	public void ShowBanner(MyBannerSizeEnum selectedBannerSize)
	{
		// Empty means no banner is wanted; any other size fetches the same top banner placement,
		// since the size is not used further.
		if(selectedBannerSize == MyBannerSizeEnum.Empty)
			return;
		
		isBannerVisible = false;
		FlurryAndroid.fetchAdsForSpace(MyGameConstants.FLURRY_ID_BANNER, FlurryAdPlacement.FlurryAdPlacement_BANNER_TOP);
	}

	public void ShowInterstitial ()
	{
		isInterstitialVisible = false;
		FlurryAndroid.fetchAdsForSpace(MyGameConstants.FLURRY_ID_INTERSTITIAL, FlurryAdPlacement.FlurryAdPlacement_INTERSTITIAL);

		
	}

	public void PlayVideo()
	{
		// Video has no visibility flag, so every receive event for the video space displays it.
		FlurryAndroid.fetchAdsForSpace(MyGameConstants.FLURRY_ID_VIDEO, FlurryAdPlacement.FlurryAdPlacement_INTERSTITIAL);
	}


	public void DestroyBanner()
	{
		Debug.Log("My Flurry DestroyBanner");
		FlurryAndroid.removeAd(MyGameConstants.FLURRY_ID_BANNER);
	}
	

	
	void adAvailableForSpaceEvent( string adSpace )
	{
		Debug.Log( "My Flurry adAvailableForSpaceEvent: " + adSpace);
	}
	
	
	/// <summary>
	/// The space name picks the branch; a name matching none of the three ids is only logged.
	/// </summary>
	void adNotAvailableForSpaceEvent( string adSpace )
	{
		Debug.Log( "My Flurry adNotAvailableForSpaceEvent: " + adSpace);

		if(adSpace.Equals(MyGameConstants.FLURRY_ID_BANNER))
		{
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowBanner_TryAnother("flurry");
			isBannerVisible = false;
		}
		else if(adSpace.Equals(MyGameConstants.FLURRY_ID_INTERSTITIAL))
		{
			// The interstitial and video spaces are removed before falling back, while the banner
			// branch falls back without removing.
			FlurryAndroid.removeAd(adSpace);
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowInterstitial_TryAnother("flurry");
			isInterstitialVisible = false;

		}
		else if(adSpace.Equals(MyGameConstants.FLURRY_ID_VIDEO))
		{
			FlurryAndroid.removeAd(adSpace);
			VideoAdManager.ShowVideo_TryAnother("flurry");

		}
	}
	
	
	/// <summary>
	/// Same branching as adNotAvailableForSpaceEvent, so either failure event sends the request to
	/// the next network.
	/// </summary>
	void spaceDidFailToReceiveAdEvent( string adSpace )
	{
		Debug.Log( "My Flurry spaceDidFailToReceiveAdEvent: " + adSpace);

		if(adSpace.Equals(MyGameConstants.FLURRY_ID_BANNER))
		{
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowBanner_TryAnother("flurry");
			isBannerVisible = false;
		}
		else if(adSpace.Equals(MyGameConstants.FLURRY_ID_INTERSTITIAL))
		{
			FlurryAndroid.removeAd(adSpace);
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowInterstitial_TryAnother("flurry");
			isInterstitialVisible = false;
			
		}
		else if(adSpace.Equals(MyGameConstants.FLURRY_ID_VIDEO))
		{
			FlurryAndroid.removeAd(adSpace);
			VideoAdManager.ShowVideo_TryAnother("flurry");
			
		}
	}
	
	
	void spaceDidReceiveAdEvent( string	adSpace )
	{
		Debug.Log( "My Flurry spaceDidReceiveAdEvent: " + adSpace);

		if(adSpace.Equals(MyGameConstants.FLURRY_ID_BANNER))
		{
			// Only the first receive after ShowBanner displays; later ones are ignored until
			// ShowBanner resets the flag.
			if(!isBannerVisible)
			{
				FlurryAndroid.displayAd(MyGameConstants.FLURRY_ID_BANNER, FlurryAdPlacement.FlurryAdPlacement_BANNER_TOP, 1000);
				isBannerVisible = true;
			}
		}
		else if(adSpace.Equals(MyGameConstants.FLURRY_ID_INTERSTITIAL))
		{
			if(!isInterstitialVisible)
			{
				FlurryAndroid.displayAd(MyGameConstants.FLURRY_ID_INTERSTITIAL, FlurryAdPlacement.FlurryAdPlacement_INTERSTITIAL, 1000);
				isInterstitialVisible = true;
			}
		}
		else if(adSpace.Equals(MyGameConstants.FLURRY_ID_VIDEO))
		{
			FlurryAndroid.displayAd(MyGameConstants.FLURRY_ID_VIDEO, FlurryAdPlacement.FlurryAdPlacement_INTERSTITIAL, 1000);
		}
	}
	
	
	void onVideoCompletedEvent( string	adSpace )
	{
		// The video space is removed before coins are granted, so each completion pays once
		// through giveCoinsForPlayingVideo.
		FlurryAndroid.removeAd(adSpace);
		Debug.Log( "My Flurry onVideoCompletedEvent: " + adSpace);
		VideoAdManager.giveCoinsForPlayingVideo();

	}

	void onAdClosedEvent( string	adSpace )
	{
		Debug.Log( "My Flurry onAdClosedEvent: " + adSpace);
		// Removing the closed space lets the next fetch for it start fresh.
		FlurryAndroid.removeAd(adSpace);
	}
	
	/// <summary>
	/// These remaining handlers only log; they change no state.
	/// </summary>
	void onApplicationExitEvent( string	adSpace )
	{
		Debug.Log( "My Flurry onApplicationExitEvent: " + adSpace);
	}
	
	void onRenderFailedEvent( string	adSpace )
	{
		Debug.Log( "My Flurry onRenderFailedEvent: " + adSpace);
	}
	
	void onAdClickedEvent( string	adSpace )
	{
		Debug.Log( "My Flurry onAdClickedEvent: " + adSpace);
	}
	
	void onAdOpenedEvent( string	adSpace )
	{
		Debug.Log( "My Flurry onAdOpenedEvent: " + adSpace);
	}

}
