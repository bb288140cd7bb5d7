/*
 * Calls BaseActivity.ShowAdBuddiz directly and reads the device's screen dump. The first two calls
 * in a row leave no dialog, and the third opens a FullScreenAdView dialog that back closes.
 * Banners show under the menus and in GameActivity. Once the store reports the no-ads product as
 * owned, no banner, AdsLayout or full-screen ad appears.
 */
using System;
using System.IO;

using AndroidDevice;
using AppStore;
using DinkyMouse;
using Xunit;
using static Tests.TestDevice;

namespace Tests
{
	// Ads: AdBuddiz through the JNI binding to the fallback full-screen ad, and the banners, through the device.
	public class AdsTests
	{
		[Fact]
		public void EveryThirdTurnAdBuddizHasNoAdsSoTheFallbackFullScreenAdShowsAndBackClosesIt ()
		{
			Device device = Start (NewDataDir ());
			BaseActivity activity = (BaseActivity)device.TopActivity;

			activity.ShowAdBuddiz (false);
			activity.ShowAdBuddiz (false);
			device.Execute ("screen");
			Assert.Null (device.OpenDialog);

			// The third call is the one expected to open the fallback ad, and
			// isShowingFullScreenAds must follow the dialog on and off.
			activity.ShowAdBuddiz (false);
			Assert.Contains ("dialog: (FullScreenAdView)", device.Execute ("screen"));
			Assert.True (activity.isShowingFullScreenAds);

			device.Execute ("key back");
			Assert.Null (device.OpenDialog);
			Assert.False (activity.isShowingFullScreenAds);
			Assert.Same (activity, device.TopActivity);
		}

		[Fact]
		public void MenusAndGameShowBannersWithAdsOnAndNeitherBannerNorAdWithAdsOff ()
		{
			Device device = Start (NewDataDir ());
			Assert.Contains ("LinearLayout AdsLayout\n    BannerAdView", device.Execute ("screen"));
			device.Execute ("tap BtnPlayGame");
			Assert.Contains ("BannerAdView", device.Execute ("screen"));
			device.Execute ("item PackageListView 0");
			device.Execute ("item LevelListView 0");
			device.Execute ("frames 10");
			string game = device.Execute ("screen");
			Assert.Contains ("activity: GameActivity", game);
			Assert.Contains ("AdsLinearLayout", game);
			Assert.Contains ("BannerAdView", game);
			device.Quit ();

			// Billing.Store is a static setting shared by the whole test process, so the finally
			// block puts an UnpaidStore back; without it, later tests would start with the no-ads
			// product owned.
			PaidStore store = new PaidStore ();
			store.Owned.Add (ShopActivity.ProductNoAds);
			Billing.Store = store;
			try {
				device = Start (NewDataDir ());
				string menu = device.Execute ("tap BtnPlayGame") + device.Execute ("screen");
				Assert.Contains ("activity: PackageMenuActivity", menu);
				Assert.DoesNotContain ("AdsLayout", menu);
				Assert.DoesNotContain ("BannerAdView", menu);
			} finally {
				Billing.Store = new UnpaidStore ();
			}
			// This is still the device started with ads off; the same three calls that opened the
			// ad above must now leave no dialog and adBuddiz null.
			BaseActivity activity = (BaseActivity)device.TopActivity;
			for (int i = 0; i < 3; i++) {
				activity.ShowAdBuddiz (false);
			}
			device.Execute ("screen");
			Assert.Null (device.OpenDialog);
			Assert.Null (activity.adBuddiz);
		}
	}
}
