/*
 * Gives managed code the close-button image held by the Java ABCloseButton class through one
 * static property, plus the constructors every Java wrapper needs.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Evnera.Adbuddiz.Sdk.Util {
	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/util/ABCloseButton", DoNotGenerateAcw=true)]
	public class ABCloseButton : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Resolves the class once and stores it in java_class_handle; later reads return
				// the stored reference.
				return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/util/ABCloseButton", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ABCloseButton); }
		}

		protected ABCloseButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public ABCloseButton () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Set when the runtime is wrapping an existing Java object, in which case no new one
			// is made.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (ABCloseButton)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_getCloseButtonBitmap;
		public static global::Android.Graphics.Bitmap CloseButtonBitmap {
			[Register ("getCloseButtonBitmap", "()Landroid/graphics/Bitmap;", "GetGetCloseButtonBitmapHandler")]
			get {
				// The method ID is resolved on the first read and kept for later reads.
				if (id_getCloseButtonBitmap == IntPtr.Zero)
					id_getCloseButtonBitmap = JNIEnv.GetStaticMethodID (class_ref, "getCloseButtonBitmap", "()Landroid/graphics/Bitmap;");
				// The Bitmap wrapper takes over the local reference returned by Java, so the
				// caller does not release it.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCloseButtonBitmap), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
