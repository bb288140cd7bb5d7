// Stand-in for Android.Views.Animations: animations are accepted and not played.
namespace Android.Views.Animations
{
	public partial class Animation : Java.Lang.Object
	{
		public long Duration { get; set; }

		public bool FillAfter { get; set; }
	}

	public partial class AlphaAnimation : Animation
	{
		public AlphaAnimation (float fromAlpha, float toAlpha)
		{
		}
	}
}
