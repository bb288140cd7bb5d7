// Placeholder for the Java.IO namespace, which the app imports and uses nothing from.
namespace Java.IO
{
	public partial class FileDescriptor : Java.Lang.Object
	{
	}
}
