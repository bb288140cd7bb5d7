// Placeholder for the Java.Nio.Channels namespace, which the app imports and uses nothing from.
namespace Java.Nio.Channels
{
	public partial class FileChannel : Java.Lang.Object
	{
	}
}
