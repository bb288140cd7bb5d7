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

	// Names the Java class, method or field that a binding member stands for; a method's connector names the handler that Java calls back through.
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed partial class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
			: this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; private set; }

		public string Signature { get; private set; }

		public string Connector { get; private set; }

		public bool DoNotGenerateAcw { get; set; }
	}

	// One JNI argument; the binding passes only object references.
	public partial struct JValue
	{
		internal IntPtr l;

		public JValue (IntPtr value)
		{
			l = value;
		}

		public JValue (IJavaObject value)
		{
			l = value == null ? IntPtr.Zero : value.Handle;
		}
	}

	public static partial class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}
}
