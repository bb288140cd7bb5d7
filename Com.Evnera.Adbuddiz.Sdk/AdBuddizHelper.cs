/*
 * Exposes the Java ad object and its full-screen ad activity to C# through JNI, so managed code
 * calls Java and Java calls back into managed overrides. Each member looks up its Java method ID
 * on first use, keeps it in a static field, and then calls it on the wrapped Handle. Calls from
 * Java come in through the static n_ methods, whose delegates are built once and found by the
 * handler name in each Register attribute. All members share the class reference from class_ref,
 * and every instance method uses the same ThresholdType check to choose a virtual or non-virtual
 * call.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;

using Com.Evnera.Adbuddiz.Sdk;


namespace Com.Evnera.Adbuddiz.Sdk {
	[Android.Runtime.RegisterAttribute ("com/evnera/adbuddiz/sdk/AdBuddiz", DoNotGenerateAcw=true)]
	public class AdBuddiz : Java.Lang.Object {
		[Android.Runtime.RegisterAttribute ("SDK_VERSION")]
		public const string SdkVersion = "1.4.0";

		/// <summary>
		/// Starts at zero; FindClass fills it by reference on the first class_ref read and reuses
		/// it afterward.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/AdBuddiz", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stands for; the GetType() == ThresholdType test in every instance method depends
		/// on them.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdBuddiz); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether this wrapper takes
		/// over that JNI reference or only borrows it.
		/// </summary>
		protected AdBuddiz (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getContext;
		/// <summary>
		/// The delegate is built only on the first request and cached. The runtime finds this
		/// method by the name given in the getter's Register attribute when a managed subclass
		/// overrides Context.
		/// </summary>
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// Java calls this. The incoming reference stays owned by Java (DoNotTransfer), and the
		/// returned value is a new local handle that Java then owns.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			Com.Evnera.Adbuddiz.Sdk.AdBuddiz __this = global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.AdBuddiz> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}

		static IntPtr id_getContext;
		public virtual  Android.Content.Context Context {
			[Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]	get {
				// A zero field means the method ID has not been looked up yet; later calls skip
				// the lookup.
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				// For the exact wrapper type, a normal virtual call goes to the Java
				// implementation. For a managed subclass, the non-virtual call runs this class's
				// Java method directly. A subclass override that calls base therefore does not
				// come back through the Java override into itself.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Android.Content.Context> (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, id_getContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getInstance;
		/// <summary>
		/// A static member cannot be overridden, so there is no threshold check. Each read calls
		/// getInstance in Java and wraps the object it returns.
		/// </summary>
		public static  Com.Evnera.Adbuddiz.Sdk.AdBuddiz Instance {
			[Android.Runtime.Register ("getInstance", "()Lcom/evnera/adbuddiz/sdk/AdBuddiz;", "GetGetInstanceHandler")]	get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/evnera/adbuddiz/sdk/AdBuddiz;");
				return global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.AdBuddiz> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_cacheAds_Landroid_app_Activity_;
		static Delegate GetCacheAds_Landroid_app_Activity_Handler ()
		{
			if (cb_cacheAds_Landroid_app_Activity_ == null)
				cb_cacheAds_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CacheAds_Landroid_app_Activity_);
			return cb_cacheAds_Landroid_app_Activity_;
		}

		static void n_CacheAds_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Evnera.Adbuddiz.Sdk.AdBuddiz __this = global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.AdBuddiz> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The activity is only borrowed from Java, so no reference ownership moves to the
			// wrapper.
			Android.App.Activity p0 = global::Java.Lang.Object.GetObject<Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CacheAds (p0);
		}

		static IntPtr id_cacheAds_Landroid_app_Activity_;
		[Android.Runtime.Register ("cacheAds", "(Landroid/app/Activity;)V", "GetCacheAds_Landroid_app_Activity_Handler")]
		public virtual  void CacheAds (Android.App.Activity p0)
		{
			if (id_cacheAds_Landroid_app_Activity_ == IntPtr.Zero)
				id_cacheAds_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "cacheAds", "(Landroid/app/Activity;)V");
			// The activity goes to Java as a JValue built from its Java handle.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_cacheAds_Landroid_app_Activity_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_cacheAds_Landroid_app_Activity_, new JValue (p0));
		}

		static Delegate cb_onStart_Landroid_app_Activity_;
		static Delegate GetOnStart_Landroid_app_Activity_Handler ()
		{
			if (cb_onStart_Landroid_app_Activity_ == null)
				cb_onStart_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStart_Landroid_app_Activity_);
			return cb_onStart_Landroid_app_Activity_;
		}

		static void n_OnStart_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Evnera.Adbuddiz.Sdk.AdBuddiz __this = global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.AdBuddiz> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.App.Activity p0 = global::Java.Lang.Object.GetObject<Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnStart (p0);
		}

		static IntPtr id_onStart_Landroid_app_Activity_;
		[Android.Runtime.Register ("onStart", "(Landroid/app/Activity;)V", "GetOnStart_Landroid_app_Activity_Handler")]
		public virtual  void OnStart (Android.App.Activity p0)
		{
			// Uses the same cached-ID and threshold pattern as CacheAds, with the same argument
			// type but a different Java method.
			if (id_onStart_Landroid_app_Activity_ == IntPtr.Zero)
				id_onStart_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "onStart", "(Landroid/app/Activity;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onStart_Landroid_app_Activity_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onStart_Landroid_app_Activity_, new JValue (p0));
		}

		static Delegate cb_setDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_;
		static Delegate GetSetDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_Handler ()
		{
			if (cb_setDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_ == null)
				cb_setDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_);
			return cb_setDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_;
		}

		static void n_SetDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Evnera.Adbuddiz.Sdk.AdBuddiz __this = global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.AdBuddiz> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback argument is resolved to its managed peer or wrapper, so managed code
			// sees the object Java passed.
			Com.Evnera.Adbuddiz.Sdk.IAdBuddizDelegate p0 = global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.IAdBuddizDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDelegate (p0);
		}

		static IntPtr id_setDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_;
		[Android.Runtime.Register ("setDelegate", "(Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate;)V", "GetSetDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_Handler")]
		public virtual  void SetDelegate (Com.Evnera.Adbuddiz.Sdk.IAdBuddizDelegate p0)
		{
			if (id_setDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_ == IntPtr.Zero)
				id_setDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_ = JNIEnv.GetMethodID (class_ref, "setDelegate", "(Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate;)V");
			// The delegate object passes to Java by its handle, so it must be a Java-backed object
			// that implements IAdBuddizDelegate.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setDelegate_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_, new JValue (p0));
		}

		static Delegate cb_showAd;
		static Delegate GetShowAdHandler ()
		{
			if (cb_showAd == null)
				cb_showAd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowAd);
			return cb_showAd;
		}

		static void n_ShowAd (IntPtr jnienv, IntPtr native__this)
		{
			Com.Evnera.Adbuddiz.Sdk.AdBuddiz __this = global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.AdBuddiz> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowAd ();
		}

		static IntPtr id_showAd;
		/// <summary>
		/// This overload and the string overload share the Java name showAd. Only their JNI
		/// signatures, ()V and (Ljava/lang/String;)V, tell them apart, so each keeps its own cached
		/// ID.
		/// </summary>
		[Android.Runtime.Register ("showAd", "()V", "GetShowAdHandler")]
		public virtual  void ShowAd ()
		{
			if (id_showAd == IntPtr.Zero)
				id_showAd = JNIEnv.GetMethodID (class_ref, "showAd", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_showAd);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_showAd);
		}

		static Delegate cb_showAd_Ljava_lang_String_;
		static Delegate GetShowAd_Ljava_lang_String_Handler ()
		{
			if (cb_showAd_Ljava_lang_String_ == null)
				cb_showAd_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowAd_Ljava_lang_String_);
			return cb_showAd_Ljava_lang_String_;
		}

		static void n_ShowAd_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Evnera.Adbuddiz.Sdk.AdBuddiz __this = global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.AdBuddiz> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string, and the Java reference stays with
			// the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ShowAd (p0);
		}

		static IntPtr id_showAd_Ljava_lang_String_;
		[Android.Runtime.Register ("showAd", "(Ljava/lang/String;)V", "GetShowAd_Ljava_lang_String_Handler")]
		public virtual  void ShowAd (string p0)
		{
			if (id_showAd_Ljava_lang_String_ == IntPtr.Zero)
				id_showAd_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "showAd", "(Ljava/lang/String;)V");
			// NewString makes a new Java local reference for the argument, and that reference is
			// freed after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_showAd_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_showAd_Ljava_lang_String_, new JValue (native_p0));
			// Without this delete, each call would leave one more local reference held until
			// control returns to Java.
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}

namespace Com.Evnera.Adbuddiz.Sdk {
	[Android.Runtime.RegisterAttribute ("com/evnera/adbuddiz/sdk/AdBuddizActivity", DoNotGenerateAcw=true)]
	public class AdBuddizActivity : Android.App.Activity {
		/// <summary>
		/// Like the field in AdBuddiz, this cached class handle is filled by FindClass on first
		/// use.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/AdBuddizActivity", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdBuddizActivity); }
		}

		/// <summary>
		/// Used when a Java activity already exists and only needs a managed wrapper.
		/// </summary>
		protected AdBuddizActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public AdBuddizActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;
		
			// A managed subclass needs a Java object of its own Java type, so the instance is made
			// from GetType() and the ()V signature rather than from this class's constructor ID.
			if (GetType () != typeof (AdBuddizActivity)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and the constructor call are split. The handle is attached to this
				// managed object before the Java constructor body runs.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
		
			// For the exact type, the no-argument Java constructor ID is looked up once and cached
			// like the method IDs.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// The constructor runs with class_ref and id_ctor, so this class's own Java
			// constructor is used.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static Delegate cb_onBackPressed;
		static Delegate GetOnBackPressedHandler ()
		{
			if (cb_onBackPressed == null)
				cb_onBackPressed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnBackPressed);
			return cb_onBackPressed;
		}

		/// <summary>
		/// The back-press callback from Java goes to the managed OnBackPressed, so a subclass
		/// override handles it.
		/// </summary>
		static void n_OnBackPressed (IntPtr jnienv, IntPtr native__this)
		{
			Com.Evnera.Adbuddiz.Sdk.AdBuddizActivity __this = global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.AdBuddizActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnBackPressed ();
		}

		static IntPtr id_onBackPressed;
		[Android.Runtime.RegisterAttribute ("onBackPressed", "()V", "GetOnBackPressedHandler")]
		public virtual  void OnBackPressed ()
		{
			if (id_onBackPressed == IntPtr.Zero)
				id_onBackPressed = JNIEnv.GetMethodID (class_ref, "onBackPressed", "()V");
			// The threshold test follows the same rule as in AdBuddiz, so a subclass that calls
			// base.OnBackPressed reaches the Java activity's handling rather than recursing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onBackPressed);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onBackPressed);
		}
	}
}
