/*
 * Main menu: each button opens one screen, and every creation restores scores and purchases
 * through the app. When register-on-start is on and there is no account (UserId 0), it opens the
 * register screen once for the current app object.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace DinkyMouse
{
	[Activity (Label = "Dinky Mouse", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class MainActivity : BaseActivity
	{
		// the app that was last offered the register screen: it opens once a start, not again on the way back
		private static MouseApp registerOffered;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.MainLayout);

			FindViewById<ImageButton> (Resource.Id.BtnPlayGame).Click += (sender, e) => RunActivity (typeof(PackageMenuActivity));
			FindViewById<ImageButton> (Resource.Id.BtnSettings).Click += (sender, e) => RunActivity (typeof(SettingActivity));
			FindViewById<ImageButton> (Resource.Id.BtnHallOfFame).Click += (sender, e) => RunActivity (typeof(HallOfFameActivity));
			FindViewById<ImageButton> (Resource.Id.BtnShop).Click += (sender, e) => RunActivity (typeof(ShopActivity));
			FindViewById<ImageButton> (Resource.Id.BtnAbout).Click += (sender, e) => RunActivity (typeof(AboutActivity));

			app.InstallationRestoreScoresAndPurchases (this);

			// registerOffered is static, so it outlives this activity, which NoHistory drops on
			// leaving. Comparing it with app keeps later visits to the menu from reopening the
			// register screen.
			if (app.ShowRegisterOnStart && app.UserId == 0 && registerOffered != app) {
				registerOffered = app;
				// The register screen opened from here may go back to the main menu;
				// SettingActivity sets this flag false instead.
				app.CanBackToMainActivity = true;
				RunActivity (typeof(RegisterActivity));
			}
		}
	} //END CLASS
} //END NAMESPACE
