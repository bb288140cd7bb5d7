// Placeholder for the Java.Nio namespace, which the app imports and uses nothing from.
namespace Java.Nio
{
	public partial class ByteBuffer : Java.Lang.Object
	{
	}
}
