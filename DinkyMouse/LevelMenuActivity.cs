/*
 * Lists the levels of one package and starts the game on a tapped, enabled level, showing a loader
 * until HideLoader is called. The package number comes from the "Package" extra that
 * PackageMenuActivity sets; without it, the current level's package or 1 is used. The activity
 * stores itself in app.levelMenuActivity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace DinkyMouse
{
	[Activity (Label = "Dinky Mouse", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class LevelMenuActivity : BaseActivity
	{
		private ImageView loader;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.LevelMenu);
			app.levelMenuActivity = this;

			int packageNumber = Intent.GetIntExtra ("Package", app.CurrentLevel != null ? app.CurrentLevel.Package : 1);
			Package package = app.Packages.Find (p => p.Number == packageNumber);

			loader = FindViewById<ImageView> (Resource.Id.GameLoader);
			Layout.CreateAnimateView (loader.Parent as View, Resource.Id.GameLoader);

			ListView levelList = FindViewById<ListView> (Resource.Id.LevelListView);
			levelList.Adapter = new LevelListAdapter (this, package.Levels);
			levelList.ItemClick += (sender, e) => {
				// Positions map one to one onto package.Levels, the list the adapter shows.
				Level level = package.Levels [e.Position];
				if (level.Enabled) {
					app.CurrentLevel = level;
					// The loader stays visible while GameActivity starts; HideLoader clears it.
					loader.Visibility = ViewStates.Visible;
					StartActivity (typeof(GameActivity));
				} else {
					Toast.MakeText (this, Resource.String.level_is_locked, ToastLength.Short).Show ();
				}
			};
		}

		public void HideLoader ()
		{
			loader.Visibility = ViewStates.Gone;
		}
	} //END CLASS
} //END NAMESPACE
