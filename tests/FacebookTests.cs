using UnityEngine;
using Xunit;

public class FacebookTests : GameTest
{
	[Fact]
	public void SharingForCoinsGivesCoinsOnceAndTheScreenshotIsPostedOnceLoggedIn()
	{
		GameObject facebookManager = GameObject.Find("FacebookManager");
		facebookManager.SendMessage("FacebookAppShareForCoins");

		Assert.Equal(1250, MyPlayerPrefsManager.loadCoin());
		Assert.Equal("1250", GameObject.Find("UI Root/Camera/TopBar/CoinLabel").GetComponent<UILabel>().text);
		Assert.False(GameObject.Find("UI Root/Camera/TopBar/FacebookShareButton").GetComponent<UIButton>().isEnabled);
		Assert.Contains("linkName=2 Pics Quiz linkCaption=www.dratavan.example", log.ToString());

		facebookManager.SendMessage("FacebookAppShareScreenshot");
		Assert.Contains("FB.API POST me/photos: image=InteractiveConsole.png", log.ToString());
	}
}
