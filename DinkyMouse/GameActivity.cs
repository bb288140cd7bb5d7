/*
 * Runs the in-game screen by stacking, in one RelativeLayout, a pause overlay, the shared game
 * view, a top counter panel, a direction pad, a shot button and a loader overlay. OnCreate
 * computes the ad-strip margin and then starts a task that posts all view building back to the UI
 * thread, so lifecycle callbacks may run before the views exist; this is why most methods
 * null-check them. Lifecycle callbacks and the Back key pause or resume the game view and show or
 * hide the pause overlay. Pad and shot touches become hero actions, and CanMoveHero delays
 * movement while a change-direction press is held.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.Opengl;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using Android.Hardware;

namespace DinkyMouse
{
	[Activity(Label="Dinky Mouse", Theme = "@style/gameTransparent", WindowSoftInputMode = SoftInput.StateAlwaysHidden, ScreenOrientation = ScreenOrientation.Landscape, LaunchMode = LaunchMode.SingleInstance)]
	public class GameActivity : BaseActivity
	{
		#region Controls
		public RelativeLayout pauseLayout;
		public RelativeLayout loaderLayout;
		protected RelativeLayout mainLayout;
		protected RelativeLayout shotLayout;
		protected RelativeLayout panelLayout;
		protected RelativeLayout padLayout;
		protected RelativeLayout adsLayout;
		protected Button exitButton;
		protected Button resumeButton;
		protected Button restartButton;
		#endregion

		/// <summary>
		/// Height in pixels kept free at the top for the ad strip, or 0 without ads; it is the top
		/// margin of the game view and panel and the height of the strip built in HideGameLoader.
		/// </summary>
		public int adsMargin = 0;
		/// <summary>
		/// Counter for a held change-direction press: 0 means none, the pad sets it to 1, and
		/// CanMoveHero raises it on each call.
		/// </summary>
		public int TouchDownTimer = 0;

		protected override void OnCreate(Bundle bundle)
		{
			SetTheme (Resource.Style.gameTransparent);
		    base.OnCreate(bundle);
			Window.AddFlags(WindowManagerFlags.KeepScreenOn);
			OverridePendingTransition(0,0);
			// Must run before view building, because SetLayout reads adsMargin.
			SetMargins();
			// The task only posts InitializeView's work to the UI thread, so the views are created
			// after OnCreate returns.
			Task.Factory.StartNew(InitializeView);
		}

		private void SetMargins()
		{
			if (app.Ads)
			{
				IWindowManager windowManager = this.GetSystemService(Android.Content.Context.WindowService).JavaCast<IWindowManager>();

				DisplayMetrics displayMetrics = new DisplayMetrics ();
				windowManager.DefaultDisplay.GetMetrics (displayMetrics);

				// Converts 50 dp to pixels; at density 2.0 this gives 100.
				this.adsMargin = (int) (50 * displayMetrics.Density);
			}
			else
			{
				this.adsMargin = 0;
			}
		}

		/// <summary>
		/// Places the game view under the ad margin and puts the pad and shot button in opposite
		/// bottom corners: pad on the right and shot on the left unless LeftHand swaps them.
		/// ResumeGame calls it again so changed Ads or LeftHand settings take effect.
		/// </summary>
		private void SetLayout()
		{
			RelativeLayout.LayoutParams gameLayoutParams = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent);
			gameLayoutParams.SetMargins (0, this.adsMargin, 0, 0);
			if (app.gameView != null)
			{
				app.gameView.LayoutParameters = gameLayoutParams;
			}

			RelativeLayout.LayoutParams paramsRight = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
			{
				Height = ViewGroup.LayoutParams.WrapContent,
				Width = ViewGroup.LayoutParams.WrapContent
			};
			paramsRight.AddRule (LayoutRules.AlignParentBottom);
			if (app.LeftHand)
			{
				paramsRight.AddRule (LayoutRules.AlignParentLeft);
			}
			else
			{
				paramsRight.AddRule (LayoutRules.AlignParentRight);
			}

			if (this.padLayout != null)
			{
				this.padLayout.LayoutParameters = paramsRight;
			}

			RelativeLayout.LayoutParams paramsLeft = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
			{
				Height = ViewGroup.LayoutParams.WrapContent,
				Width = ViewGroup.LayoutParams.WrapContent
			};
			paramsLeft.AddRule (LayoutRules.AlignParentBottom);
			if (app.LeftHand)
			{
				paramsLeft.AddRule (LayoutRules.AlignParentRight);
			}
			else
			{
				paramsLeft.AddRule (LayoutRules.AlignParentLeft);
			}

			if (this.shotLayout != null)
			{
				this.shotLayout.LayoutParameters = paramsLeft;
			}

			RelativeLayout.LayoutParams paramsTop = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent)
			{
				Height = ViewGroup.LayoutParams.WrapContent,
				Width = ViewGroup.LayoutParams.FillParent
			};
			paramsTop.AddRule(LayoutRules.AlignParentTop);
			// Pushes the counter panel below the ad strip.
			paramsTop.TopMargin = app.Ads ? this.adsMargin : 0;

			if (this.panelLayout != null)
			{
				this.panelLayout.LayoutParameters = paramsTop;
			}
		}

		void InitializeView()
		{
			RunOnUiThread (() => {
				app.gameView = new GameView(this, app.Ads);

				padLayout = new RelativeLayout(this);
				View padView = LayoutInflater.Inflate(Resource.Layout.Pad, null);
				padLayout.AddView(padView);
				ImageView ivPad = padView.FindViewById<ImageView>(Resource.Id.PadButton);
				// An alpha of 75 out of 255 leaves the button mostly see-through over the game.
				ivPad.SetAlpha(75);
				ivPad.Touch += (object sender, View.TouchEventArgs e) => {
					this.TouchPadButton(sender, e);
				};

				shotLayout = new RelativeLayout(this);
				View shotView = LayoutInflater.Inflate(Resource.Layout.Shot, null);
				shotLayout.AddView(shotView);
				ImageView ivShot = shotView.FindViewById<ImageView>(Resource.Id.ShotButton);
				ivShot.SetAlpha(75);

				ivShot.Touch += (object sender, View.TouchEventArgs e) => {
					this.TouchShotButton(sender, e);
				};

				panelLayout = new RelativeLayout(this);


				// A zero-length animation with FillAfter holds the panel at 80% opacity.
				AlphaAnimation alpha = new AlphaAnimation(0.8F, 0.8F);
				alpha.Duration = 0;
				alpha.FillAfter = true;
				panelLayout.StartAnimation(alpha);
				View panelView = LayoutInflater.Inflate(Resource.Layout.Panel, null);
				panelLayout.AddView(panelView);
				// Gives the game view the panel's text fields so it can update the counters and
				// clock.
				app.gameView.TxtCheeseCounter = (TextView)panelView.FindViewById(Resource.Id.CheeseCount);
				app.gameView.TxtShotCounter = (TextView)panelView.FindViewById(Resource.Id.ShotCount);
				app.gameView.TxtKeyCounter = (TextView)panelView.FindViewById(Resource.Id.KeyCount);
				app.gameView.TxtClock = (TextView)panelView.FindViewById(Resource.Id.Clock);

				this.mainLayout = new RelativeLayout(this);
				RelativeLayout.LayoutParams mainLayoutParams = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent);
				mainLayout.LayoutParameters = mainLayoutParams;

				pauseLayout = new RelativeLayout(this);
				RelativeLayout.LayoutParams pauseLayoutParams = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent);
				pauseLayout.LayoutParameters = pauseLayoutParams;
				View inflatedView = LayoutInflater.Inflate(Resource.Layout.LevelPause, null);
				pauseLayout.AddView(inflatedView);

				loaderLayout = new RelativeLayout(this);
				RelativeLayout.LayoutParams loaderLayoutParams = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent);
				loaderLayout.LayoutParameters = loaderLayoutParams;
				View loaderView = LayoutInflater.Inflate(Resource.Layout.PleaseWaitGame, null);
				Layout.CreateAnimateView (loaderView, Resource.Id.GameLoader);
				loaderLayout.AddView(loaderView);

				// Children draw in the order they are added: the pause overlay starts under the
				// game view, and the loader goes last so it covers everything. SetLayout runs once
				// the controls exist.
				mainLayout.AddView(this.pauseLayout);
				mainLayout.AddView(app.gameView);
				mainLayout.AddView(panelLayout);
				mainLayout.AddView(padLayout);
				mainLayout.AddView(shotLayout);
				this.SetLayout();
				mainLayout.AddView(loaderLayout);

				SetContentView(mainLayout);

				// The buttons are looked up only after SetContentView because they sit inside the
				// inflated pause view.
				exitButton = FindViewById<Button>(Resource.Id.ExitButton);
				if (exitButton != null)
				{
					exitButton.Click += (object sender, System.EventArgs e) => 
					{
						this.ExitToLevelMenu();
					};
				}

				resumeButton = FindViewById<Button>(Resource.Id.ResumeButton);
				if (resumeButton != null)
				{
					resumeButton.Click += (object sender, System.EventArgs e) => 
					{
						this.HidePauseView();
						Layout.ShowAdsInGame(this, app.Ads);
					};
				}

				restartButton = FindViewById<Button>(Resource.Id.RestartButton);
				if (restartButton != null)
				{
					restartButton.Click += (object sender, System.EventArgs e) => 
					{
						if (app.gameView != null)
						{
							app.gameView.ResetLevel();
							this.HidePauseView();
							Layout.ShowAdsInGame(this, app.Ads);
						}
					};
				}

				ImageView ivTool = panelView.FindViewById<ImageView>(Resource.Id.HelpImg);
				ivTool.Touch += (object sender, View.TouchEventArgs e) => 
				{
					if (e.Event.Action == MotionEventActions.Down)
					{
						app.gameView.ShowToolTipDialog();
					}
				};

				// The overlay starts Gone; HidePauseView later uses Invisible.
				this.pauseLayout.Visibility = ViewStates.Gone;
			});

		}

		/// <summary>
		/// Marks the game as stopped and sets the app flag before opening the level menu with
		/// sliding off, then finishes this activity.
		/// </summary>
		public void ExitToLevelMenu()
		{
			app.gameView.InProgress = false;
			var activityLevelMenu = new Intent(this, typeof(LevelMenuActivity));
			activityLevelMenu.PutExtra("CanSlideActivity", false);
			app.StartActivityFromGame = true; 
			StartActivity(activityLevelMenu);
			Finish();
		}

		private void HidePauseView()
		{
			if (this.pauseLayout != null)
			{
				if (app.gameView != null)
				{
                    app.gameView.ContinueGame();
					app.gameView.Visibility = ViewStates.Visible;
				}
				this.pauseLayout.Visibility = ViewStates.Invisible;
			}
		}

		/// <summary>
		/// Acts only while the game is not finishing, not initializing and not already paused. The
		/// overlay appears only when no full-screen ad and no dialog is showing, but PauseGame
		/// still runs. Removing and re-adding the overlay moves it above the game view.
		/// </summary>
		private void ShowPauseView()
		{
			if (app.gameView != null && this.mainLayout != null && this.pauseLayout != null)
			{
				if (!app.gameView.IsShowFinishLevel && !app.gameView.IsInitializeLevel && !app.gameView.IsPaused)
				{
					if (!isShowingFullScreenAds)
					{
						if (dialog == null || dialog.IsShowing == false)
						{
							this.mainLayout.RemoveView(pauseLayout);
							this.mainLayout.AddView(pauseLayout);
							pauseLayout.Visibility = ViewStates.Visible;
						}
					}
                    app.gameView.PauseGame();
				}
			}
		}

		/// <summary>
		/// Recomputes margins and layout, then resumes the view and its sounds before matching the
		/// overlay to IsPaused.
		/// </summary>
		private void ResumeGame()
		{
			if (app.gameView != null)
			{
				this.SetMargins();
				this.SetLayout();
				app.gameView.Resume();
                app.gameView.ResumeSounds();

				if (app.gameView.IsPaused)
				{
					this.ShowPauseView();
				}
				else {
					// When not paused, HidePauseView continues the game and hides the overlay.
					this.HidePauseView();
				}
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
			this.ResumeGame();

			Layout.ShowAdsInGame(this, app.Ads);
		}

		/// <summary>
		/// Shows the overlay, which also pauses the game logic, before pausing the view and
		/// leaving.
		/// </summary>
		protected override void OnPause()
		{
			if (app.gameView != null)
			{
				if (!app.gameView.IsPaused)
                {
					this.ShowPauseView();
				}
				app.gameView.Pause();
			}
			base.OnPause();
		}

        protected override void OnStart()
        {
            base.OnStart();
            this.ShowGameLoader();
            OverridePendingTransition(0, 0);
        }
        
        /// <summary>
        /// Pauses the view again, in case it is stopped without a matching OnPause path.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            if (app.gameView != null)
            {
                app.gameView.Pause();
            }
        }

		protected override void OnDestroy()
		{
			if (app.gameView != null)
			{
				if (!app.gameView.IsPaused)
				{
					this.ShowPauseView();
				}
				app.gameView.Pause();
			}
			base.OnDestroy();
		}

		/// <summary>
		/// Back is always consumed and toggles pause. Clearing isShowingFullScreenAds first keeps
		/// ShowPauseView from skipping the overlay.
		/// </summary>
		public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			if (keyCode == Keycode.Back)
			{
				isShowingFullScreenAds = false;
				if (app.gameView != null)
				{
					if (app.gameView.IsPaused)
					{
						this.HidePauseView();
					}
					else
					{
						this.ShowPauseView();
					}
				}
				return true;
			}
			else
			{
				return base.OnKeyDown(keyCode, e);
			}
		}


		public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			base.OnCreateContextMenu(menu, v, menuInfo);
		}

		#region BUTTONS
		/// <summary>
		/// Uses the pad's width for both axes. Inside the middle horizontal band, x picks left or
		/// right, with a 7-pixel dead zone each side of centre; otherwise, inside the middle
		/// vertical band, y picks up or down. Example with width 300: y=150 and x=120 gives left,
		/// x=150 gives nothing, and a corner press such as x=50, y=50 gives no direction. Division
		/// is integer.
		/// </summary>
		private void TouchPadButton(object sender, View.TouchEventArgs e)
		{
			if (e.Event.Action == MotionEventActions.Down)
			{
				float x = e.Event.GetX();
				float y = e.Event.GetY();
				int width = ((ImageView)sender).Width;

				if (y > width/3 && y < width*2/3)
				{
					if (x < width/2-7)
					{
						app.gameView.HeroAction(GC.actionLeft);
					}
					else if (x > width/2+7)
					{
						app.gameView.HeroAction(GC.actionRight);
					}
				}
				else if (x > width/3 && x < width*2/3)
				{
					if (y < width/2-7)
					{
						app.gameView.HeroAction(GC.actionUp);
					}
					else if (y > width/2+7)
					{
						app.gameView.HeroAction(GC.actionDown);
					}
				}
				// Any pad press ends a pause, restarting the game timer if it was paused.
				if (app.gameView.IsPaused)
				{
					app.gameView.ResumeGameTimer();	
				}
				app.gameView.IsPaused = false;
				// Starts the hold counter only when the hero's resulting action is a direction
				// change.
				if (app.gameView.hero.Action == GC.actionChangeDirection)
				{
					this.TouchDownTimer = 1;
				}
			}
			else if (e.Event.Action == MotionEventActions.Up)
			{
				// Releasing the pad resets the counter and stops the hero.
				this.TouchDownTimer = 0;
				app.gameView.HeroAction(GC.actionNone);
			}
		}

		/// <summary>
		/// The shot lasts while the button is down; releasing sets the hero back to no action.
		/// </summary>
		private void TouchShotButton(object sender, View.TouchEventArgs e)
		{
			if (e.Event.Action == MotionEventActions.Down)
			{
				app.gameView.HeroAction(GC.actionShot);
			}
			else if (e.Event.Action == MotionEventActions.Up)
			{
				app.gameView.HeroAction(GC.actionNone);
			}
		}

		/// <summary>
		/// A destroyed hero may move only while magnetAttraction holds. During a held
		/// change-direction press the counter starts at 1 and grows on each call, so calls 1 to 4
		/// return false (counter 2 to 5) and call 5 returns true (counter 6).
		/// </summary>
		public bool CanMoveHero()
		{
			if (app.gameView.hero.Destroyed && !app.gameView.hero.magnetAttraction)
			{
				return false;
			}

			if (this.TouchDownTimer > 0)
			{
				this.TouchDownTimer += 1;
				return this.TouchDownTimer > 5;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Called on every OnStart, so the loader covers the game on each return. A present ad
		/// strip is hidden while the loader shows.
		/// </summary>
		public void ShowGameLoader()
		{
			if (this.loaderLayout != null)
			{
				this.loaderLayout.Visibility = ViewStates.Visible;
			}

			if (this.adsLayout != null && app.Ads)
			{
				this.adsLayout.Visibility = ViewStates.Invisible;
			}
		}

		/// <summary>
		/// Hides the loader and drops any earlier ad strip. With ads on, it builds a new strip
		/// adsMargin high at the top and adds it last, so it draws above the other children.
		/// </summary>
		public void HideGameLoader()
		{
			if (this.loaderLayout != null)
			{
				this.loaderLayout.Visibility = ViewStates.Gone;
			}

			if (this.adsLayout != null)
			{
				this.mainLayout.RemoveView(adsLayout);
			}

			if (app.Ads)
			{
				this.adsLayout = new RelativeLayout (this);
				RelativeLayout.LayoutParams adsLayoutParams = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.FillParent, adsMargin);
				adsLayoutParams.AddRule (LayoutRules.AlignParentTop);
				adsLayout.LayoutParameters = adsLayoutParams;

				View adsView = LayoutInflater.Inflate(Resource.Layout.Ads, null);
				adsView.LayoutParameters = adsLayoutParams;
				this.adsLayout.AddView(adsView);

				if (this.mainLayout != null)
				{
					this.mainLayout.AddView(this.adsLayout);
				}
			}
		}
	}
}
