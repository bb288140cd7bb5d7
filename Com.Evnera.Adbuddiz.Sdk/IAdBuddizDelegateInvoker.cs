/*
 * Wraps a Java object that implements the AdBuddizDelegate interface so managed code can call it,
 * and also carries calls from Java into managed code. The constructor checks the handle's type and
 * keeps a global reference to the object's runtime class. FailToLoadAd looks up its Java method on
 * that class the first time it is called, then calls into Java. The static n_ callback turns a
 * Java-side call into a managed FailToLoadAd on the wrapped delegate. Dispose releases the class
 * reference.
 */
using System;
using System.Runtime;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Json;

namespace Com.Evnera.Adbuddiz.Sdk {
	[global::Android.Runtime.RegisterAttribute ("com/evnera/adbuddiz/sdk/AdBuddizDelegate", DoNotGenerateAcw=true)]
	internal class IAdBuddizDelegateInvoker : Java.Lang.Object, IAdBuddizDelegate {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnera.adbuddiz.sdk']/interface[@name='AdBuddizDelegate']"
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/AdBuddizDelegate");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAdBuddizDelegateInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class rather than the interface; it is
		/// set in the constructor, released in Dispose, and method IDs are looked up on it.
		/// </summary>
		IntPtr class_ref;

		public static IAdBuddizDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject<IAdBuddizDelegate> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This runs inside the base constructor call, so an object that does not implement the
			// interface is rejected with InvalidCastException before the wrapper takes the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evnera.adbuddiz.sdk.AdBuddizDelegate"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after deletion means a second Dispose skips the delete instead of freeing
			// the same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAdBuddizDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, so it is promoted to a global one and the
			// local is dropped; the class then stays usable after the current JNI frame without
			// holding a local slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_failToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_;
		static Delegate GetFailToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_Handler ()
		{
			// The delegate is created once and cached in the static field, so later calls return
			// the same instance.
			if (cb_failToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_ == null)
				cb_failToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_FailToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_);
			return cb_failToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_;
		}

		static void n_FailToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// All three handles are borrowed from the Java caller, so DoNotTransfer leaves their
			// ownership with Java.
			Com.Evnera.Adbuddiz.Sdk.IAdBuddizDelegate __this = global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.IAdBuddizDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause p1 = global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.FailToLoadAd (p0, p1);
		}

		IntPtr id_failToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_;
		public unsafe void FailToLoadAd (string p0, Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause p1)
		{
			// The method ID is resolved lazily and cached per instance, because class_ref can
			// differ between wrapped objects.
			if (id_failToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_ == IntPtr.Zero)
				id_failToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_ = JNIEnv.GetMethodID (class_ref, "failToLoadAd", "(Ljava/lang/String;Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;)V");
			// The Java string is a local reference owned here and deleted once the call returns;
			// p1 is passed through its existing handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_failToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
