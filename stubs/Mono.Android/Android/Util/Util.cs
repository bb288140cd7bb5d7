// Stand-in for Android.Util: display metrics (density 1.0) and a log that goes nowhere.
namespace Android.Util
{
	public partial class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; }

		public int WidthPixels { get; set; }

		public int HeightPixels { get; set; }
	}

	public static partial class Log
	{
		public static int Verbose (string tag, string format, params object[] args)
		{
			return 0;
		}
	}
}
