// Stand-in for the fallback full-screen ad network behind the app's AppFloodHelper: it shows a blank full-screen ad as a dialog, which the back key closes.
using Android.App;
using Android.Views;

namespace AdNetworks
{
	public static class FullScreenAd
	{
		public static Dialog Show (Activity activity)
		{
			Dialog ad = new Dialog (activity);
			ad.SetContentView (new FullScreenAdView (activity));
			ad.Show ();
			return ad;
		}
	}

	// The blank ad.
	public class FullScreenAdView : View
	{
		public FullScreenAdView (Android.Content.Context context)
			: base (context)
		{
		}
	}
}
