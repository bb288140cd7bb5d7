/*
 * Shows the account form filled with the stored nick and email and sends the edited values as an
 * account update when the button is pressed.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace DinkyMouse
{
	[Activity (Label = "Dinky Mouse", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class AccountUpdateActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.AccountUpdate);

			EditText txtNick = FindViewById<EditText> (Resource.Id.txtNick);
			EditText txtEmail = FindViewById<EditText> (Resource.Id.txtEmail);
			txtNick.Text = app.UserNick;
			txtEmail.Text = app.UserEmail;

			FindViewById<Button> (Resource.Id.UpdateButton).Click += (sender, e) => {
				// The field texts are read when the button is clicked, so edits made after
				// OnCreate are the ones sent.
				RegisterActivity.SendAccount (this, GC.requestAccountUpdate, txtNick.Text, txtEmail.Text);
			};
		}
	} //END CLASS
} //END NAMESPACE
