/*
 * Plays real levels through the device's touch and frame commands, then checks hero fields and the
 * screen dump. Play opens a level through the menus and closes any tool tip. Hold presses one pad
 * direction for a number of frames and then releases it. The expected columns, rows and frame
 * counts are tied to the layouts of the first levels and to hero speed, so changing either shifts
 * these numbers.
 */
using System;
using System.IO;

using AndroidDevice;
using DinkyMouse;
using Xunit;
using static Tests.TestDevice;

namespace Tests
{
	// Playing levels: pad and shot touches drive the hero through GameView as GameActivity creates it.
	public class GameplayTests
	{
		/// <summary>
		/// Touch points inside PadButton as "x y"; left and right share y 75, up and down share x
		/// 75, so the four points sit around 75,75.
		/// </summary>
		const string Left = "20 75", Right = "130 75", Up = "75 20", Down = "75 130";

		// starts level index of package, with the level ready and no tool tip open
		static GameView Play (Device device, int package, int index)
		{
			device.Execute ("tap BtnPlayGame");
			device.Execute ("item PackageListView " + package);
			device.Execute ("item LevelListView " + index);
			// Ten frames let the level start before the check, and a hint dialog, if one opened,
			// is closed so the level is left with none.
			device.Execute ("frames 10");
			if (device.OpenDialog != null) {
				device.Execute ("tap CloseButton");
			}
			// The view is read from MouseApp.gameView after the level has started, so the caller
			// gets this level's view.
			return ((MouseApp)device.App).gameView;
		}

		static string Hold (Device device, string direction, int frames)
		{
			// Returns the frames output captured while the button is held, plus six more frames
			// after release, so callers can search it for tiles shown during the move.
			device.Execute ("touch PadButton down " + direction);
			string shown = device.Execute ("frames " + frames);
			device.Execute ("touch PadButton up " + direction);
			return shown + device.Execute ("frames 6");
		}

		[Fact]
		public void HoldingRightInLevelOneCollectsBothCheesesAndWinsOnTheExit ()
		{
			Device device = Start ();
			GameView view = Play (device, 0, 0);
			Assert.Contains ("CheeseCount \"0/2\"", device.Execute ("screen"));

			// 100 frames of Right must take the hero over both cheeses to the exit, leaving the
			// finish state set and a positive UserRecord.
			Hold (device, Right, 100);

			Assert.True (view.hero.FinishLevel);
			Assert.True (view.IsShowFinishLevel);
			string screen = device.Execute ("screen");
			Assert.Contains ("CheeseCount \"2/2\"", screen);
			Assert.Contains (Text (device, Resource.String.level_completed), screen);
			Assert.True (((MouseApp)device.App).Packages [0].Levels [0].UserRecord > 0);
			device.Quit ();
		}

		[Fact]
		public void WalkingDownIntoTheRatsCorridorEndsTheLevelAsDestroyed ()
		{
			Device device = Start ();
			GameView view = Play (device, 0, 0);

			// 250 frames of Down lead into the rats; Destroyed is set and FinishLevel is not, yet
			// IsShowFinishLevel is true for this loss as well.
			Hold (device, Down, 250);

			Assert.True (view.hero.Destroyed);
			Assert.False (view.hero.FinishLevel);
			Assert.True (view.IsShowFinishLevel);
			Assert.Contains (Text (device, Resource.String.you_lost), device.Execute ("screen"));
			device.Quit ();
		}

		[Fact]
		public void TapTurnsHoldWalksPauseStopsTheClockRestartResetsAndKeyDoorGunAndShotClearTheWay ()
		{
			Device device = Start ();
			GameView view = Play (device, 0, 1);
			Hero hero = view.hero;

			// A two-frame press, a release and ten idle frames must leave the hero facing down at
			// column 1, row 29.
			device.Execute ("touch PadButton down " + Down);
			device.Execute ("frames 2");
			device.Execute ("touch PadButton up " + Down);
			device.Execute ("frames 10");
			Assert.Equal (DinkyMouse.GC.actionDown, hero.ActionDirection);
			Assert.Equal (1, hero.PosCol);
			Assert.Equal (29, hero.PosRow);

			// Holding Right for 18 frames must push a box, seen as BoxMove in the output, and end
			// at column 4.
			Assert.Contains ("BoxMove", Hold (device, Right, 18));
			Assert.Equal (4, hero.PosCol);

			device.Execute ("key back");
			Assert.True (view.IsPaused);
			string paused = device.Execute ("screen");
			Assert.Contains ("ResumeButton", paused);
			// While paused, 1500 ms of waiting must leave the screen dump unchanged, which shows
			// the clock is stopped.
			device.Execute ("wait 1500");
			Assert.Equal (paused, device.Execute ("screen"));
			// RestartButton puts the hero back at column 1 at once; the restarted level may open
			// its tool tip again, so it is closed as in Play.
			device.Execute ("tap RestartButton");
			Assert.Equal (1, hero.PosCol);
			device.Execute ("frames 10");
			if (device.OpenDialog != null) {
				device.Execute ("tap CloseButton");
			}

			// This Right, Down, Left walk must pick up the key (KeyCount 1); 44 frames of Right
			// then show DoorOpen and use the key, dropping keysCount to 0.
			Hold (device, Right, 18);
			Hold (device, Down, 16);
			Hold (device, Left, 23);
			Assert.Contains ("KeyCount \"1\"", device.Execute ("screen"));
			Assert.Contains ("DoorOpen", Hold (device, Right, 44));
			Assert.Equal (0, hero.keysCount);

			// Pausing and then tapping ResumeButton must clear IsPaused before play goes on.
			device.Execute ("key back");
			device.Execute ("tap ResumeButton");
			Assert.False (view.IsPaused);
			Hold (device, Up, 16);
			Assert.Contains ("CheeseCount \"1/1\"", device.Execute ("screen"));
			Hold (device, Down, 16);
			Hold (device, Right, 30);
			// Nine shots are shown at this point; a two-frame press on ShotButton fires one,
			// leaving eight, and 30 more frames of Right then finish the level.
			Assert.Contains ("ShotCount \"9\"", device.Execute ("screen"));
			device.Execute ("touch ShotButton down 50 50");
			device.Execute ("frames 2");
			device.Execute ("touch ShotButton up 50 50");
			device.Execute ("frames 30");
			Assert.Contains ("ShotCount \"8\"", device.Execute ("screen"));
			Hold (device, Right, 30);
			Assert.True (hero.FinishLevel);
			device.Quit ();
		}

		[Fact]
		public void LevelTwoOpensHintsOnItsKeyAndDoor ()
		{
			Device device = Start ();
			device.Execute ("tap BtnPlayGame");
			device.Execute ("item PackageListView 0");
			device.Execute ("item LevelListView 1");
			string tip = device.Execute ("frames 10") + device.Execute ("screen");
			Assert.Contains ("dialog: (ToolTipDialog)", tip);
			Assert.Contains ("image=ToolTipKey", tip);
			Assert.Contains (Text (device, Resource.String.tool_tip_2_1), tip);
			device.Quit ();
		}

		// GameObject.Move: a patroller running left still holds the cell it leaves (its column + 1), not the one it enters
		[Fact]
		public void ABoxMovesDownBesideAPatrollerRunningLeftOnlyOffTheCellItLeaves ()
		{
			Device device = Start ();
			GameView view = Play (device, 0, 0);
			// A blank 16 by 31 grid, since 16 * 31 = 496, stored row by row: row r, column c is at
			// index 16 * r + c, so 16 * 2 + 4 = 36 is row 2, column 4.
			string[] cells = new string [496];
			for (int i = 0; i < cells.Length; i++) {
				cells [i] = "0";
			}
			// Boxes go at row 2, columns 4 and 6 (pushDown finds them by those columns), and row
			// 3, column 5 holds the patroller, which becomes Enemies[0].
			cells [16 * 2 + 4] = cells [16 * 2 + 6] = "3";
			cells [16 * 3 + 5] = "16;5-1";
			GameArea area = new GameArea (new GameLevel (cells), view, 16, 31, view.gameResolution);
			// pushDown calls Move on the box in the given column with actionDown and all of the
			// area's and view's object lists, and returns Move's result.
			Func<int, bool> pushDown = col => area.Boxes.Find (b => b.col == col).Move (false, DinkyMouse.GC.actionDown,
				area.Walls, area.Boxes, area.BoxTargets, area.BoxSlides, area.Bombs, area.Guns, area.Cheeses, area.Shots, area.Teleports,
				area.Doors, area.Keys, area.Cannons, area.CannonsWithShots, view.cannonShots, view.bullets, area.Magnets, area, view, view.SOUND_BOX_MOVE);

			Assert.Equal ((int)EnemyAction.RunLeft, area.Enemies [0].Action);
			// The box at column 4 may drop into row 3, column 4, the cell the patroller enters.
			// The box at column 6 is refused, because row 3, column 6 = 5 + 1 is the cell the
			// patroller still holds.
			Assert.True (pushDown (4));
			Assert.False (pushDown (6));
			device.Quit ();
		}

		[Fact]
		public void AMagnetPullsTheHeroAlongItsFieldAndDestroysIt ()
		{
			Device device = Start ();
			// Every level of Packages[0] gets a 30 s win with UpdateRecords for package 1, so that
			// Play(device, 1, 0) can open the second package.
			foreach (Level level in ((MouseApp)device.App).Packages [0].Levels) {
				((MouseApp)device.App).UpdateRecords (1, level.Number, 30);
			}
			GameView view = Play (device, 1, 0);

			Hold (device, Down, 9);
			// Nine frames of Down and 51 of Right reach the magnet's field; the output must show
			// MagnetTrack, and 20 more frames let the pull end with the hero destroyed at column
			// 7.
			string shown = Hold (device, Right, 51);
			device.Execute ("frames 20");

			Assert.Contains ("MagnetTrack", shown);
			Assert.True (view.hero.magnetAttraction);
			Assert.True (view.hero.Destroyed);
			Assert.Equal (7, view.hero.PosCol);
			device.Quit ();
		}
	}
}
