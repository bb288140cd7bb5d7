/*
 * Registration, refresh and the ten-best bonus run against a ScoresServer.Server that NewDevice
 * starts on the first call. Each device and the server keep their data under one temporary root.
 * xUnit makes a new instance for each test, so every test gets a fresh root and a server with no
 * players. Within a test the server outlives devices, so a later device sees accounts and times
 * sent by an earlier one. Dispose stops the server and deletes the root.
 */
using System;
using System.IO;
using System.Linq;
using DinkyMouse;
using Xunit;
using static Tests.TestDevice;

// Registration and scores refresh through the device, with the scores server stand-in started on the port the app's setting names.
public class OnlineTests : IDisposable
{
	private readonly string root = Path.Combine (Path.GetTempPath (), "online-test-" + Path.GetRandomFileName ());
	private ScoresServer.Server server;

	private AndroidDevice.Device NewDevice (string name)
	{
		var device = new AndroidDevice.Device (Path.Combine (root, name));
		// The device is made first because the port comes from its scores_server_url string; later
		// NewDevice calls in the same test reuse this server.
		if (server == null) {
			var started = new ScoresServer.Server (new Uri (Text (device, Resource.String.scores_server_url)).Port, Path.Combine (root, "server"));
			started.Start ();
			server = started;
		}
		return device;
	}

	// the device runs each command until the request has come back
	private static string Register (AndroidDevice.Device device, string nick, string email)
	{
		device.Execute ("type txtNick " + nick);
		device.Execute ("type txtEmail " + email);
		return device.Execute ("tap RegisterButton");
	}

	[Fact]
	public void RegisteringSavesTheAccountAndShowsTheNick ()
	{
		var device = NewDevice ("a");
		Register (device, "Ann", "ann@mail.example");
		Assert.IsType<RegisterSuccessActivity> (device.TopActivity);
		Assert.Contains ("Ann", device.Execute ("screen"));
		var app = (MouseApp)device.App;
		// The first account on an empty server gets id 1, since Server.SaveAccount numbers ids
		// from 1.
		Assert.Equal (1, app.UserId);
		Assert.Equal ("ann@mail.example", MouseApp.sharedPreferences.GetString ("UserEmail", ""));
		device.Quit ();
	}

	[Fact]
	public void TakenNickOrEmailAndBadInputAreRefused ()
	{
		var first = NewDevice ("a");
		Register (first, "Ann", "ann@mail.example");
		first.Quit ();

		var device = NewDevice ("b");
		Assert.Contains (Text (device, Resource.String.not_valid_email), Register (device, "Bob", "bob@"));
		Assert.Contains (Text (device, Resource.String.not_valid_nick), Register (device, "Bo#b", "bob@mail.example"));
		// The duplicate cases are refused by the server, whose nick and email checks ignore case:
		// ANN matches Ann, and the capitalised email matches the one Ann registered.
		Assert.Contains (Text (device, Resource.String.duplicate_nick), Register (device, "ANN", "bob@mail.example"));
		Assert.Contains (Text (device, Resource.String.duplicate_email), Register (device, "Bob", "Ann@mail.example"));
		Assert.IsType<RegisterActivity> (device.TopActivity);
		Assert.Equal (0, ((MouseApp)device.App).UserId);
		device.Quit ();
	}

	// player a finished levels 1 and 2, player b only level 1 but faster
	[Fact]
	public void RefreshRanksPlayersAndUpdatesWorldRecords ()
	{
		var device = NewDevice ("b");
		Register (device, "Bob", "bob@mail.example");
		((MouseApp)device.App).UpdateRecords (1, 1, 15);
		device.Execute ("key back");
		device.Execute ("tap BtnHallOfFame");
		device.Execute ("tap RefreshButton");
		device.Quit ();

		device = NewDevice ("a");
		Register (device, "Ann", "ann@mail.example");
		var app = (MouseApp)device.App;
		// Ann has 20 s on level 1 and 30 s on level 2. The refresh must return the best level 1
		// time of any player, Bob's 15, as the world record, and rank Ann first. Her total of 20 +
		// 30 = 50 s shows as 00:50.
		app.UpdateRecords (1, 1, 20);
		app.UpdateRecords (1, 2, 30);
		device.Execute ("key back");
		device.Execute ("tap BtnHallOfFame");
		Assert.Contains (Text (device, Resource.String.refresh_scores_success), device.Execute ("tap RefreshButton"));

		Assert.Equal (15, app.Packages [0].Levels.Find (l => l.Number == 1).WorldRecord);
		Assert.Equal (1, app.UserPosition);
		string screen = device.Execute ("screen");
		Assert.True (screen.IndexOf ("Ann") < screen.IndexOf ("Bob"), screen);
		Assert.Contains ("00:50", screen);

		// With the server stopped, a refresh must report no connection and leave the hall of fame
		// screen unchanged; the field is cleared so Dispose does not stop the server again.
		server.Stop ();
		server = null;
		Assert.Contains (Text (device, Resource.String.no_web_site_connection), device.Execute ("tap RefreshButton"));
		Assert.Equal (screen, device.Execute ("screen"));
		device.Quit ();
	}

	// the shop's last row is the bonus for the 10 best players
	[Fact]
	public void TheTenBestBonusOnlyToastsUntilRefreshRanksThePlayerThenOpensEveryLevelForGood ()
	{
		var device = NewDevice ("a");
		Register (device, "Ann", "ann@mail.example");
		var app = (MouseApp)device.App;
		app.UpdateRecords (1, 1, 20);
		device.Execute ("key back");
		device.Execute ("tap BtnShop");
		// Row 3 of the products list is the bonus; before a refresh ranks Ann, it only gives a
		// toast and UnlockAllBonus stays false.
		Assert.Contains (Text (device, Resource.String.option_only_for_10_best_players), device.Execute ("item ProductsListView 3"));
		Assert.False (app.UnlockAllBonus);

		device.Execute ("key back");
		device.Execute ("tap BtnHallOfFame");
		device.Execute ("tap RefreshButton");
		device.Execute ("key back");
		device.Execute ("tap BtnShop");
		Assert.Contains (Text (device, Resource.String.all_levels_for_free), device.Execute ("screen"));
		device.Execute ("item ProductsListView 3");
		// Splitting the screen on the used text gives 3 parts, so that text appears twice once the
		// bonus is taken.
		Assert.Equal (3, device.Execute ("screen").Split (Text (device, Resource.String.used)).Length);
		device.Quit ();

		// A new device on Ann's directory must start with every level of every package enabled,
		// which shows the bonus was stored.
		device = NewDevice ("a");
		Assert.All (((MouseApp)device.App).Packages.SelectMany (p => p.Levels), l => Assert.True (l.Enabled));
		device.Quit ();
	}

	public void Dispose ()
	{
		// The server may already be stopped and cleared by the test itself, as in the refresh
		// test.
		if (server != null) {
			server.Stop ();
		}
		Directory.Delete (root, true);
	}
}
