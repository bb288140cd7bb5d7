/*
 * Checks the menus and the level finish dialog through the device. Rather than playing the level,
 * the tests call GameView.ShowFinishLevelDialog directly with a time in seconds and an outcome
 * string. They then read records, Enabled flags and CurrentLevel from MouseApp. Levels are picked
 * by searching package state (the first locked one, the last one, one whose next level is locked),
 * so the tests do not depend on fixed indexes.
 */
using System;
using System.IO;
using System.Linq;

using AndroidDevice;
using DinkyMouse;
using Xunit;
using static Tests.TestDevice;

namespace Tests
{
	// Package and level menus, the level finish dialog and the records it keeps, through the device.
	public class MenuTests
	{
		// opens the level menu of the first package and starts level index, with the level ready and no tool tip open
		static void Play (Device device, int index)
		{
			// The main and package menus are skipped when LevelMenuActivity is already on top, as
			// it is after MenuButton in the record test.
			if (!(device.TopActivity is LevelMenuActivity)) {
				device.Execute ("tap BtnPlayGame");
				device.Execute ("item PackageListView 0");
			}
			device.Execute ("item LevelListView " + index);
			device.Execute ("frames 10");
			if (device.OpenDialog != null) {
				device.Execute ("tap CloseButton");
			}
		}

		[Fact]
		public void ChoosingALevelStartsTheGameAndLockedOnesOnlyToast ()
		{
			Device device = Start (NewDataDir ());
			MouseApp app = (MouseApp)device.App;
			device.Execute ("tap BtnPlayGame");
			Assert.IsType<PackageMenuActivity> (device.TopActivity);

			// Choosing a locked package or level only yields a toast text in the Execute output,
			// and the top activity must stay the same.
			int lockedPackage = app.Packages.FindIndex (p => !p.Enabled);
			Assert.Contains (Text (device, Resource.String.package_no_unlocked), device.Execute ("item PackageListView " + lockedPackage));
			Assert.IsType<PackageMenuActivity> (device.TopActivity);

			device.Execute ("item PackageListView 0");
			Assert.IsType<LevelMenuActivity> (device.TopActivity);
			int lockedLevel = app.Packages [0].Levels.FindIndex (l => !l.Enabled);
			Assert.Contains (Text (device, Resource.String.level_is_locked), device.Execute ("item LevelListView " + lockedLevel));
			Assert.IsType<LevelMenuActivity> (device.TopActivity);

			device.Execute ("item LevelListView 0");
			Assert.IsType<GameActivity> (device.TopActivity);
			Assert.Same (app.Packages [0].Levels [0], app.CurrentLevel);
			device.Quit ();
		}

		[Fact]
		public void AWinIsRecordedUnlocksTheNextLevelAndASlowerWinOrALossKeepsTheRecord ()
		{
			string dir = NewDataDir ();
			Device device = Start (dir);
			MouseApp app = (MouseApp)device.App;
			var levels = app.Packages [0].Levels;
			// won is the first enabled level whose next level is still locked, so winning it is
			// what should enable next.
			int won = levels.FindIndex (l => l.Enabled && levels.IndexOf (l) + 1 < levels.Count && !levels [levels.IndexOf (l) + 1].Enabled);
			Level next = levels [won + 1];

			Play (device, won);
			// 42 seconds shows as 00:42 in the dialog; ContinueButton then makes the newly enabled
			// next level current and closes the dialog.
			app.gameView.ShowFinishLevelDialog (42, "success");
			string dialog = device.Execute ("screen");
			Assert.Contains (Text (device, Resource.String.level_completed), dialog);
			Assert.Contains ("00:42", dialog);
			Assert.True (next.Enabled);
			device.Execute ("tap ContinueButton");
			Assert.Same (next, app.CurrentLevel);
			Assert.Null (device.OpenDialog);

			// A 10 s loss on next leaves its UserRecord at 0, and the level menu still shows the
			// 00:42 of won.
			app.gameView.ShowFinishLevelDialog (10, "destroyed");
			Assert.Contains (Text (device, Resource.String.you_lost), device.Execute ("screen"));
			device.Execute ("tap MenuButton");
			Assert.IsType<LevelMenuActivity> (device.TopActivity);
			Assert.Equal (0, next.UserRecord);
			Assert.Contains ("00:42", device.Execute ("screen"));

			Play (device, won);
			// A slower 50 s win must not replace the 42 s record.
			app.gameView.ShowFinishLevelDialog (50, "success");
			device.Execute ("tap MenuButton");
			Assert.Equal (42, levels [won].UserRecord);
			device.Quit ();

			// A new device on the same data directory must read back both the record and the
			// unlock, which shows they were saved.
			Device again = Start (dir);
			var restored = ((MouseApp)again.App).Packages [0].Levels;
			Assert.Equal (42, restored [won].UserRecord);
			Assert.True (restored [won + 1].Enabled);
			again.Quit ();
		}

		[Fact]
		public void WinningThePackagesLastLevelUnlocksTheNextPackage ()
		{
			Device device = Start (NewDataDir ());
			MouseApp app = (MouseApp)device.App;
			var levels = app.Packages [0].Levels;
			// last is the level with the highest Number; every other level gets a 30 s win, so
			// last is enabled while the second package is still locked.
			int last = levels.FindIndex (l => l.Number == levels.Max (m => m.Number));
			foreach (Level level in levels.Where (l => l != levels [last])) {
				app.UpdateRecords (1, level.Number, 30);
			}
			Assert.True (levels [last].Enabled);
			Assert.False (app.Packages [1].Enabled);

			Play (device, last);
			// Winning last must set UnlockInformation to the unlocked_next_package text and enable
			// Packages[1].
			app.gameView.ShowFinishLevelDialog (30, "success");

			Assert.Equal (Text (device, Resource.String.unlocked_next_package), app.UnlockInformation);
			Assert.True (app.Packages [1].Enabled);
			device.Quit ();
		}
	}
}
