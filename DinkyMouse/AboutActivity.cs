/*
 * Shows the about screen, filling in the application name and a localized version label followed
 * by the version string that app returns.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace DinkyMouse
{
	[Activity (Label = "Dinky Mouse", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class AboutActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.AboutLayout);

			FindViewById<TextView> (Resource.Id.AppName).Text = app.GetApplicationName ();
			FindViewById<TextView> (Resource.Id.AppVersion).Text = Resources.GetString (Resource.String.version) + " " + app.GetApplicationVersion ();
		}
	} //END CLASS
} //END NAMESPACE
