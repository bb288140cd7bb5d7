/*
 * Exposes the Java ad-manager class to managed code through JNI. Each static member looks up its
 * Java method ID once, calls the static Java method, and wraps the returned reference as a managed
 * ABAd or list of ABAd. The class reference behind class_ref is resolved lazily and shared by
 * every call, so nothing needs setting up first. Each wrapper takes over the local reference it
 * receives, so callers never release it themselves.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Evnera.Adbuddiz.Sdk.Util {

	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/util/ABAdManager", DoNotGenerateAcw=true)]
	public class ABAdManager : global::Java.Lang.Object {
		/// <summary>
		/// Filled in by JNIEnv.FindClass the first time class_ref is read and reused afterwards, so
		/// the class is looked up by name only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/util/ABAdManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ABAdManager); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the JNI reference.
		/// </summary>
		protected ABAdManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public ABAdManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime built this wrapper for an existing Java
			// object, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs its own Java peer type so Java calls can reach its
			// overrides; the ABAdManager constructor ID would build the wrong Java class.
			if (GetType () != typeof (ABAdManager)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_getNextAdToShow;
		public static global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd NextAdToShow {
			[Register ("getNextAdToShow", "()Lcom/evnera/adbuddiz/sdk/model/ABAd;", "GetGetNextAdToShowHandler")]
			get {
				if (id_getNextAdToShow == IntPtr.Zero)
					id_getNextAdToShow = JNIEnv.GetStaticMethodID (class_ref, "getNextAdToShow", "()Lcom/evnera/adbuddiz/sdk/model/ABAd;");
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getNextAdToShow), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getAdWithId_J;
		[Register ("getAdWithId", "(J)Lcom/evnera/adbuddiz/sdk/model/ABAd;", "")]
		public static global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd GetAdWithId (long p0)
		{
			if (id_getAdWithId_J == IntPtr.Zero)
				id_getAdWithId_J = JNIEnv.GetStaticMethodID (class_ref, "getAdWithId", "(J)Lcom/evnera/adbuddiz/sdk/model/ABAd;");
			// p0 is passed as a Java long, so the full 64-bit id reaches getAdWithId unchanged.
			return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAdWithId_J, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getNextAdsToCache_I;
		[Register ("getNextAdsToCache", "(I)Ljava/util/List;", "")]
		public static global::System.Collections.Generic.IList<global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd> GetNextAdsToCache (int p0)
		{
			if (id_getNextAdsToCache_I == IntPtr.Zero)
				id_getNextAdsToCache_I = JNIEnv.GetStaticMethodID (class_ref, "getNextAdsToCache", "(I)Ljava/util/List;");
			return global::Android.Runtime.JavaList<global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getNextAdsToCache_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

	}
}
