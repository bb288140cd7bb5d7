/*
 * Sets the activity's full-screen-ad flag before showing the ad and clears it in the callback
 * given to FullScreenAd.Show.
 */
using System;

using AdNetworks;

namespace DinkyMouse
{
	public static class AppFloodHelper
	{
		public static void ShowFullScreen (BaseActivity activity, MouseApp app)
		{
			activity.isShowingFullScreenAds = true;
			FullScreenAd.Show (activity, () => {
				activity.isShowingFullScreenAds = false;
			});
		}
	}
}
