/*
 * Settings screen. Four check boxes each mirror one app flag and save it to preferences on change,
 * and the music box also starts or stops the music at once. The buttons reset all scores and open
 * registration when there is no account (UserId 0), or the account update screen otherwise.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace DinkyMouse
{
	[Activity (Label = "Dinky Mouse", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class SettingActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.SettingLayout);

			InitCheckBox (Resource.Id.MusicCheck, app.MusicOn, (value) => {
				app.MusicOn = value;
				app.SaveDataToPreferences ("MusicOn", value);
				if (value) {
					app.PlayMusic ();
				} else {
					app.StopMusic ();
				}
			});
			InitCheckBox (Resource.Id.SoundFxCheck, app.SoundFX, (value) => {
				app.SoundFX = value;
				app.SaveDataToPreferences ("SoundFX", value);
			});
			InitCheckBox (Resource.Id.LeftHandedPadCheck, app.LeftHand, (value) => {
				app.LeftHand = value;
				app.SaveDataToPreferences ("LeftHand", value);
			});
			InitCheckBox (Resource.Id.AutoSendCheck, app.AutoSend, (value) => {
				app.AutoSend = value;
				app.SaveDataToPreferences ("AutoSend", value);
			});

			FindViewById<Button> (Resource.Id.ResetScoresButton).Click += (sender, e) => {
				app.ResetAllScores (this);
			};

			FindViewById<Button> (Resource.Id.AccountButton).Click += (sender, e) => {
				// Register is opened from here with CanBackToMainActivity false, unlike from the
				// main menu.
				if (app.UserId == 0) {
					app.CanBackToMainActivity = false;
					RunActivity (typeof(RegisterActivity));
				} else {
					RunActivity (typeof(AccountUpdateActivity));
				}
			};
		}

		private void InitCheckBox (int id, bool value, Action<bool> onChange)
		{
			CheckBox checkBox = FindViewById<CheckBox> (id);
			// Checked is set before the handler is attached, so the initial value triggers no
			// save.
			checkBox.Checked = value;
			checkBox.CheckedChange += (sender, e) => {
				onChange (e.IsChecked);
			};
		}
	} //END CLASS
} //END NAMESPACE
