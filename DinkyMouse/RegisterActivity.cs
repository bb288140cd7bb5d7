/*
 * Offers account creation. SendAccount checks the nick and e-mail and, if they are valid and the
 * device is online, posts them through HttpRequestRecords, which handles the answer. The "do not
 * show" box saves the inverse of ShowRegisterOnStart to preferences at once. SendAccount is static
 * and takes the request code, so it can send an update as well.
 */
using System;
using System.Text.RegularExpressions;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace DinkyMouse
{
	[Activity (Label = "Dinky Mouse", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class RegisterActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.RegisterLayout);

			EditText txtNick = FindViewById<EditText> (Resource.Id.txtNick);
			EditText txtEmail = FindViewById<EditText> (Resource.Id.txtEmail);

			CheckBox doNotShow = FindViewById<CheckBox> (Resource.Id.DoNotShowNextTime);
			doNotShow.Checked = !app.ShowRegisterOnStart;
			doNotShow.CheckedChange += (sender, e) => {
				app.ShowRegisterOnStart = !e.IsChecked;
				app.SaveDataToPreferences ("ShowRegisterOnStart", app.ShowRegisterOnStart);
			};

			FindViewById<Button> (Resource.Id.RegisterButton).Click += (sender, e) => {
				SendAccount (this, GC.requestAccountCreate, txtNick.Text, txtEmail.Text);
			};

			FindViewById<Button> (Resource.Id.LaterButton).Click += (sender, e) => {
				// Later behaves like a Back key press.
				OnKeyDown (Keycode.Back, null);
			};
		}

		// checks the nick and e-mail, then sends them (account create or update)
		public static void SendAccount (BaseActivity activity, int request, string nick, string email)
		{
			nick = Strings.TrimOrEmpty (nick);
			email = Strings.TrimOrEmpty (email);
			// The checks stop at the first failure: "ab" passes the character test but fails the 3
			// to 20 length test. Neither pattern lets '&' or '=' through, which keeps each value
			// whole when HttpRequestRecords splits the parameters.
			int message = 0;
			if (!Regex.IsMatch (nick, @"^[\p{L}\p{N}_.\-]+$")) {
				message = Resource.String.not_valid_nick;
			} else if (nick.Length < 3 || nick.Length > 20) {
				message = Resource.String.not_valid_nick_length;
			} else if (email.Length > 50) {
				message = Resource.String.not_valid_email_length;
			} else if (!Regex.IsMatch (email, @"^[A-Za-z0-9._%+\-]+@[A-Za-z0-9\-]+(\.[A-Za-z0-9\-]+)*\.[A-Za-z]{2,}$")) {
				message = Resource.String.not_valid_email;
			}
			if (message != 0) {
				Toast.MakeText (activity, message, ToastLength.Long).Show ();
				return;
			}

			// For a new account UserId is 0, so id=0 is sent.
			string parameters = "&id=" + activity.app.UserId + "&nick=" + nick + "&email=" + email;
			HttpRequestRecords asyncTask = new HttpRequestRecords (activity.app, request, parameters, activity);
			// When offline, nothing is sent and no message is shown here.
			if (asyncTask.IsOnline ()) {
				asyncTask.Execute (new Java.Lang.Object[]{ });
			}
		}
	} //END CLASS
} //END NAMESPACE
