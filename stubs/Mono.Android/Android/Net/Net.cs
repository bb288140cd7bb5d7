// Stand-in for Android.Net: the device is always online; Uri for intents' data.
namespace Android.Net
{
	public partial class ConnectivityManager : Java.Lang.Object
	{
		public NetworkInfo ActiveNetworkInfo {
			// Never null here; Android gives null when no network is active.
			get { return new NetworkInfo (); }
		}
	}

	public partial class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected {
			get { return true; }
		}
	}

	public partial class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri (string text)
		{
			this.text = text;
		}

		public static Uri Parse (string uriString)
		{
			return new Uri (uriString);
		}

		public string Scheme {
			get {
				int colon = text.IndexOf (':');
				return colon > 0 ? text.Substring (0, colon) : null;
			}
		}

		public override string ToString ()
		{
			return text;
		}
	}
}
