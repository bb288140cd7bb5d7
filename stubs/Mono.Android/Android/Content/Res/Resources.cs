// Stand-in for Android.Content.Res: strings from Resources/values/strings.xml and files from Assets/, next to the app.
using System;
using System.IO;
using System.Linq;
using Android.App;

namespace Android.Content.Res
{
	public partial class Resources : Java.Lang.Object
	{
		// The string named like the Resource.String constant with this value.
		public string GetString (int id)
		{
			Host host = Host.Current;
			string name = host.Name ("String", id);
			if (name == null)
				throw new ArgumentException ("String resource ID #0x" + id.ToString ("x") + " is not in Resource.String");
			return host.GetString (name);
		}
	}

	public partial class AssetManager : Java.Lang.Object
	{
		static string PathOf (string name)
		{
			return Path.Combine (Host.Current.AppDir, "Assets", name);
		}

		public string[] List (string path)
		{
			string dir = PathOf (path);
			if (!Directory.Exists (dir))
				return new string[0];
			return Directory.GetFileSystemEntries (dir).Select (Path.GetFileName).OrderBy (n => n, StringComparer.Ordinal).ToArray ();
		}

		public Stream Open (string fileName)
		{
			return File.OpenRead (PathOf (fileName));
		}
	}
}
