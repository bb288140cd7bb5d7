/*
 * Lists the packages and opens the level menu for a tapped, enabled package, passing its number in
 * the "Package" extra. A locked package only shows a toast.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace DinkyMouse
{
	[Activity (Label = "Dinky Mouse", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class PackageMenuActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.PackageMenu);

			ListView packageList = FindViewById<ListView> (Resource.Id.PackageListView);
			packageList.Adapter = new PackageListAdapter (this, app.Packages);
			packageList.ItemClick += (sender, e) => {
				Package package = app.Packages [e.Position];
				if (package.Enabled) {
					Intent levelMenu = new Intent (this, typeof(LevelMenuActivity));
					levelMenu.PutExtra ("Package", package.Number);
					StartActivity (levelMenu);
					// Finishing closes this menu once the level menu has been started.
					Finish ();
				} else {
					Toast.MakeText (this, Resource.String.package_no_unlocked, ToastLength.Short).Show ();
				}
			};
		}
	} //END CLASS
} //END NAMESPACE
