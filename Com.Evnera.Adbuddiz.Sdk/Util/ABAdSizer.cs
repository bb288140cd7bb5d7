/*
 * Wraps a Java sizer object created from a Bitmap and reads four integer dimensions from it: the
 * ad image's width and height and the ad container's width and height. Every getter caches its
 * Java method ID, then calls the Java getter either virtually or non-virtually depending on
 * whether the instance is a managed subclass. The static cb_ delegates and n_ methods form the
 * reverse path. They let Java call these getters on a managed subclass, which then answers through
 * its own overrides.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Evnera.Adbuddiz.Sdk.Util {
	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/util/ABAdSizer", DoNotGenerateAcw=true)]
	public class ABAdSizer : global::Java.Lang.Object {
		/// <summary>
		/// Being a C# const, the value 8 is copied into callers when they compile and is never read
		/// from the Java PADDING field at run time.
		/// </summary>
		[global::Android.Runtime.Register ("PADDING")]
		public const int Padding = 8;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/util/ABAdSizer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ABAdSizer); }
		}

		protected ABAdSizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_graphics_Bitmap_;
		[Register (".ctor", "(Landroid/graphics/Bitmap;)V", "")]
		public ABAdSizer (global::Android.Graphics.Bitmap p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the Java instance is created from the subclass's own Java
			// peer type, with the Bitmap still passed to its constructor.
			if (GetType () != typeof (ABAdSizer)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/graphics/Bitmap;)V", new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/graphics/Bitmap;)V", new JValue (p0));
				return;
			}

			// Only the exact ABAdSizer type reaches this point, so the ABAdSizer(Bitmap)
			// constructor ID is looked up once and reused.
			if (id_ctor_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_ctor_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/graphics/Bitmap;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_graphics_Bitmap_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_graphics_Bitmap_, new JValue (p0));
		}

		/// <summary>
		/// Kept in a static field so the delegate Java calls back through is built only once and
		/// stays referenced while the class is loaded.
		/// </summary>
		static Delegate cb_getAdContainerHeight;
#pragma warning disable 0169
		static Delegate GetGetAdContainerHeightHandler ()
		{
			if (cb_getAdContainerHeight == null)
				cb_getAdContainerHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAdContainerHeight);
			return cb_getAdContainerHeight;
		}

		/// <summary>
		/// Entry point for Java calls to getAdContainerHeight on a managed subclass. It finds the
		/// managed peer without taking over the reference, which Java still owns, and returns the
		/// managed property, so an override is honoured.
		/// </summary>
		static int n_GetAdContainerHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Util.ABAdSizer __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Util.ABAdSizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdContainerHeight;
		}
#pragma warning restore 0169

		static IntPtr id_getAdContainerHeight;
		public virtual unsafe int AdContainerHeight {
			[Register ("getAdContainerHeight", "()I", "GetGetAdContainerHeightHandler")]
			get {
				if (id_getAdContainerHeight == IntPtr.Zero)
					id_getAdContainerHeight = JNIEnv.GetMethodID (class_ref, "getAdContainerHeight", "()I");
				// Suppose a managed subclass overrides this property and calls base. A virtual
				// Java call would loop back into that override, so for subclasses the ABAdSizer
				// Java method is called non-virtually instead.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAdContainerHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_getAdContainerHeight);
			}
		}

		static Delegate cb_getAdContainerWidth;
#pragma warning disable 0169
		static Delegate GetGetAdContainerWidthHandler ()
		{
			if (cb_getAdContainerWidth == null)
				cb_getAdContainerWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAdContainerWidth);
			return cb_getAdContainerWidth;
		}

		/// <summary>
		/// Same callback path as n_GetAdContainerHeight, for the container width.
		/// </summary>
		static int n_GetAdContainerWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Util.ABAdSizer __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Util.ABAdSizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdContainerWidth;
		}
#pragma warning restore 0169

		static IntPtr id_getAdContainerWidth;
		public virtual unsafe int AdContainerWidth {
			[Register ("getAdContainerWidth", "()I", "GetGetAdContainerWidthHandler")]
			get {
				if (id_getAdContainerWidth == IntPtr.Zero)
					id_getAdContainerWidth = JNIEnv.GetMethodID (class_ref, "getAdContainerWidth", "()I");
				// Same virtual or non-virtual choice as AdContainerHeight; for a plain ABAdSizer
				// the Java object's own getAdContainerWidth answers.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAdContainerWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_getAdContainerWidth);
			}
		}

		static Delegate cb_getAdImageHeight;
#pragma warning disable 0169
		static Delegate GetGetAdImageHeightHandler ()
		{
			if (cb_getAdImageHeight == null)
				cb_getAdImageHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAdImageHeight);
			return cb_getAdImageHeight;
		}

		/// <summary>
		/// Java-to-managed bridge for the image height, built like the container callbacks.
		/// </summary>
		static int n_GetAdImageHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Util.ABAdSizer __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Util.ABAdSizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdImageHeight;
		}
#pragma warning restore 0169

		static IntPtr id_getAdImageHeight;
		public virtual unsafe int AdImageHeight {
			[Register ("getAdImageHeight", "()I", "GetGetAdImageHeightHandler")]
			get {
				if (id_getAdImageHeight == IntPtr.Zero)
					id_getAdImageHeight = JNIEnv.GetMethodID (class_ref, "getAdImageHeight", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAdImageHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_getAdImageHeight);
			}
		}

		static Delegate cb_getAdImageWidth;
#pragma warning disable 0169
		static Delegate GetGetAdImageWidthHandler ()
		{
			if (cb_getAdImageWidth == null)
				cb_getAdImageWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAdImageWidth);
			return cb_getAdImageWidth;
		}

		/// <summary>
		/// Java-to-managed bridge for the image width.
		/// </summary>
		static int n_GetAdImageWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Util.ABAdSizer __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Util.ABAdSizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdImageWidth;
		}
#pragma warning restore 0169

		static IntPtr id_getAdImageWidth;
		public virtual unsafe int AdImageWidth {
			[Register ("getAdImageWidth", "()I", "GetGetAdImageWidthHandler")]
			get {
				if (id_getAdImageWidth == IntPtr.Zero)
					id_getAdImageWidth = JNIEnv.GetMethodID (class_ref, "getAdImageWidth", "()I");
				// As in the other getters, a subclass skips Java's virtual dispatch so its own
				// override is not re-entered.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAdImageWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_getAdImageWidth);
			}
		}

	}
}
