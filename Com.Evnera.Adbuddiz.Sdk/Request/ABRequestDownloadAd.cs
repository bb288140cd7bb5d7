/*
 * Lets managed code create an instance of the Java class that class_ref names and call its isSlow,
 * doInBackground, setAd and setOrientation members through JNI. Each member has two paths. The
 * managed path looks up a JNI method ID once, caches it in a static field, and calls into Java.
 * The callback path is a handler getter plus a static n_ method, which Java uses to reach managed
 * overrides. The class reference and all method IDs are static and shared by every instance, so no
 * call order is required.
 */
using System;
using Android.Runtime;

namespace Com.Evnera.Adbuddiz.Sdk.Request {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestDownloadAd']"
	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/request/ABRequestDownloadAd", DoNotGenerateAcw=true)]
	public class ABRequestDownloadAd : global::Com.Evnera.Adbuddiz.Sdk.Request.ABGenericRequest {
		/// <summary>
		/// Filled in by FindClass on first use of class_ref and reused afterwards; 'new' hides the
		/// parent's field so this type resolves its own Java class rather than ABGenericRequest's.
		/// </summary>
		internal new static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/request/ABRequestDownloadAd", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used as the target of non-virtual calls when the runtime type is a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Every call below compares GetType() with this. When they are equal, the wrapper is
			/// exactly this class and a virtual JNI call is made. Otherwise a managed subclass
			/// exists whose Java peer routes overridden methods back into managed code. The call is
			/// then made non-virtually on ThresholdClass so it reaches the Java implementation
			/// instead of looping back into the managed override.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ABRequestDownloadAd); }
			}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected ABRequestDownloadAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for exactly this class, looked up once; concurrent first calls only
		/// repeat the same lookup.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestDownloadAd']/constructor[@name='ABRequestDownloadAd' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ABRequestDownloadAd ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so a non-zero Handle means a Java object is
			// already attached and no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the subclass's own Java
				// type so that its overrides can call back into managed code; id_ctor belongs to
				// this class and cannot serve that case.
				if (GetType () != typeof (ABRequestDownloadAd)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the object and FinishCreateInstance runs its Java
				// constructor; TransferLocalRef makes the wrapper own the returned local
				// reference.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_isSlow;
		/// <summary>
		/// Builds the delegate once and caches it; the Register attribute on IsSlow names this
		/// getter so the runtime can bind it as the native implementation when Java calls isSlow on
		/// a managed subclass.
		/// </summary>
		static Delegate GetIsSlowHandler ()
		{
			if (cb_isSlow == null)
				cb_isSlow = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSlow);
			return cb_isSlow;
		}

		/// <summary>
		/// Looks up the existing managed wrapper for native__this without taking ownership of the
		/// JNI reference, then reads IsSlow, which dispatches to any managed override.
		/// </summary>
		static bool n_IsSlow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestDownloadAd __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestDownloadAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSlow;
		}

		static IntPtr id_isSlow;
		protected override bool IsSlow {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestDownloadAd']/method[@name='isSlow' and count(parameter)=0]"
			[Register ("isSlow", "()Z", "GetIsSlowHandler")]
			get {
				// Looked up on first access only and shared by all instances.
				if (id_isSlow == IntPtr.Zero)
					id_isSlow = JNIEnv.GetMethodID (class_ref, "isSlow", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isSlow);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_isSlow);
			}
		}

		static Delegate cb_doInBackground;
		static Delegate GetDoInBackgroundHandler ()
		{
			if (cb_doInBackground == null)
				cb_doInBackground = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DoInBackground);
			return cb_doInBackground;
		}

		/// <summary>
		/// Same callback pattern as n_IsSlow, with no return value.
		/// </summary>
		static void n_DoInBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestDownloadAd __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestDownloadAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DoInBackground ();
		}

		static IntPtr id_doInBackground;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestDownloadAd']/method[@name='doInBackground' and count(parameter)=0]"
		[Register ("doInBackground", "()V", "GetDoInBackgroundHandler")]
		protected override void DoInBackground ()
		{
			// Cached like id_isSlow; the dispatch rule is the one described at ThresholdType.
			if (id_doInBackground == IntPtr.Zero)
				id_doInBackground = JNIEnv.GetMethodID (class_ref, "doInBackground", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_doInBackground);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_doInBackground);
		}

		static Delegate cb_setAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_;
		static Delegate GetSetAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_Handler ()
		{
			if (cb_setAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_ == null)
				cb_setAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_);
			return cb_setAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_;
		}

		/// <summary>
		/// Both the target and the argument are resolved with DoNotTransfer, because these
		/// references belong to the incoming JNI call and not to the wrappers.
		/// </summary>
		static void n_SetAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestDownloadAd __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestDownloadAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd p0 = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAd (p0);
		}

		static IntPtr id_setAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestDownloadAd']/method[@name='setAd' and count(parameter)=1 and parameter[1][@type='com.evnera.adbuddiz.sdk.model.ABAd']]"
		[Register ("setAd", "(Lcom/evnera/adbuddiz/sdk/model/ABAd;)V", "GetSetAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_Handler")]
		public virtual unsafe void SetAd (global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd p0)
		{
			// JValue carries p0's Java handle as the single object argument that the signature
			// "(Lcom/evnera/adbuddiz/sdk/model/ABAd;)V" expects.
			if (id_setAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_ == IntPtr.Zero)
				id_setAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_ = JNIEnv.GetMethodID (class_ref, "setAd", "(Lcom/evnera/adbuddiz/sdk/model/ABAd;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAd_Lcom_evnera_adbuddiz_sdk_model_ABAd_, new JValue (p0));
		}

		static Delegate cb_setOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_;
		static Delegate GetSetOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_Handler ()
		{
			if (cb_setOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_ == null)
				cb_setOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_);
			return cb_setOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_;
		}

		/// <summary>
		/// Same shape as the setAd callback, with an ABOrientation argument.
		/// </summary>
		static void n_SetOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestDownloadAd __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestDownloadAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation p0 = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOrientation (p0);
		}

		static IntPtr id_setOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestDownloadAd']/method[@name='setOrientation' and count(parameter)=1 and parameter[1][@type='com.evnera.adbuddiz.sdk.model.ABOrientation']]"
		[Register ("setOrientation", "(Lcom/evnera/adbuddiz/sdk/model/ABOrientation;)V", "GetSetOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_Handler")]
		public virtual unsafe void SetOrientation (global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation p0)
		{
			// Mirrors SetAd: the ID is cached once, then p0's handle is passed in a JValue under
			// the same dispatch rule.
			if (id_setOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_ == IntPtr.Zero)
				id_setOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_ = JNIEnv.GetMethodID (class_ref, "setOrientation", "(Lcom/evnera/adbuddiz/sdk/model/ABOrientation;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setOrientation_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_, new JValue (p0));
		}

	}
}
