// Stand-in for Android.Content.Context: the app's and activities' access to the host (resources, assets, preferences, services, intents).
using System;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Net;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
	public partial class Context : Java.Lang.Object
	{
		public const string ActivityService = "activity";
		public const string ConnectivityService = "connectivity";
		public const string WindowService = "window";

		internal readonly Host host = Host.Current;

		public Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Context ApplicationContext {
			get { return host.App; }
		}

		public Resources Resources {
			get { return host.Resources; }
		}

		public AssetManager Assets {
			get { return host.Assets; }
		}

		public PackageManager PackageManager {
			get { return host.PackageManager; }
		}

		public string PackageName {
			get { return host.PackageName; }
		}

		public ApplicationInfo ApplicationInfo {
			get { return new ApplicationInfo (host.App.GetType ().Assembly.GetName ().Name); }
		}

		public ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			// The mode argument is ignored in this stub, while Android applies it to the
			// preferences file.
			return host.GetSharedPreferences (name);
		}

		public Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case ActivityService:
				return new ActivityManager ();
			case ConnectivityService:
				return new ConnectivityManager ();
			case WindowService:
				return new WindowManager ();
			default:
				return null;
			}
		}

		public void StartActivity (Intent intent)
		{
			host.StartActivity (intent);
		}

		public void StartActivity (Type type)
		{
			StartActivity (new Intent (this, type));
		}
	}

	public enum FileCreationMode
	{
		Private = 0,
	}

	public partial class ActivityNotFoundException : Exception
	{
		public ActivityNotFoundException (string message)
			: base (message)
		{
		}
	}

	public partial class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; private set; }
	}

	public partial class ComponentName : Java.Lang.Object
	{
		public ComponentName (string pkg, string cls)
		{
			// The class name argument is dropped in this stub; Android's ComponentName also keeps
			// it as ClassName.
			PackageName = pkg;
		}

		public string PackageName { get; private set; }
	}
}
