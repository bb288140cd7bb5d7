// Stand-in for the fallback full-screen ad network behind the app's AppFloodHelper: it loads a blank ad in the background, then shows it full screen as a dialog over the screen, which the back key closes.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace AdNetworks
{
	public class FullScreenAd : AsyncTask
	{
		readonly Activity activity;
		readonly Action closed;

		FullScreenAd (Activity activity, Action closed)
		{
			this.activity = activity;
			this.closed = closed;
		}

		public static void Show (Activity activity, Action closed)
		{
			new FullScreenAd (activity, closed).Execute ();
		}

		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{
			return null;
		}

		protected override void OnPostExecute (Java.Lang.Object result)
		{
			Dialog ad = new Dialog (activity);
			ad.SetContentView (new FullScreenAdView (activity));
			ad.DismissEvent += (sender, e) => closed ();
			ad.Show ();
		}
	}

	// The blank ad.
	public class FullScreenAdView : View
	{
		public FullScreenAdView (Context context)
			: base (context)
		{
		}
	}
}
