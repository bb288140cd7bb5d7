/*
 * Fills the level result dialog. On success it updates the records and shows the win text with the
 * unlock information; on failure it shows a failure text chosen by the result. It then shows the
 * run time, best time and world best time, and looks for the next enabled level. It wires the
 * continue, replay and menu buttons, asks for an ad, and may send the scores.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

namespace DinkyMouse
{
	public static class GameLevelFinish
	{
		public static void FillContent (Dialog dialog, GameActivity activity, MouseApp app, int seconds, string result)
		{
			Level level = app.CurrentLevel;
			// Only GC.success counts as a win; GC.time_over and any other string take the failure
			// branch.
			bool success = result == GC.success;
			TextView title = dialog.FindViewById<TextView> (Resource.Id.ResultTitle);
			TextView info = dialog.FindViewById<TextView> (Resource.Id.ResultInfo);
			ImageView image = dialog.FindViewById<ImageView> (Resource.Id.ResultImage);

			if (success) {
				// Records are updated before the time fields below are filled, so any change to
				// level.UserRecord is shown in the best time.
				app.UpdateRecords (level.Package, level.Number, seconds);
				title.SetText (Resource.String.level_completed);
				info.Text = activity.Resources.GetString (Resource.String.good_job) + " " + app.UnlockInformation;
				image.SetImageResource (Resource.Drawable.MouseWin);
			} else {
				title.SetText (Resource.String.level_failed);
				info.SetText (result == GC.time_over ? Resource.String.time_over : Resource.String.you_lost);
				image.SetImageResource (Resource.Drawable.MouseLose);
			}

			dialog.FindViewById<TextView> (Resource.Id.YourTime).Text = Clock.GetTime (seconds);
			dialog.FindViewById<TextView> (Resource.Id.YourBestTime).Text = Clock.GetTime (level.UserRecord);
			dialog.FindViewById<TextView> (Resource.Id.WorldBestTime).Text = Clock.GetTime (level.WorldRecord);

			// Picks the first enabled level in an enabled package that comes after the current one
			// by package, then by number. For package 2 level 5 this is package 2 level 6 if it is
			// enabled, else the lowest enabled level of a later package.
			Level next = app.Packages.Where (p => p.Enabled).SelectMany (p => p.Levels)
				.Where (l => l.Enabled && (l.Package > level.Package || l.Package == level.Package && l.Number > level.Number))
				.OrderBy (l => l.Package).ThenBy (l => l.Number).FirstOrDefault ();
			Button continueButton = dialog.FindViewById<Button> (Resource.Id.ContinueButton);
			// Continue appears only after a win with a next level, and it switches
			// app.CurrentLevel before restarting; Play again restarts the same level.
			if (success && next != null) {
				continueButton.Click += (sender, e) => {
					app.CurrentLevel = next;
					PlayLevel (dialog, app);
				};
			} else {
				continueButton.Visibility = ViewStates.Gone;
			}

			dialog.FindViewById<Button> (Resource.Id.PlayAgainButton).Click += (sender, e) => PlayLevel (dialog, app);

			dialog.FindViewById<Button> (Resource.Id.MenuButton).Click += (sender, e) => {
				dialog.Dismiss ();
				activity.ExitToLevelMenu ();
			};

			// Passing false shows an ad only when app.Ads is on and CanShowFullScreenAds allows
			// it.
			activity.ShowAdBuddiz (false);
			// Scores are sent only after a win, when auto send is on and the user id is positive.
			if (success && app.AutoSend && app.UserId > 0) {
				app.RefreshServerScores (activity);
			}
		}

		private static void PlayLevel (Dialog dialog, MouseApp app)
		{
			dialog.Dismiss ();
			app.gameView.RestartGame ();
		}
	}
}
