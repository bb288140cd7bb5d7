/*
 * Shows the hall of fame as a table. It parses the saved preference string into Score rows, adds a
 * header row, and appends the user's own local total last. The Refresh button asks the app to
 * refresh the server scores.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace DinkyMouse
{
	[Activity (Label = "Dinky Mouse", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class HallOfFameActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.HallOfFameLayout);

			FindViewById<Button> (Resource.Id.RefreshButton).Click += (sender, e) => {
				app.RefreshServerScores (this);
			};

			ShowHallOfFame ();
		}

		// hall of fame rows: pos#nick#level#secs joined by ^
		private List<Score> GetScores ()
		{
			List<Score> scores = new List<Score> ();
			foreach (string row in Strings.TrimOrEmpty (app.GetHallOfFameFromPreferences ()).Split ('^')) {
				string[] fields = row.Split ('#');
				// Rows that do not split into four fields, including the empty row from an empty
				// preference, are skipped. A row is marked as the user's own when its nick equals
				// app.UserNick.
				if (fields.Length == 4) {
					scores.Add (new Score (Numbers.GetInt (fields [0]), fields [1], Numbers.GetInt (fields [2]), Numbers.GetInt (fields [3]), fields [1] == app.UserNick));
				}
			}
			return scores;
		}

		public void ShowHallOfFame ()
		{
			TableLayout table = FindViewById<TableLayout> (Resource.Id.table);
			// The table is cleared first, so calling ShowHallOfFame again rebuilds it instead of
			// adding rows twice.
			table.RemoveAllViews ();
			AddRow (table, Resources.GetString (Resource.String.pos), Resources.GetString (Resource.String.nick),
				Resources.GetString (Resource.String.level), Resources.GetString (Resource.String.total_time_short));
			foreach (Score score in GetScores ()) {
				AddRow (table, score);
			}
			// The user's own total is always added as the final row, with its position taken from
			// app.UserPosition.
			Score my_score = app.GetMyLocalTotalScore ();
			my_score.Position = app.UserPosition;
			AddRow (table, my_score);
		}

		private void AddRow (TableLayout table, Score score)
		{
			// A position of zero or below is shown as "-".
			AddRow (table, score.Position > 0 ? score.Position.ToString () : "-", score.Nick, score.Level.ToString (), Clock.GetTime (score.TotalTime));
		}

		private void AddRow (TableLayout table, params string[] texts)
		{
			TableRow row = new TableRow (this);
			foreach (string text in texts) {
				TextView view = new TextView (this);
				view.Text = text;
				row.AddView (view);
			}
			table.AddView (row);
		}
	} //END CLASS
} //END NAMESPACE
