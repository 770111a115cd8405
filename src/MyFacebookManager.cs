/*
 * Runs a Facebook share flow in which each public entry point stores in shareScreenshot whether a
 * photo post or a feed post is wanted. It then initializes the SDK, logs in, or acts at once,
 * depending on SDK state. FB.Init hands control to FacebookLogin, and FacebookLoginCallback reads
 * shareScreenshot to choose FacebookFeed or the TakeScreenshot coroutine, so the flag must be set
 * before the chain starts. FacebookFeed grants coins, updates the label and disables the share
 * button right after calling FB.Feed, without waiting for its callback.
 */
using UnityEngine;
using System.Collections;
using Facebook;
using System.Collections.Generic;

public class MyFacebookManager : MonoBehaviour
{


	public UILabel TopBarCoinLabel;

	public UIButton FacebookAppShareButton;

	/// <summary>
	/// Read only in FacebookLoginCallback, which runs after the asynchronous init and login, so it
	/// carries the caller's choice across those callbacks.
	/// </summary>
	private bool shareScreenshot;

	public void FacebookAppShareForCoins()
	{
		Debug.Log("Facebook. FacebookAppShareForCoins");
		shareScreenshot = false;


		if(!FB.IsInitialized)
		{
			Debug.Log("Facebook. if (!FB.IsInitialized)");
			FacebookInitialize();
		}
		else if(!FB.IsLoggedIn)
		{
			Debug.Log("Facebook. if (!FB.IsLoggedIn)");
			FacebookLogin();
		}
		else
		{
			Debug.Log("Facebook. if (is Initialized and Logged)");
			FacebookFeed();
		}


	}

	public void FacebookAppShareScreenshot()
	{
		Debug.Log("Facebook. FacebookAppShareForCoins");
		shareScreenshot = true;
		
		
		if(!FB.IsInitialized)
		{
			Debug.Log("Facebook. if (!FB.IsInitialized)");
			FacebookInitialize();
		}
		else if(!FB.IsLoggedIn)
		{
			Debug.Log("Facebook. if (!FB.IsLoggedIn)");
			FacebookLogin();
		}
		else
		{
			Debug.Log("Facebook. if (is Initialized and Logged)");
			StartCoroutine(TakeScreenshot());
		}
		
		
	}


	

	void FacebookInitialize()
	{
		Debug.Log("Facebook. FacebookInitialize()");
		// FacebookLogin is the init completion callback, so a share started before init continues
		// straight into login.
		FB.Init(FacebookLogin, OnHideUnity, null);
	}

	void FacebookLogin()
	{
		Debug.Log("Facebook. FacebookLogin()");
		// Requests the "email" permission; the result always goes to FacebookLoginCallback,
		// whichever entry point started the flow.
		FB.Login("email", FacebookLoginCallback);
	}

	void FacebookFeed()
	{
		Debug.Log("Facebook. FacebookFeed()");

		FB.Feed
		(
			string.Empty,
			MyGameConstants.APP_WEB_URL,
			Localization.Get("AppName"),
			MyGameConstants.COMPANY_URL,
			MyGameConstants.APP_DESCRIPTION,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			null,
			GiveCoinsForFacebookAppShare
		);

		// Example: with 400 coins stored, 650 is saved; the label shows the same sum only if it
		// exists and is enabled.
		int CurrentCoinAmount = MyPlayerPrefsManager.loadCoin();
		MyPlayerPrefsManager.saveCoin(CurrentCoinAmount + MyGameConstants.COIN_FACEBOOK_APP_SHARE);
		if(TopBarCoinLabel!=null && TopBarCoinLabel.enabled ==true)
		{
			TopBarCoinLabel.text = (CurrentCoinAmount + MyGameConstants.COIN_FACEBOOK_APP_SHARE).ToString();
		}

		MyPlayerPrefsManager.saveIfSharedAppUsingFacebook(1);
		// No null check here, so FacebookAppShareButton must be assigned before a feed share runs.
		FacebookAppShareButton.isEnabled = false;

	}


	void FacebookLoginCallback(FBResult result)
	{
		// A cancelled or failed login ends the flow silently; the user must tap again.
		if(!FB.IsLoggedIn)
			return;
		if(shareScreenshot)
			StartCoroutine(TakeScreenshot());
		else
			FacebookFeed();
	}
	
	void GiveCoinsForFacebookAppShare(FBResult response){}


	void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Facebook. OnHideUnity(bool isGameShown) isGameShown=" + isGameShown);
	}


	/// <summary>
	/// Starts the capture directly, with no init or login check, so the SDK must already be ready.
	/// </summary>
	public void FacebookTakeScreenshot()
	{
		
		StartCoroutine(TakeScreenshot());
	}
	
	IEnumerator TakeScreenshot()
	{
		// Waiting for end of frame lets ReadPixels read the fully rendered frame rather than a
		// partial one.
		yield return new WaitForEndOfFrame();
		
		var width = Screen.width;
		var height = Screen.height;
		var tex = new Texture2D( width, height, TextureFormat.RGB24, false );
		// Read screen contents into the texture
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0 );
		tex.Apply();
		byte[] screenshot = tex.EncodeToPNG();
		// The texture is only needed to produce the PNG bytes, so it is released right after
		// encoding.
		Destroy(tex);
		
		var wwwForm = new WWWForm();
		wwwForm.AddBinaryData( "image", screenshot, "InteractiveConsole.png" );
		wwwForm.AddField( "message", "herp derp.  I did a thing!  Did I do this right?" );
		
		// Posts the multipart form with the PNG under "image" to the current user's photos.
		FB.API( "me/photos", Facebook.HttpMethod.POST, TakeScreenshotCallback, wwwForm );
	}
	
	void TakeScreenshotCallback(FBResult result)
	{

	}
	
	
	

}
