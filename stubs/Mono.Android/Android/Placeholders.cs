// Stand-ins for Android namespaces that the app's files import and use nothing from.
namespace Android.Hardware
{
	public partial class SensorManager : Java.Lang.Object
	{
	}
}

namespace Android.Preferences
{
	public partial class PreferenceManager : Java.Lang.Object
	{
	}
}

namespace Android.Test
{
	public partial class AndroidTestCase : Java.Lang.Object
	{
	}
}
