// Placeholder for the Java.Text namespace, which the app imports and uses nothing from.
namespace Java.Text
{
	public partial class SimpleDateFormat : Java.Lang.Object
	{
	}
}
