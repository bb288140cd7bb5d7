/*
 * Binds a Java ad display class to C# through JNI, exposing its no-argument constructor and its
 * static hideAd and showAd methods. class_ref looks up the Java class handle once and caches it in
 * java_class_handle. Each method caches its JNI method ID in a static field on the first call and
 * then calls through JNIEnv. ShowAd turns its string into a Java local reference, wraps the
 * returned Java view as a managed View, and deletes the string reference in its finally block.
 */
using System;
using Android.Runtime;

namespace Com.Evnera.Adbuddiz.Sdk.Util {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.util']/class[@name='ABAdDisplayer']"
	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/util/ABAdDisplayer", DoNotGenerateAcw=true)]
	public class ABAdDisplayer : global::Java.Lang.Object {
		/// <summary>
		/// Starts as IntPtr.Zero and is filled by JNIEnv.FindClass the first time class_ref is
		/// read; later reads reuse it.
		/// </summary>
		internal new static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/util/ABAdDisplayer", ref java_class_handle);
				}
			}

			/// <summary>
			/// Gives the base Java.Lang.Object the Java class handle and managed type that belong
			/// to this binding.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ABAdDisplayer); }
			}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether this wrapper takes
		/// ownership of that handle.
		/// </summary>
		protected ABAdDisplayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.util']/class[@name='ABAdDisplayer']/constructor[@name='ABAdDisplayer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ABAdDisplayer ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when the Java object was made first, so no second Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own generated class, so creation
				// goes by the runtime type and the "()V" signature instead of the cached
				// constructor ID.
				if (GetType () != typeof (ABAdDisplayer)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once per process and then reused by later
				// constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_hideAd_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.util']/class[@name='ABAdDisplayer']/method[@name='hideAd' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("hideAd", "(Landroid/app/Activity;)V", "")]
		public static unsafe void HideAd (global::Android.App.Activity p0)
		{
			// The static method ID is resolved on the first call only, so later calls skip the
			// lookup.
			if (id_hideAd_Landroid_app_Activity_ == IntPtr.Zero)
				id_hideAd_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "hideAd", "(Landroid/app/Activity;)V");
			try {

				JNIEnv.CallStaticVoidMethod  (class_ref, id_hideAd_Landroid_app_Activity_, new JValue (p0));
			} finally {
			}
		}

		static IntPtr id_showAd_Landroid_app_Activity_Lcom_evnera_adbuddiz_sdk_model_ABAd_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.util']/class[@name='ABAdDisplayer']/method[@name='showAd' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.evnera.adbuddiz.sdk.model.ABAd'] and parameter[3][@type='java.lang.String']]"
		[Register ("showAd", "(Landroid/app/Activity;Lcom/evnera/adbuddiz/sdk/model/ABAd;Ljava/lang/String;)Landroid/view/View;", "")]
		public static unsafe global::Android.Views.View ShowAd (global::Android.App.Activity p0, global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd p1, string p2)
		{
			if (id_showAd_Landroid_app_Activity_Lcom_evnera_adbuddiz_sdk_model_ABAd_Ljava_lang_String_ == IntPtr.Zero)
				id_showAd_Landroid_app_Activity_Lcom_evnera_adbuddiz_sdk_model_ABAd_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "showAd", "(Landroid/app/Activity;Lcom/evnera/adbuddiz/sdk/model/ABAd;Ljava/lang/String;)Landroid/view/View;");
			// The local string reference is owned here and is always released in the finally
			// block, even if the Java call throws.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {

				// TransferLocalRef gives the returned local reference to the managed View, so it
				// is not deleted here.
				global::Android.Views.View __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallStaticObjectMethod  (class_ref, id_showAd_Landroid_app_Activity_Lcom_evnera_adbuddiz_sdk_model_ABAd_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

	}
}
