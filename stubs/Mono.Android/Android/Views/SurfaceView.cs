// Stand-in for Android.Views.SurfaceView: the base of the game view; it has no surface.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	public partial class SurfaceView : View
	{
		public SurfaceView (Context context)
			: base (context)
		{
		}

		protected SurfaceView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
