/*
 * Static helpers for screen furniture. They show or hide a screen's ad area and put a banner into
 * it through MobFoxHelper, build dialogs in the game's dialog style with an optional close button,
 * and set the loader animation drawable. Screens without the ad views are left as they are.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;

namespace DinkyMouse
{
	public static class Layout
	{
		public static void ShowAds (BaseActivity activity, bool ads)
		{
			ViewGroup adsLayout = activity.FindViewById<ViewGroup> (Resource.Id.AdsLayout);
			// In ordinary screens the ad layout is itself the banner's parent.
			ShowBanner (adsLayout, adsLayout, ads);
		}

		public static void ShowAdsInGame (GameActivity activity, bool ads)
		{
			ViewGroup adsLinearLayout = activity.FindViewById<ViewGroup> (Resource.Id.AdsLinearLayout);
			// In the game screen the banner goes into the inner AdsView, while visibility is
			// switched on the outer layout. The null check keeps a missing outer layout from
			// throwing before ShowBanner returns.
			ShowBanner (adsLinearLayout, adsLinearLayout == null ? null : adsLinearLayout.FindViewById<ViewGroup> (Resource.Id.AdsView), ads);
		}

		// shows the layout with a banner in bannerParent, or hides it without ads
		private static void ShowBanner (ViewGroup layout, ViewGroup bannerParent, bool ads)
		{
			if (layout == null) {
				return;
			}

			if (ads) {
				layout.Visibility = ViewStates.Visible;
				MobFoxHelper.ShowBanner (bannerParent);
			} else {
				layout.Visibility = ViewStates.Gone;
			}
		}

		public static Dialog CreateTransparentDialog (Activity activity, int layoutId, bool cancelable, bool closeButton, Func<int> onClose)
		{
			Dialog dialog = new Dialog (activity, Resource.Style.gameDialog);
			dialog.SetContentView (layoutId);
			dialog.SetCancelable (cancelable);
			// One flag controls both the back key and a touch outside the dialog.
			dialog.SetCanceledOnTouchOutside (cancelable);
			if (closeButton) {
				// When closeButton is true, the layout must hold a CloseButton. The button
				// dismisses the dialog first, then calls onClose, whose int result is ignored.
				dialog.FindViewById<Button> (Resource.Id.CloseButton).Click += (sender, e) => {
					dialog.Dismiss ();
					if (onClose != null) {
						onClose ();
					}
				};
			}
			return dialog;
		}

		public static void CreateAnimateView (View root, int imageViewId)
		{
			ImageView image = root.FindViewById<ImageView> (imageViewId);
			if (image != null) {
				image.SetImageResource (Resource.Drawable._LoaderAnim);
			}
		}
	}
}
