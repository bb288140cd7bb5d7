// Stand-in for Android.App.Application: the app object, created once by the device before any activity.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	public partial class Application : Context
	{
		public Application ()
		{
		}

		protected Application (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public virtual void OnCreate ()
		{
		}
	}
}
