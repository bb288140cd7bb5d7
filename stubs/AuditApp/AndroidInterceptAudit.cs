// Stand-in for the AuditApp library's rating prompt: counts uses, asks for a rating when due and takes the user's opinion.
using System;
using Android.App;
using Android.Content;
using Android.Widget;

namespace AuditApp.Android
{
	public class AndroidInterceptAudit
	{
		public static readonly AndroidInterceptAudit Instance = new AndroidInterceptAudit ();

		const string PrefsName = "AuditApp";

		string promptTitle, remindLater, dontRemind, positive, negative;
		string suggestionHeader, userIdHint, commentsHint, validationText, doneText;

		public int UsesUntilPrompt { get; set; }

		public TimeSpan TimeUntilPrompt { get; set; }

		public TimeSpan RemindLaterTimeToWait { get; set; }

		public event EventHandler<UserSuggestionEventArgs> UserResponded;

		public void Localize (string promptTitle, string remindLater, string dontRemind, string positive, string negative,
		                      string suggestionHeader, string userIdHint, string commentsHint, string validationText, string doneText)
		{
			this.promptTitle = promptTitle;
			this.remindLater = remindLater;
			this.dontRemind = dontRemind;
			this.positive = positive;
			this.negative = negative;
			this.suggestionHeader = suggestionHeader;
			this.userIdHint = userIdHint;
			this.commentsHint = commentsHint;
			this.validationText = validationText;
			this.doneText = doneText;
		}

		// Counts this use and shows the prompt when it is due.
		public void Run (Activity activity)
		{
			ISharedPreferences prefs = activity.GetSharedPreferences (PrefsName, FileCreationMode.Private);
			if (prefs.GetBoolean ("DontRemind", false)) {
				return;
			}

			long now = DateTime.UtcNow.Ticks;
			int uses = prefs.GetInt ("Uses", 0) + 1;
			long firstUse = long.Parse (prefs.GetString ("FirstUse", now.ToString ()));
			long remindAt = long.Parse (prefs.GetString ("RemindAt", "0"));
			prefs.Edit ().PutInt ("Uses", uses).PutString ("FirstUse", firstUse.ToString ()).Commit ();

			if (uses < UsesUntilPrompt || now - firstUse < TimeUntilPrompt.Ticks || now < remindAt) {
				return;
			}

			new AlertDialog.Builder (activity)
				.SetTitle (promptTitle)
				.SetItems (new string[] { positive, negative, remindLater, dontRemind }, (sender, e) => {
					switch (e.Which) {
					case 0:
						Rate (activity);
						break;
					case 1:
						ShowSuggestion (activity);
						break;
					case 2:
						prefs.Edit ().PutString ("RemindAt", (DateTime.UtcNow + RemindLaterTimeToWait).Ticks.ToString ()).Commit ();
						break;
					case 3:
						prefs.Edit ().PutBoolean ("DontRemind", true).Commit ();
						break;
					}
				})
				.Show ();
		}

		void Rate (Activity activity)
		{
			var callback = AndroidPlaystoreAudit.Instance.OnReviewAppPlaystore;
			if (callback == null || callback.OnReviewAppPlaystoreResponse ()) {
				AndroidAuditUtils.OpenAppStore (activity);
			}
		}

		void ShowSuggestion (Activity activity)
		{
			Dialog dialog = new Dialog (activity, Resource.Style.intercept_suggestion_background);
			dialog.SetContentView (Resource.Layout.intercept_suggestion_layout);
			dialog.FindViewById<TextView> (Resource.Id.intercept_suggestion_header).Text = suggestionHeader;
			EditText id = dialog.FindViewById<EditText> (Resource.Id.intercept_suggestion_id);
			id.Text = userIdHint;
			EditText comment = dialog.FindViewById<EditText> (Resource.Id.intercept_suggestion_comment);
			comment.Hint = commentsHint;
			Button done = dialog.FindViewById<Button> (Resource.Id.intercept_suggestion_done);
			done.Text = doneText;
			done.Click += (sender, e) => {
				if (string.IsNullOrWhiteSpace (comment.Text)) {
					Toast.MakeText (activity, validationText, ToastLength.Short).Show ();
					return;
				}
				dialog.Dismiss ();
				if (UserResponded != null) {
					UserResponded (this, new UserSuggestionEventArgs { UserId = id.Text, UserResponse = comment.Text });
				}
			};
			dialog.Show ();
		}
	}
}
