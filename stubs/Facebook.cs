// Stand-in for the Facebook SDK for Unity (a sign-in service, not rebuilt): Init and Login succeed
// and call back; Feed and API log what they would post, then call back.
using System.Collections.Generic;
using System.Linq;
using Facebook;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { GET, POST }

	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isUnityShown);

	public delegate void FacebookDelegate(FBResult result);
}

/// <summary>
/// FBResult carries nothing here, so a callback cannot read a response or an error from it, unlike
/// the SDK's result, which holds the response text and any error.
/// </summary>
public class FBResult {}

public static class FB
{
	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity, string authResponse)
	{
		Debug.Log("FB.Init");
		IsInitialized = true;
		onInitComplete();
	}

	public static void Login(string scope, FacebookDelegate callback)
	{
		Debug.Log("FB.Login: " + scope);
		IsLoggedIn = true;
		callback(new FBResult());
	}

	public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, FacebookDelegate callback)
	{
		Debug.Log("FB.Feed: link=" + link + " linkName=" + linkName + " linkCaption=" + linkCaption + " linkDescription=" + linkDescription);
		callback(new FBResult());
	}

	public static void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData)
	{
		Debug.Log("FB.API " + method + " " + query + ": " + string.Join(", ", formData.content.Select(part => part.Headers.ContentDisposition.Name + "="
			+ (part.Headers.ContentDisposition.FileName ?? part.ReadAsStringAsync().Result) + " (" + part.Headers.ContentLength + " bytes)")));
		callback(new FBResult());
	}
}
