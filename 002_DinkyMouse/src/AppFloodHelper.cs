using System;
using Android.App;

using AdNetworks;

namespace DinkyMouse
{
	public static class AppFloodHelper
	{
		public static void InitFullScreen (BaseActivity activity, MouseApp app)
		{
			Dialog ad = FullScreenAd.Show (activity);
			activity.isShowingFullScreenAds = true;
			ad.DismissEvent += (sender, e) => {
				activity.isShowingFullScreenAds = false;
			};
		}
	}
}
