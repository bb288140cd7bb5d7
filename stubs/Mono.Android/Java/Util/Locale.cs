// Placeholder for the Java.Util namespace, which the app imports and uses nothing from.
namespace Java.Util
{
	public partial class Locale : Java.Lang.Object
	{
	}
}
