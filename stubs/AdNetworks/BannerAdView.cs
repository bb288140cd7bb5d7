// Stand-in for the banner ad network behind the app's MobFoxHelper: a banner view that shows a blank ad (an empty text).
using Android.Content;
using Android.Widget;

namespace AdNetworks
{
	public class BannerAdView : TextView
	{
		public BannerAdView (Context context)
			: base (context)
		{
		}

		// Stops the banner and takes it off its screen.
		public void Destroy ()
		{
			if (Parent != null) {
				Parent.RemoveView (this);
			}
		}
	}
}
