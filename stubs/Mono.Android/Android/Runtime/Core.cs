// Stand-in for Mono.Android's Android.Runtime core types.
using System;

namespace Android.Runtime
{
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public static partial class JNIEnv
	{
		static long lastHandle;

		// Gives a new managed object its handle in the object table.
		internal static IntPtr RegisterPeer (Java.Lang.Object peer)
		{
			return new IntPtr (System.Threading.Interlocked.Increment (ref lastHandle));
		}
	}
}
