/*
 * Drives MyFacebookManager by message and checks the log. Sharing a screenshot logs in with the
 * email scope and posts the image with no feed post, leaving the first-time coins. Sharing for
 * coins then posts a feed, brings the coins to 1250, shows them on the top bar and disables the
 * share button.
 */
using UnityEngine;
using Xunit;

public class FacebookTests : GameTest
{
	[Fact]
	public void TheScreenshotIsPostedOnceLoggedInAndSharingForCoinsGivesCoinsOnce()
	{
		GameObject facebookManager = GameObject.Find("FacebookManager");
		facebookManager.SendMessage("FacebookAppShareScreenshot");
		Assert.Contains("FB.Login: email\nFB.API POST me/photos: image=InteractiveConsole.png", log.ToString());
		Assert.DoesNotContain("FB.Feed", log.ToString());
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME, MyPlayerPrefsManager.loadCoin());

		facebookManager.SendMessage("FacebookAppShareForCoins");
		Assert.Equal(1250, MyPlayerPrefsManager.loadCoin());
		Assert.Equal("1250", GameObject.Find("UI Root/Camera/TopBar/CoinLabel").GetComponent<UILabel>().text);
		Assert.False(GameObject.Find("UI Root/Camera/TopBar/FacebookShareButton").GetComponent<UIButton>().isEnabled);
		Assert.Contains("linkName=2 Pics Quiz linkCaption=www.dratavan.example", log.ToString());
	}
}
