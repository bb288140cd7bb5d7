/*
 * Confirmation screen that HttpRequestRecords opens after a successful account creation; it shows
 * app.UserNick.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace DinkyMouse
{
	[Activity (Label = "Dinky Mouse", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class RegisterSuccessActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.RegisterSuccessLayout);

			FindViewById<TextView> (Resource.Id.Nick).Text = app.UserNick;
		}
	} //END CLASS
} //END NAMESPACE
