// Placeholder for the Java.Interop namespace, which the AdBuddiz binding imports and uses nothing from.
namespace Java.Interop
{
	public static partial class JniEnvironment
	{
	}
}
