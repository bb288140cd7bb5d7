/*
 * Keeps every banner it creates in a list, so that MobFoxDestroy can later destroy the ones no
 * longer shown.
 */
using System;
using System.Collections.Generic;
using Android.Views;

using AdNetworks;

namespace DinkyMouse
{
	public static class MobFoxHelper
	{
		private static List<BannerAdView> banners = new List<BannerAdView> ();

		public static void ShowBanner (ViewGroup adsLayout)
		{
			// A layout that already has a child keeps it, so repeated calls add no second banner.
			if (adsLayout.ChildCount == 0) {
				BannerAdView banner = new BannerAdView (adsLayout.Context);
				adsLayout.AddView (banner);
				banners.Add (banner);
			}
		}

		public static void MobFoxDestroy ()
		{
			// FindAll returns a copy, so removing from banners inside the loop is allowed.
			foreach (BannerAdView banner in banners.FindAll (b => !b.IsShown)) {
				banner.Destroy ();
				banners.Remove (banner);
			}
		}
	}
}
