/*
 * Checks that the music setting survives a restart by starting a second Device on the same data
 * directory. Also checks that the reset button clears records only after its confirmation dialog
 * is answered with positive.
 */
using System;
using System.IO;
using System.Linq;

using Android.Widget;
using AndroidDevice;
using DinkyMouse;
using Xunit;
using static Tests.TestDevice;

namespace Tests
{
	public class SettingsTests
	{
		[Fact]
		public void MusicOffPersistsAcrossRestart ()
		{
			string dir = NewDataDir ();
			Device device = new Device (dir);
			device.Execute ("key back"); // the register screen opens on start
			device.Execute ("tap BtnSettings");
			// Music starts checked, and one tap on MusicCheck must turn MusicOn off in the app.
			Assert.True (device.TopActivity.FindViewById<CheckBox> (Resource.Id.MusicCheck).Checked);
			device.Execute ("tap MusicCheck");
			Assert.False (((MouseApp)device.App).MusicOn);
			device.Quit ();

			Device again = new Device (dir);
			again.Execute ("key back"); // the register screen opens on start
			Assert.False (((MouseApp)again.App).MusicOn);
			again.Execute ("tap BtnSettings");
			Assert.False (again.TopActivity.FindViewById<CheckBox> (Resource.Id.MusicCheck).Checked);
			again.Quit ();
		}

		[Fact]
		public void ResetAsksFirstNoKeepsRecordsYesClearsThem ()
		{
			Device device = new Device (NewDataDir ());
			device.Execute ("key back"); // the register screen opens on start
			MouseApp app = (MouseApp)device.App;
			app.UpdateRecords (1, 1, 30);
			device.Execute ("tap BtnSettings");

			device.Execute ("tap ResetScoresButton");
			Assert.NotNull (device.OpenDialog);
			device.Execute ("tap negative");
			// After negative, the 1#1#30# entry written by UpdateRecords(1, 1, 30) and the Done
			// flag remain; after positive, GetRecords is empty and no level is Done.
			Assert.Contains ("1#1#30#", app.GetRecords ());
			Assert.Contains (app.Packages.SelectMany (p => p.Levels), l => l.Done);

			device.Execute ("tap ResetScoresButton");
			device.Execute ("tap positive");
			Assert.Equal ("", app.GetRecords ());
			Assert.DoesNotContain (app.Packages.SelectMany (p => p.Levels), l => l.Done);
			device.Quit ();
		}
	}
}
