/*
 * Exercises the in-app ad screen end to end: a test that needs ads writes the ad list to a file
 * and launches WebServer.dll on a free loopback port, which the game reaches through http_proxy.
 * The test then opens the screen through GameManager and checks the buttons it builds, the click
 * handling and the back navigation. Dispose stops the server process before the base teardown
 * runs.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class InAppAdTests : GameTest
{
	// The game's addresses stay as they are: its http_proxy points at the web-server stand-in's port.
	private static readonly int port = FreePort();
	private const string Screen = "UI Root/Camera/InAppAdScreen";
	private Process server;

	static InAppAdTests()
	{
		// Set in the static constructor so the proxy is in place before any test in this class
		// loads the screen.
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
	}

	static int FreePort()
	{
		// Port 0 lets the OS pick an unused port; the listener is stopped so the server process
		// can bind that port.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int free = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return free;
	}

	void StartServer(string adList)
	{
		string file = Application.persistentDataPath + "/ads.txt";
		File.WriteAllText(file, adList);
		server = Process.Start(new ProcessStartInfo("dotnet", $"WebServer.dll --adlist {file} --urls http://127.0.0.1:{port}") { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardOutput = true });
		// Polls until the server accepts connections, waiting up to about ten seconds (100 tries
		// of 100 ms).
		for (int tries = 0; tries < 100; tries++)
		{
			try
			{
				new TcpClient("127.0.0.1", port).Dispose();
				return;
			}
			catch (SocketException)
			{
				Thread.Sleep(100);
			}
		}
	}

	public override void Dispose()
	{
		server?.Kill();
		server?.WaitForExit();
		base.Dispose();
	}

	static MyInAppAdButtonManager[] Buttons()
	{
		return GameObject.Find(Screen + "/Scrollview/Grid").GetComponentsInChildren<MyInAppAdButtonManager>();
	}

	[Fact]
	public void ListsTheAppsOpensTheClickedOneAndGoesBack()
	{
		// Four pipe-separated fields per app (name, description, icon, URL), so this list yields
		// two buttons.
		StartServer("Word Quiz|Guess<br>the word|word.png|http://apps.example/word|Flag Quiz|Name the flags|flag.png|http://apps.example/flag|");
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		GameObject.Find("GameManager").SendMessage("LoadScreen", "InAppAdScreen");

		MyInAppAdButtonManager[] buttons = Buttons();
		// Buttons are named by index, starting at 7000.
		Assert.Equal(new[] { "7000", "7001" }, buttons.Select(button => button.gameObject.name));
		Assert.Equal(new[] { "2", "Flag Quiz", "Name the flags" }, buttons[1].gameObject.GetComponentsInChildren<UILabel>().Select(label => label.text));
		// The description's <br> is turned into a newline.
		Assert.Equal("Guess\nthe word", buttons[0].appDescription);
		Assert.Equal("http://dratavan.example/icons/flag.png", buttons[1].gameObject.GetComponentInChildren<UITexture>().mainTexture.name);
		Assert.False(GameObject.Find(Screen + "/lbl_loading").activeSelf);

		GameObject.Find(Screen + "/Scrollview/Grid/7001").SendMessage("OnClick");
		// The click sound is logged before the URL is opened.
		Assert.Contains("AudioSource.PlayOneShot: click\nApplication.OpenURL: http://apps.example/flag\n", log.ToString());

		GameObject.Find(Screen + "/BackButton").SendMessage("OnClick");
		Assert.False(GameObject.Find(Screen).activeSelf);
		Assert.True(GameObject.Find("UI Root/Camera/MainMenuScreen").activeSelf);

		GameObject.Find("GameManager").SendMessage("LoadScreen", "InAppAdScreen");
		// Reopening and resuming must still give two buttons, not four.
		GameObject.Find(Screen).SendMessage("OnApplicationPause", "False");
		Assert.Equal(2, Buttons().Length);
	}

	[Fact]
	public void WithoutAConnectionAskToVerifyTheInternet()
	{
		// With LAN reachability but no server started, the failed fetch shows the same message as
		// having no connection.
		foreach (NetworkReachability reachability in new[] { NetworkReachability.NotReachable, NetworkReachability.ReachableViaLocalAreaNetwork })
		{
			Application.internetReachability = reachability;
			GameObject.Find("GameManager").SendMessage("LoadScreen", "InAppAdScreen");
			Assert.True(GameObject.Find(Screen + "/lbl_verifyInternet").activeSelf);
			Assert.False(GameObject.Find(Screen + "/lbl_loading").activeSelf);
			Assert.Empty(Buttons());
			// Going back lets the next iteration load the screen again.
			GameObject.Find(Screen + "/BackButton").SendMessage("OnClick");
		}
	}
}
