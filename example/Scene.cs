// The example host's scene: what the Unity scene file would hold, built as the player loads it.
using UnityEngine;

public static class Scene
{
	// Unloads the scene there is, then builds this one; its screens stay closed until opened.
	public static void Load()
	{
		// A copy of roots is walked because Destroy takes each object out of that list; objects
		// left from an earlier Load would otherwise still be found first by name.
		foreach (GameObject old in GameObject.roots.ToArray())
			NGUITools.Destroy(old);

		// Roots start inactive, so the components added below get no Awake or OnEnable until the
		// loop at the end, and by then their fields are set.
		GameObject gameManager = Root("GameManager");
		// MySoundManager's RequireComponent makes AddComponent add an AudioSource first.
		Root("SoundManager").AddComponent<MySoundManager>().SoundClick = new AudioClip { name = "click" };
		GameObject camera = Child(Root("UI Root"), "Camera");
		// This must come before the next line, which reads a MyScreensLoader from this object;
		// GetComponent gives null when there is none, and the assignment would then throw.
		gameManager.AddComponent<MyGameManager>();
		gameManager.GetComponent<MyScreensLoader>().FirstScreen = Screen(camera, "MainMenuScreen");

		GameObject inAppAdScreen = Screen(camera, "InAppAdScreen");
		GameObject scrollview = Child(inAppAdScreen, "Scrollview");
		scrollview.AddComponent<UIScrollBar>();
		Child(scrollview, "Grid").AddComponent<UIGrid>();
		// Built as its own root and handed to MyInAppAdManager as LblAdOrder_Prefab; like every
		// root, it is activated at the end.
		GameObject adButton = Root("InAppAdButton");
		adButton.AddComponent<MyInAppAdButtonManager>();
		Child(adButton, "Order").AddComponent<UILabel>();
		Child(adButton, "Name").AddComponent<UILabel>();
		Child(adButton, "Description").AddComponent<UILabel>();
		Child(adButton, "Icon").AddComponent<UITexture>();
		MyInAppAdManager inAppAd = inAppAdScreen.AddComponent<MyInAppAdManager>();
		inAppAd.LblAdOrder_Prefab = adButton;
		inAppAd.lbl_verifyInternet = Child(inAppAdScreen, "lbl_verifyInternet");
		inAppAd.lbl_loading = Child(inAppAdScreen, "lbl_loading");
		inAppAd.BackButton = Child(inAppAdScreen, "BackButton");

		GameObject hintDialogBox = Screen(camera, "HintDialogBox");
		MyHintDialogBoxManager hint = hintDialogBox.AddComponent<MyHintDialogBoxManager>();
		hint.UILabelTitle = Child(hintDialogBox, "Title").AddComponent<UILabel>();
		hint.UILabelMessage = Child(hintDialogBox, "Message").AddComponent<UILabel>();
		hint.SolveHintIcon = Child(hintDialogBox, "SolveHintIcon").AddComponent<UISprite>();
		hint.ShowLetterHintIcon = Child(hintDialogBox, "ShowLetterHintIcon").AddComponent<UISprite>();
		hint.RemoveLetterHintIcon = Child(hintDialogBox, "RemoveLetterHintIcon").AddComponent<UISprite>();
		hint.OkButton = Child(hintDialogBox, "OkButton");
		hint.CancelButton = Child(hintDialogBox, "CancelButton");

		GameObject topBar = Child(camera, "TopBar");
		MyFacebookManager facebook = Root("FacebookManager").AddComponent<MyFacebookManager>();
		facebook.TopBarCoinLabel = Child(topBar, "CoinLabel").AddComponent<UILabel>();
		facebook.FacebookAppShareButton = Child(topBar, "FacebookShareButton").AddComponent<UIButton>();

		Root("FlurryAndroidManager").AddComponent<FlurryAndroidManager>();
		GameObject flurryManager = Root("FlurryManager");
		MyFlurryManager flurry = flurryManager.AddComponent<MyFlurryManager>();
		flurry.AdNetworkSelectManager = Root("AdNetworkSelectManager");
		MyAdNetworkSelectManager adNetworkSelect = flurry.AdNetworkSelectManager.AddComponent<MyAdNetworkSelectManager>();
		// Names and managers are parallel arrays, paired by index, so with "flurry" alone a failed
		// request has nowhere to go.
		adNetworkSelect.AdNetworkNames = new[] { "flurry" };
		adNetworkSelect.AdNetworkManagers = new[] { flurryManager };
		adNetworkSelect.BannerSize = MyBannerSizeEnum.SmartBanner;
		flurry.VideoAdManager = Root("VideoAdManager").AddComponent<MyVideoAdManager>();
		flurry.VideoAdManager.AdNetworkNames = new[] { "flurry" };
		flurry.VideoAdManager.AdNetworkManagers = new[] { flurryManager };

		// Activating each root wakes its components and those of its active children, while
		// screens, inactive themselves, stay closed. The copy keeps the loop steady if waking
		// components add or remove roots.
		foreach (GameObject root in GameObject.roots.ToArray())
			root.SetActive(true);
	}

	// Calls Start once on every component, as the player does before the first frame.
	public static void Start()
	{
		// Inactive roots, and inactive children below them such as closed screens, get no Start
		// here.
		foreach (GameObject root in GameObject.roots.ToArray())
			if (root.activeSelf)
				root.BroadcastMessage("Start");
	}

	static GameObject Root(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Setting the parent takes the new object out of the roots list; it stays active itself and
	/// wakes when its root does.
	/// </summary>
	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// The screen is inactive itself, so it stays closed after its root is activated until
	/// MyScreensLoader shows it.
	/// </summary>
	static GameObject Screen(GameObject camera, string name)
	{
		GameObject screen = Child(camera, name);
		screen.SetActive(false);
		return screen;
	}
}
