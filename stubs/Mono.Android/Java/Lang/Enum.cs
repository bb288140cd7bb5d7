// Stand-in for Java.Lang.Enum of Mono.Android: base of bound Java enum classes.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public abstract partial class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
