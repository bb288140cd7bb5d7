/*
 * Lets managed code create and drive the Java class that class_ref names, calling isSlow,
 * doInBackground and setDelegate through JNI. It uses the same two paths as the other request
 * wrapper: cached method IDs for outgoing calls, and handler getters with static n_ callbacks for
 * managed overrides. It also defines IABUpdateConfDelegate, the managed form of the Java callback
 * interface that setDelegate accepts, carrying a config string and an int status code. A managed
 * implementation receives Java calls through the invoker's n_ callbacks. A Java object with no
 * managed implementation is wrapped by IABUpdateConfDelegateInvoker, which forwards calls to Java
 * using a per-instance global class reference that Dispose releases.
 */
using System;
using Android.Runtime;

namespace Com.Evnera.Adbuddiz.Sdk.Request {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestUpdateConf']"
	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/request/ABRequestUpdateConf", DoNotGenerateAcw=true)]
	public class ABRequestUpdateConf : global::Com.Evnera.Adbuddiz.Sdk.Request.ABGenericRequest {
		/// <summary>
		/// Filled in by FindClass on first use and shared statically; 'new' hides the parent's
		/// field so this type resolves its own Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/request/ABRequestUpdateConf", ref java_class_handle);
				}
			}

			/// <summary>
			/// Target class for non-virtual calls made from a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// When GetType() equals this, calls are virtual. For a managed subclass they go
			/// non-virtually to ThresholdClass, so the Java implementation runs instead of
			/// re-entering the managed override through the subclass's Java peer.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ABRequestUpdateConf); }
			}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides who owns the JNI
		/// reference.
		/// </summary>
		protected ABRequestUpdateConf (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for exactly this class, cached after the first lookup.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestUpdateConf']/constructor[@name='ABRequestUpdateConf' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ABRequestUpdateConf ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so a non-zero Handle means a Java object is
			// already attached and no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass must be created from its own Java type, so the subclass's
				// overrides stay reachable from Java; id_ctor belongs to this class only.
				if (GetType () != typeof (ABRequestUpdateConf)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates the object and then runs its constructor; TransferLocalRef makes the
				// wrapper own the returned local reference.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_isSlow;
		/// <summary>
		/// Creates the delegate once; the Register attribute on IsSlow names this getter so the
		/// runtime can bind it as isSlow's native implementation for managed subclasses.
		/// </summary>
		static Delegate GetIsSlowHandler ()
		{
			if (cb_isSlow == null)
				cb_isSlow = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSlow);
			return cb_isSlow;
		}

		/// <summary>
		/// Finds the managed wrapper for native__this without taking ownership, then reads IsSlow
		/// so that a managed override answers the Java call.
		/// </summary>
		static bool n_IsSlow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSlow;
		}

		static IntPtr id_isSlow;
		protected override bool IsSlow {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestUpdateConf']/method[@name='isSlow' and count(parameter)=0]"
			[Register ("isSlow", "()Z", "GetIsSlowHandler")]
			get {
				// ID looked up once; the dispatch choice follows the ThresholdType rule.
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
			global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DoInBackground ();
		}

		static IntPtr id_doInBackground;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestUpdateConf']/method[@name='doInBackground' and count(parameter)=0]"
		[Register ("doInBackground", "()V", "GetDoInBackgroundHandler")]
		protected override void DoInBackground ()
		{
			// Cached like the other IDs and dispatched by the same rule.
			if (id_doInBackground == IntPtr.Zero)
				id_doInBackground = JNIEnv.GetMethodID (class_ref, "doInBackground", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_doInBackground);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_doInBackground);
		}

		static Delegate cb_setDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_;
		/// <summary>
		/// Cached delegate the runtime binds as setDelegate's native implementation when a managed
		/// subclass overrides SetDelegate.
		/// </summary>
		static Delegate GetSetDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_Handler ()
		{
			if (cb_setDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_ == null)
				cb_setDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_);
			return cb_setDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_;
		}

		/// <summary>
		/// GetObject&lt;IABUpdateConfDelegate&gt; yields the managed implementation behind
		/// native_p0 if one exists; otherwise the runtime builds the invoker type named on the
		/// interface's Register attribute.
		/// </summary>
		static void n_SetDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf.IABUpdateConfDelegate p0 = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf.IABUpdateConfDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDelegate (p0);
		}

		static IntPtr id_setDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestUpdateConf']/method[@name='setDelegate' and count(parameter)=1 and parameter[1][@type='com.evnera.adbuddiz.sdk.request.ABRequestUpdateConf.ABUpdateConfDelegate']]"
		[Register ("setDelegate", "(Lcom/evnera/adbuddiz/sdk/request/ABRequestUpdateConf$ABUpdateConfDelegate;)V", "GetSetDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_Handler")]
		public virtual unsafe void SetDelegate (global::Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf.IABUpdateConfDelegate p0)
		{
			// JValue passes p0's Java handle, so whatever implements the interface must be backed
			// by a Java object, as IJavaObject requires.
			if (id_setDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_ == IntPtr.Zero)
				id_setDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_ = JNIEnv.GetMethodID (class_ref, "setDelegate", "(Lcom/evnera/adbuddiz/sdk/request/ABRequestUpdateConf$ABUpdateConfDelegate;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setDelegate_Lcom_evnera_adbuddiz_sdk_request_ABRequestUpdateConf_ABUpdateConfDelegate_, new JValue (p0));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestUpdateConf']/interface[@name='ABUpdateConfDelegate']"
		[Register ("com/evnera/adbuddiz/sdk/request/ABRequestUpdateConf$ABUpdateConfDelegate", "", "Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf/IABUpdateConfDelegateInvoker")]
		public interface IABUpdateConfDelegate : IJavaObject, IDisposable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestUpdateConf']/interface[@name='ABUpdateConfDelegate']/method[@name='didReceiveConfig' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("didReceiveConfig", "(Ljava/lang/String;)V", "GetDidReceiveConfig_Ljava_lang_String_Handler:Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf/IABUpdateConfDelegateInvoker, AdBuddizHelperLib")]
			void DidReceiveConfig (string p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestUpdateConf']/interface[@name='ABUpdateConfDelegate']/method[@name='saveLastRequestStatusCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("saveLastRequestStatusCode", "(I)V", "GetSaveLastRequestStatusCode_IHandler:Com.Evnera.Adbuddiz.Sdk.Request.ABRequestUpdateConf/IABUpdateConfDelegateInvoker, AdBuddizHelperLib")]
			void SaveLastRequestStatusCode (int p0);

		}
		[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/request/ABRequestUpdateConf$ABUpdateConfDelegate", DoNotGenerateAcw=true)]
		internal class IABUpdateConfDelegateInvoker : global::Java.Lang.Object, IABUpdateConfDelegate {

			/// <summary>
			/// Static reference to the interface itself, resolved when the type is first used; only
			/// Validate reads it, to type-check incoming handles.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/request/ABRequestUpdateConf$ABUpdateConfDelegate");
			/// <summary>
			/// Per-instance global reference to the wrapped object's concrete class; ThresholdClass
			/// returns it and both method IDs are looked up against it.
			/// </summary>
			IntPtr class_ref;
			
			/// <summary>
			/// Turns a raw handle into the interface type through Java.Lang.Object.GetObject,
			/// passing the ownership flag through unchanged.
			/// </summary>
			public static IABUpdateConfDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IABUpdateConfDelegate> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the constructor's base call, before the wrapper takes the handle. A
			/// handle whose Java type does not implement the interface is rejected with an
			/// InvalidCastException that names both its actual class and the interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.evnera.adbuddiz.sdk.request.ABRequestUpdateConf.ABUpdateConfDelegate"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference before the base releases the object handle; zeroing
			/// it makes a repeated Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IABUpdateConfDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference valid only for the current JNI frame.
				// It is promoted to a global reference for use in later calls, and the local one
				// is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The concrete class of this particular object, not the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Equals GetType() for every invoker, so the threshold comparison always selects a
			/// virtual call.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (IABUpdateConfDelegateInvoker); }
			}

			static Delegate cb_didReceiveConfig_Ljava_lang_String_;
			/// <summary>
			/// Cached delegate registered for didReceiveConfig when the interface is implemented in
			/// managed code.
			/// </summary>
			static Delegate GetDidReceiveConfig_Ljava_lang_String_Handler ()
			{
				if (cb_didReceiveConfig_Ljava_lang_String_ == null)
					cb_didReceiveConfig_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DidReceiveConfig_Ljava_lang_String_);
				return cb_didReceiveConfig_Ljava_lang_String_;
			}

			/// <summary>
			/// Java calls this on a managed implementation; the Java string is copied into a
			/// managed string, and the caller's reference is left alone.
			/// </summary>
			static void n_DidReceiveConfig_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				IABUpdateConfDelegate __this = global::Java.Lang.Object.GetObject<IABUpdateConfDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.DidReceiveConfig (p0);
			}

			/// <summary>
			/// An instance field rather than static, because it is looked up against this
			/// instance's class_ref.
			/// </summary>
			IntPtr id_didReceiveConfig_Ljava_lang_String_;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestUpdateConf']/interface[@name='ABUpdateConfDelegate']/method[@name='didReceiveConfig' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public unsafe void DidReceiveConfig (string p0)
			{
				if (id_didReceiveConfig_Ljava_lang_String_ == IntPtr.Zero)
					id_didReceiveConfig_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "didReceiveConfig", "(Ljava/lang/String;)V");
				// NewString creates a local reference, which is deleted right after the call so
				// that repeated calls do not fill the thread's local reference table.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JNIEnv.CallVoidMethod (  Handle, id_didReceiveConfig_Ljava_lang_String_, new JValue (native_p0));
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate cb_saveLastRequestStatusCode_I;
			/// <summary>
			/// Cached delegate registered for saveLastRequestStatusCode on managed implementations.
			/// </summary>
			static Delegate GetSaveLastRequestStatusCode_IHandler ()
			{
				if (cb_saveLastRequestStatusCode_I == null)
					cb_saveLastRequestStatusCode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SaveLastRequestStatusCode_I);
				return cb_saveLastRequestStatusCode_I;
			}

			/// <summary>
			/// The int arrives by value, so only the target object needs resolving before the
			/// managed method is called.
			/// </summary>
			static void n_SaveLastRequestStatusCode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				IABUpdateConfDelegate __this = global::Java.Lang.Object.GetObject<IABUpdateConfDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SaveLastRequestStatusCode (p0);
			}

			/// <summary>
			/// Per-instance ID for the same reason as id_didReceiveConfig_Ljava_lang_String_.
			/// </summary>
			IntPtr id_saveLastRequestStatusCode_I;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.request']/class[@name='ABRequestUpdateConf']/interface[@name='ABUpdateConfDelegate']/method[@name='saveLastRequestStatusCode' and count(parameter)=1 and parameter[1][@type='int']]"
			public unsafe void SaveLastRequestStatusCode (int p0)
			{
				if (id_saveLastRequestStatusCode_I == IntPtr.Zero)
					id_saveLastRequestStatusCode_I = JNIEnv.GetMethodID (class_ref, "saveLastRequestStatusCode", "(I)V");
				// The int goes straight into a JValue, so no reference is created and nothing
				// needs freeing after the call.
				JNIEnv.CallVoidMethod (  Handle, id_saveLastRequestStatusCode_I, new JValue (p0));
			}
		}
		
	}
}
