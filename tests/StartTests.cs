// Tests of the program's start on the console device: main menu, leaving it, and preferences kept between runs.
using System;
using System.IO;

using AndroidDevice;
using DinkyMouse;
using Xunit;
using static Tests.TestDevice;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsTheMainMenuAndBackOnItLeavesTheApp ()
		{
			Device device = new Device (NewDataDir ());
			// An empty command runs nothing and returns what the start printed, including the
			// music line.
			Assert.Contains ("music: playing MusicGame", device.Execute (""));
			Assert.NotEmpty (((MouseApp)device.App).Packages);
			// A fresh data folder opens the register screen, and back then leads to the main menu.
			Assert.IsType<RegisterActivity> (device.TopActivity);

			device.Execute ("key back");
			Assert.IsType<MainActivity> (device.TopActivity);
			string screen = device.Execute ("screen");
			foreach (string button in new[] { "BtnPlayGame", "BtnSettings", "BtnHallOfFame", "BtnShop", "BtnAbout" })
				Assert.Contains ("ImageButton " + button, screen);

			device.Execute ("tap BtnPlayGame");
			Assert.IsType<PackageMenuActivity> (device.TopActivity);
			device.Execute ("key back");
			Assert.IsType<MainActivity> (device.TopActivity);

			string output = device.Execute ("key back");
			// Back on the main menu leaves the app: it sends the home intent, and no activity
			// remains on top.
			Assert.Contains ("intent: action=android.intent.action.MAIN categories=android.intent.category.HOME", output);
			Assert.Null (device.TopActivity);
		}

		[Fact]
		public void PreferencesWrittenInOneRunAreReadInTheNext ()
		{
			string dir = NewDataDir ();
			Device first = new Device (dir);
			Assert.IsType<RegisterActivity> (first.TopActivity);
			// Ticking this makes the next run skip the register screen, as the second device
			// shows.
			first.Execute ("tap DoNotShowNextTime");
			((MouseApp)first.App).SaveDataToPreferences ("UserNick", "Anna");
			first.Quit ();

			// A new Device on the same folder reads the preferences the first one wrote before
			// Quit.
			Device second = new Device (dir);
			MouseApp app = (MouseApp)second.App;
			Assert.Equal ("Anna", app.UserNick);
			Assert.False (app.ShowRegisterOnStart);
			Assert.False (app.FirstInstallation);
			Assert.IsType<MainActivity> (second.TopActivity);
			second.Quit ();
		}
	}
}
