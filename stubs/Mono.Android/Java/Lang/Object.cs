// Stand-in for Java.Lang.Object of Mono.Android: the managed peer of a "Java" object in the stand-in's object table.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public partial class Object : IJavaObject
	{
		public Object ()
		{
			Handle = JavaVM.Register (this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object"); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			if (value != IntPtr.Zero)
				JavaVM.Attach (value, this);
		}

		/// <summary>
		/// The ownership argument is ignored; Mono.Android uses it to decide whether to keep or
		/// delete the JNI reference.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) JavaVM.GetObject (handle, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) JavaVM.GetObject (handle, typeof (T));
		}

		public void Dispose ()
		{
			Dispose (true);
			JavaVM.Detach (Handle, this);
			Handle = IntPtr.Zero;
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}
}
