/*
 * Serves as the base for the game's screens and ties them to the shared MouseApp object. On create
 * it takes the application object, applies a slide transition unless the intent's
 * "CanSlideActivity" extra is false, and prepares AdBuddiz when app.Ads is on. On resume it sets
 * itself as the app's current activity and starts music. On pause and stop it stops music, and
 * pauses a running game, only when another package's task is on top; on pause and destroy it then
 * clears itself as current. The Back key maps the current screen to the screen it returns to. The
 * rate prompt keeps its handlers in static fields so that each call replaces the previous
 * subscription.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

using AuditApp.Android;
using AuditApp.Common;
using Com.Evnera.Adbuddiz.Sdk;

namespace DinkyMouse
{
	[Activity (Label = "Dinky Mouse", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class BaseActivity : Activity, IReviewAppPlaystoreCallback, IAdBuddizDelegate
	{
		public AdBuddiz adBuddiz;
		public MouseApp app;
		public bool isShowingFullScreenAds;
		public bool CanSlideActivity = true;

		public Dialog dialog { get; set; }

		/// <summary>
		/// Static, so the handler attached by an earlier activity instance can still be removed
		/// before a new one is attached.
		/// </summary>
		static EventHandler<UserSuggestionEventArgs> auditUserResponded;
		static EventHandler auditAppStoreNotFound;

		//PRIVATE FUNCTIONS
		private void ClearCurrentActivity ()
		{
			// Clears only when this instance is still the current activity, so one screen never
			// clears another that has already set itself as current.
			if (app.currentActivity != null && app.currentActivity.Equals (this)) {
				app.SetCurrentActivity (null);
			}
		}

		private void StopGameAndMusic ()
		{
			// A game counts as running either when the game screen is current or when the app
			// reports a game in progress.
			bool gameInProgress = app.currentActivity is GameActivity;
			if (!gameInProgress) {
				gameInProgress = app.GameIsInProgress ();
			}

			ActivityManager activityManager = (ActivityManager)ApplicationContext.GetSystemService (Context.ActivityService);
			// Only the top task is read; music stops only when that task's top activity belongs to
			// another package, so moving between this app's own screens keeps the music playing.
			IList<ActivityManager.RunningTaskInfo> tasks = activityManager.GetRunningTasks (1);
			if (tasks.Count > 0) {
				ComponentName topActivity = tasks [0].TopActivity;
				if (!topActivity.PackageName.Equals (ApplicationContext.PackageName)) {
					app.StopMusic ();
					if (gameInProgress) {
						app.gameView.PauseGame ();
						isShowingFullScreenAds = false;
					}
				}
			}
		}

		private void InitAdBuddiz ()
		{
			// adBuddiz stays null when ads are off, which is why OnStart and ShowAdBuddiz check it
			// for null.
			if (app.Ads) {
				adBuddiz = AdBuddiz.Instance;
				adBuddiz.CacheAds (this);
				adBuddiz.SetDelegate (this);
			}
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			app = (MouseApp)ApplicationContext;

			// The extra defaults to true, so the caller must pass false to get a screen without
			// the slide animation.
			CanSlideActivity = Intent.GetBooleanExtra ("CanSlideActivity", true);
			if (CanSlideActivity) {
				OverridePendingTransition (Resource.Animation.RightSlideIn, Resource.Animation.RightSlideOut);
			}

			InitAdBuddiz ();
		}

		protected override void OnStart ()
		{
			base.OnStart ();

			if (CanSlideActivity) {
				OverridePendingTransition (Resource.Animation.RightSlideIn, Resource.Animation.RightSlideOut);
			}

			if (app.Ads && adBuddiz != null) {
				adBuddiz.OnStart (this);
			}
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			app.SetCurrentActivity (this);
			app.PlayMusic ();

			Layout.ShowAds (this, app.Ads);
		}

		protected override void OnPause ()
		{
			// Runs before ClearCurrentActivity because StopGameAndMusic reads app.currentActivity
			// to tell whether the game screen is up.
			StopGameAndMusic ();
			ClearCurrentActivity ();

			base.OnPause ();
		}

		protected override void OnDestroy ()
		{
			ClearCurrentActivity ();

			base.OnDestroy ();

			System.GC.Collect (0);
			System.GC.Collect (System.GC.MaxGeneration);

			if (app.Ads) {
				MobFoxHelper.MobFoxDestroy ();
			}
		}

		protected override void OnStop ()
		{
			StopGameAndMusic ();

			base.OnStop ();
		}

		//PUBLIC FUNCTIONS
		public void ShowAdBuddiz (bool canShow)
		{
			// With canShow true the ad is shown even when app.Ads is off and CanShowFullScreenAds
			// is skipped; with false, both app.Ads and CanShowFullScreenAds must hold.
			// GameLevelFinish calls it with false.
			if (app.Ads || canShow) {
				if (!canShow && !app.CanShowFullScreenAds ()) {
					return;
				}

				if (adBuddiz != null) {
					adBuddiz.ShowAd ();
				}
			}
		}

		public void FailToLoadAd (string placementId, AdBuddizDelegateAdBuddizFailToDisplayCause cause)
		{
			// Only the two "no more ads" causes fall back to the other full-screen ad; every other
			// failure cause is ignored.
			if (cause == AdBuddizDelegateAdBuddizFailToDisplayCause.NoMoreAvailableAds || cause == AdBuddizDelegateAdBuddizFailToDisplayCause.NoMoreAvailableCachedAds) {
				AppFloodHelper.ShowFullScreen (this, app);
			}
		}

		public override void Finish ()
		{
			base.Finish ();

			OverridePendingTransition (Resource.Animation.RightSlideIn, Resource.Animation.RightSlideOut);
		}

		public override bool OnKeyDown (Keycode keyCode, KeyEvent e)
		{
			// Back is always consumed by returning true, even when the current screen matches no
			// branch, so the default back handling never runs for it.
			if (keyCode == Keycode.Back) {
				if (app.currentActivity is MainActivity) {
					// On the main screen Back sends the user to the home screen in a new task and
					// finishes this activity.
					Intent homeIntent = new Intent (Intent.ActionMain);
					homeIntent.AddCategory (Intent.CategoryHome);
					homeIntent.SetFlags (ActivityFlags.NewTask);
					StartActivity (homeIntent);
					Finish ();
				} else if (app.currentActivity is PackageMenuActivity
				           || app.currentActivity is SettingActivity
				           || app.currentActivity is HallOfFameActivity
				           || app.currentActivity is AboutActivity
				           || (app.currentActivity is RegisterActivity && app.CanBackToMainActivity)
				           || (app.currentActivity is RegisterSuccessActivity && app.CanBackToMainActivity)
				           || app.currentActivity is ShopActivity) {
					// The register screens return to the main screen only when
					// CanBackToMainActivity is set; otherwise the branch further down sends them
					// to settings.
					RunActivity (typeof(MainActivity));
				} else if (app.currentActivity is AccountUpdateActivity) {
					RunActivity (typeof(SettingActivity));
				} else if (app.currentActivity is LevelMenuActivity) {
					RunActivity (typeof(PackageMenuActivity));
				} else if ((app.currentActivity is RegisterActivity && !app.CanBackToMainActivity)
				           || (app.currentActivity is RegisterSuccessActivity && !app.CanBackToMainActivity)) {
					RunActivity (typeof(SettingActivity));
				}

				return true;
			}

			return base.OnKeyDown (keyCode, e);
		}

		public void RunActivity (Type activityType)
		{
			// The new screen is started before this one finishes, so screens replace each other
			// instead of stacking.
			base.StartActivity (activityType);
			Finish ();
		}

		public void AuditAppPrompt ()
		{
			AndroidInterceptAudit.Instance.Localize (
				Resources.GetString (Resource.String.enjoyed_playing),
				Resources.GetString (Resource.String.remind_me_later),
				Resources.GetString (Resource.String.dont_remind_me),
				Resources.GetString (Resource.String.yes_rate_us),
				Resources.GetString (Resource.String.no) + " - " + Resources.GetString (Resource.String.send_us_your_opinion).ToLower (),
				Resources.GetString (Resource.String.send_us_your_opinion),
				Strings.IsEmpty (app.UserNick) ? Resources.GetString (Resource.String.your_nick) : app.UserNick,
				Resources.GetString (Resource.String.add_a_comment),
				Resources.GetString (Resource.String.feedback_can_not_be_empty),
				Resources.GetString (Resource.String.submit));

			// The old handler is removed before the field is reassigned; without this each prompt
			// would add another email handler.
			AndroidInterceptAudit.Instance.UserResponded -= auditUserResponded;
			auditUserResponded = (sender, e) => {
				Intent emailIntent = new Intent (Intent.ActionSend);
				emailIntent.PutExtra (Intent.ExtraEmail, new string[] { "support@mail.example" });
				// The email subject carries both the app's user id and the user id taken from the
				// response event.
				emailIntent.PutExtra (Intent.ExtraSubject, "DinkyMouse#Ticket#" + app.UserId + "#" + e.UserId);
				emailIntent.PutExtra (Intent.ExtraText, e.UserResponse);
				emailIntent.SetType ("message/rfc822");
				StartActivity (Intent.CreateChooser (emailIntent, Resources.GetString (Resource.String.choose_email_client)));
			};
			AndroidInterceptAudit.Instance.UserResponded += auditUserResponded;

			AndroidPlaystoreAudit.Instance.AppStoreNotFound -= auditAppStoreNotFound;
			auditAppStoreNotFound = (sender, e) => {
				Android.Widget.Toast.MakeText (this, "Cannot find appstore", Android.Widget.ToastLength.Long).Show ();
			};
			AndroidPlaystoreAudit.Instance.AppStoreNotFound += auditAppStoreNotFound;

			AndroidPlaystoreAudit.Instance.OnReviewAppPlaystore = this;

			// Run is called last, after the texts, both handlers and the review callback are set.
			AndroidInterceptAudit.Instance.Run (this);
		}

		public bool OnReviewAppPlaystoreResponse ()
		{
			AndroidAuditUtils.OpenAppStore (this);

			return false;
		}
	} //END CLASS
} //END NAMESPACE
