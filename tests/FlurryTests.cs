/*
 * Checks the Flurry ad path in a freshly loaded scene by calling FlurryAndroidManager's methods,
 * each of which raises one of its static events, and then reads the log and the saved coins.
 */
using UnityEngine;
using Xunit;

public class FlurryTests : GameTest
{
	private readonly GameObject plugin;

	public FlurryTests()
	{
		plugin = GameObject.Find("FlurryAndroidManager");
	}

	[Fact]
	public void TwoAnswersDisplayTheBannerOnce()
	{
		GameObject.Find("FlurryManager").SendMessage("ShowBanner", "SmartBanner");
		// The repeated answer must not display the banner again: splitting the log on the display
		// line leaves one piece per occurrence after Skip(1), and Single needs exactly one.
		plugin.SendMessage("spaceDidReceiveAd", MyGameConstants.FLURRY_ID_BANNER);
		plugin.SendMessage("spaceDidReceiveAd", MyGameConstants.FLURRY_ID_BANNER);
		Assert.Single(log.ToString().Split("FlurryAndroid.displayAd: 2 Pics Quiz - Banner").Skip(1));
	}

	[Fact]
	public void ABannerWithoutAdGoesToTheSelectManagerWhichHasNoOtherNetwork()
	{
		// The expected line is MyAdNetworkSelectManager's, because with "flurry" alone the next
		// index, 1, equals the length.
		plugin.SendMessage("adNotAvailableForSpace", MyGameConstants.FLURRY_ID_BANNER);
		Assert.Contains("No ad network left after flurry for ShowBanner", log.ToString());
	}

	[Fact]
	public void ACompletedVideoGivesCoinsUntilTheManagerIsDisabled()
	{
		plugin.SendMessage("onVideoCompleted", MyGameConstants.FLURRY_ID_VIDEO);
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME + MyGameConstants.COIN_WATCH_VIDEO, MyPlayerPrefsManager.loadCoin());

		// set_enabled is the setter of the enabled property, reached through SendMessage with
		// "False" converted to bool; the disabled manager must then add no coins.
		GameObject.Find("FlurryManager").SendMessage("set_enabled", "False");
		plugin.SendMessage("onVideoCompleted", MyGameConstants.FLURRY_ID_VIDEO);
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME + MyGameConstants.COIN_WATCH_VIDEO, MyPlayerPrefsManager.loadCoin());
	}
}
