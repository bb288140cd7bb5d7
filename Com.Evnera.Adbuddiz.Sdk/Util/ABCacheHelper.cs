/*
 * Exposes the Java ad-cache helper. Two static calls fill or empty the cache, and a third asks
 * whether one ad is cached for a given Context and orientation. Each call looks up its Java method
 * ID on first use, keeps it in a static field, and then invokes the static Java method on the
 * shared class reference.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Evnera.Adbuddiz.Sdk.Util {
	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/util/ABCacheHelper", DoNotGenerateAcw=true)]
	public class ABCacheHelper : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/util/ABCacheHelper", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ABCacheHelper); }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java ABCacheHelper; the public constructor below
		/// instead creates a new Java object.
		/// </summary>
		protected ABCacheHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public ABCacheHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets its Java instance from its own peer type rather than from
			// the ABCacheHelper constructor ID.
			if (GetType () != typeof (ABCacheHelper)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_cacheAdsIfNecessary;
		[Register ("cacheAdsIfNecessary", "()V", "")]
		public static void CacheAdsIfNecessary ()
		{
			if (id_cacheAdsIfNecessary == IntPtr.Zero)
				id_cacheAdsIfNecessary = JNIEnv.GetStaticMethodID (class_ref, "cacheAdsIfNecessary", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_cacheAdsIfNecessary);
		}

		static IntPtr id_cleanCachedAds;
		[Register ("cleanCachedAds", "()V", "")]
		public static void CleanCachedAds ()
		{
			if (id_cleanCachedAds == IntPtr.Zero)
				id_cleanCachedAds = JNIEnv.GetStaticMethodID (class_ref, "cleanCachedAds", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_cleanCachedAds);
		}

		static IntPtr id_isAdCached_Landroid_content_Context_Lcom_evnera_adbuddiz_sdk_model_ABAd_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_;
		[Register ("isAdCached", "(Landroid/content/Context;Lcom/evnera/adbuddiz/sdk/model/ABAd;Lcom/evnera/adbuddiz/sdk/model/ABOrientation;)Z", "")]
		public static bool IsAdCached (global::Android.Content.Context p0, global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd p1, global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation p2)
		{
			// The cached ID is tied to this exact three-argument signature, so changing a
			// parameter type means changing both signature strings.
			if (id_isAdCached_Landroid_content_Context_Lcom_evnera_adbuddiz_sdk_model_ABAd_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_ == IntPtr.Zero)
				id_isAdCached_Landroid_content_Context_Lcom_evnera_adbuddiz_sdk_model_ABAd_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_ = JNIEnv.GetStaticMethodID (class_ref, "isAdCached", "(Landroid/content/Context;Lcom/evnera/adbuddiz/sdk/model/ABAd;Lcom/evnera/adbuddiz/sdk/model/ABOrientation;)Z");
			// The three managed objects are passed as their Java references in the order the Java
			// signature expects: Context, ABAd, then ABOrientation. The Java boolean comes back as
			// a C# bool.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isAdCached_Landroid_content_Context_Lcom_evnera_adbuddiz_sdk_model_ABAd_Lcom_evnera_adbuddiz_sdk_model_ABOrientation_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

	}
}
