/*
 * Fills the in-app ad screen. Each enable and each resume clears the grid, then either posts
 * platform and language to IN_APP_AD_URL or, with no network, shows the internet notice. The reply
 * is a '|'-separated list, four fields per app (name, description, icon, URL), and each record
 * becomes a button whose click opens its URL.
 */
using UnityEngine;
using System.Collections;

public class MyInAppAdManager : MonoBehaviour {

	public GameObject LblAdOrder_Prefab;
	public GameObject lbl_verifyInternet;
	public GameObject lbl_loading;
	public GameObject BackButton;

	void Awake()
	{


		if(BackButton!=null)
			UIEventListener.Get(BackButton).onClick = BackButtonOnClick;
		
	}

	void OnEnable()
	{
		DestroyInAppAdButtons();
		
		if(IsThereInternetConnection())
		{

			lbl_verifyInternet.SetActive(false);
			lbl_loading.SetActive(true);
			StartCoroutine(loadAdsNew());
			
		}
		else
		{
			lbl_verifyInternet.SetActive(true);
			lbl_loading.SetActive(false);

		}
		
	}

	/// <summary>
	/// Resuming from pause reruns OnEnable, so the list is rebuilt on each resume.
	/// </summary>
	void OnApplicationPause(bool pause)
	{
		if (!pause) {
			OnEnable();
				}

	}


	
	void DestroyInAppAdButtons()
	{
		GameObject Grid = GameObject.Find ("/UI Root/Camera/InAppAdScreen/Scrollview/Grid");
		// Clears every entry from an earlier load, so reloads never stack duplicates.
		while (Grid.transform.childCount > 0) 
		{
			NGUITools.Destroy (Grid.transform.GetChild(0).gameObject);
		}
		//reset the Scrollpanel
		Grid.GetComponent<UIGrid>().Reposition();
	}

	private void BackButtonOnClick(GameObject receivedObj)
	{
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		GameObject.Find("GameManager").GetComponent <MyScreensLoader>().GoBack();
	}

	IEnumerator loadAdsNew()
	{

		WWWForm form = new WWWForm();
		form.AddField("platform", MyGameConstants.IN_APP_AD_PLATFORM);
		form.AddField("language", Localization.language);
		
		WWW InAppAdData = new WWW(MyGameConstants.IN_APP_AD_URL,form);
		yield return InAppAdData;
		
		lbl_loading.SetActive(false);
		// On an error the loading label is already hidden, so only the internet notice remains.
		if (InAppAdData.error != null) { //In case no internet connection
			
			Debug.Log(InAppAdData.error);
			lbl_verifyInternet.SetActive(true);
		} else {
			showAd(InAppAdData.text);
		}

	}
	
	//Show IN-APP ads
	void showAd(string adString){
		
		GameObject Grid = GameObject.Find ("/UI Root/Camera/InAppAdScreen/Scrollview/Grid");
		string[] parts = adString.Split ('|');
		// Leftover fields are ignored: 9 parts from a trailing '|' still give 9/4 = 2 apps.
		int appCounts = parts.Length/4;
		
		for (int i = 0; i < appCounts; i++) 
		{
			
			GameObject newInAppAd_GO = NGUITools.AddChild (Grid,LblAdOrder_Prefab);
			// Names run 7000, 7001 and so on from PREFIX_IP_APP_AD_ID.
			newInAppAd_GO.name = (MyGameConstants.PREFIX_IP_APP_AD_ID + i).ToString ();
			
			MyInAppAdButtonManager myButtonManager = newInAppAd_GO.GetComponent<MyInAppAdButtonManager>();
			// The shown order is one-based, while the object name is zero-based.
			myButtonManager.appOrder = (i+1).ToString();
			myButtonManager.appName =  parts[(4*i)+0];
			// Turns "<br>" markers from the server into line breaks.
			myButtonManager.appDescription = parts[(4*i)+1].Replace("<br>", "\n");
			myButtonManager.appIcon = parts[(4*i) + 2];
			myButtonManager.appURL = parts [(4 * i) + 3];

			UIEventListener.Get(newInAppAd_GO).onClick = AdButtonOnClick;
			
		}
		
		Grid.GetComponent<UIGrid>().Reposition();
		//reset the Scroll Panel
		GameObject Scrollview = GameObject.Find ("/UI Root/Camera/InAppAdScreen/Scrollview");
		// Resets the scroll bar to 0 so the new list shows from the top.
		Scrollview.GetComponent<UIScrollBar> ().value = 0;
		
	}

	void AdButtonOnClick(GameObject ReceivedGO)
	{
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		
		Application.OpenURL (ReceivedGO.GetComponent<MyInAppAdButtonManager>().appURL);

	}

	bool IsThereInternetConnection()
	{

		// Reachability only means some network exists; a failed server request is handled later in
		// loadAdsNew.
		if (Application.internetReachability != NetworkReachability.NotReachable){
			return true;
		}else{
			return false;
		}


	}
}
