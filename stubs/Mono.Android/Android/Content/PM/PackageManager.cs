// Stand-in for Android.Content.PM: the app's package information (version = the app assembly's version).
using System.Reflection;
using Android.App;

namespace Android.Content.PM
{
	public partial class PackageManager : Java.Lang.Object
	{
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			// In this stub packageName and flags are ignored, so an unknown package never throws
			// NameNotFoundException as on Android.
			Assembly app = Host.Current.App.GetType ().Assembly;
			AssemblyInformationalVersionAttribute version = app.GetCustomAttribute<AssemblyInformationalVersionAttribute> ();
			return new PackageInfo (version != null ? version.InformationalVersion.Split ('+') [0] : app.GetName ().Version.ToString ());
		}
	}

	public partial class PackageInfo : Java.Lang.Object
	{
		internal PackageInfo (string versionName)
		{
			VersionName = versionName;
		}

		public string VersionName { get; private set; }
	}

	public partial class PackageItemInfo : Java.Lang.Object
	{
		readonly string label;

		internal PackageItemInfo (string label)
		{
			this.label = label;
		}

		public string LoadLabel (PackageManager pm)
		{
			return label;
		}
	}

	public partial class ApplicationInfo : PackageItemInfo
	{
		internal ApplicationInfo (string label)
			: base (label)
		{
		}
	}

	[System.Flags]
	public enum PackageInfoFlags
	{
		None = 0,
	}

	public enum ScreenOrientation
	{
		Landscape = 0,
		Portrait = 1,
	}

	public enum LaunchMode
	{
		Multiple = 0,
		SingleInstance = 3,
	}
}
