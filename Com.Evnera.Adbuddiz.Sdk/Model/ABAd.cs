/*
 * Exposes the Java ABAd ad model to managed code. Each property reads or writes the matching Java
 * field through JNI, the public constructor creates a new Java instance, and
 * CreateAdWithJSONObject builds one from a JSONObject on the Java side. Field and method IDs are
 * looked up on first use and cached in static fields. Every lookup goes through class_ref, which
 * finds the Java class once and keeps it in java_class_handle. String and object values cross as
 * short-lived local references, and each accessor releases them before returning.
 */
using System;
using System.Runtime;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Json;

namespace Com.Evnera.Adbuddiz.Sdk.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABAd']"
	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/model/ABAd", DoNotGenerateAcw=true)]
	public class ABAd : Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID shared by the getter and setter; zero means it has not been looked
		/// up yet.
		/// </summary>
		static IntPtr appPackage_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABAd']/field[@name='appPackage']"
		[Android.Runtime.Register ("appPackage")]
		public string AppPackage {
			get {
				if (appPackage_jfieldId == IntPtr.Zero)
					appPackage_jfieldId = JNIEnv.GetFieldID (class_ref, "appPackage", "Ljava/lang/String;");
				// GetObjectField yields a local reference, and TransferLocalRef hands it to
				// GetString, which releases it after copying the text.
				IntPtr __ret = JNIEnv.GetObjectField (((global::Java.Lang.Object) this).Handle, appPackage_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (appPackage_jfieldId == IntPtr.Zero)
					appPackage_jfieldId = JNIEnv.GetFieldID (class_ref, "appPackage", "Ljava/lang/String;");
				// NewString creates a local reference that the field no longer needs once SetField
				// has stored it, so it is deleted right after.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, appPackage_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr hasTabletAssets_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABAd']/field[@name='hasTabletAssets']"
		[Android.Runtime.Register ("hasTabletAssets")]
		public bool HasTabletAssets {
			get {
				if (hasTabletAssets_jfieldId == IntPtr.Zero)
					hasTabletAssets_jfieldId = JNIEnv.GetFieldID (class_ref, "hasTabletAssets", "Z");
				// "Z" is the JNI signature for boolean, so the value reads straight into a bool
				// with no reference to release.
				return JNIEnv.GetBooleanField (((global::Java.Lang.Object) this).Handle, hasTabletAssets_jfieldId);
			}
			set {
				if (hasTabletAssets_jfieldId == IntPtr.Zero)
					hasTabletAssets_jfieldId = JNIEnv.GetFieldID (class_ref, "hasTabletAssets", "Z");
				JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, hasTabletAssets_jfieldId, value);
			}
		}

		static IntPtr idAd_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABAd']/field[@name='idAd']"
		[Android.Runtime.Register ("idAd")]
		public long IdAd {
			get {
				if (idAd_jfieldId == IntPtr.Zero)
					idAd_jfieldId = JNIEnv.GetFieldID (class_ref, "idAd", "J");
				// "J" is the JNI signature for long; both Java and C# long are 64-bit, so a value
				// such as 9000000000 passes through unchanged in either direction.
				return JNIEnv.GetLongField (((global::Java.Lang.Object) this).Handle, idAd_jfieldId);
			}
			set {
				if (idAd_jfieldId == IntPtr.Zero)
					idAd_jfieldId = JNIEnv.GetFieldID (class_ref, "idAd", "J");
				JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, idAd_jfieldId, value);
			}
		}

		static IntPtr idCreative_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABAd']/field[@name='idCreative']"
		[Android.Runtime.Register ("idCreative")]
		public long IdCreative {
			get {
				if (idCreative_jfieldId == IntPtr.Zero)
					idCreative_jfieldId = JNIEnv.GetFieldID (class_ref, "idCreative", "J");
				// This works like IdAd but keeps its own cached field ID, since each Java field
				// has a distinct ID.
				return JNIEnv.GetLongField (((global::Java.Lang.Object) this).Handle, idCreative_jfieldId);
			}
			set {
				if (idCreative_jfieldId == IntPtr.Zero)
					idCreative_jfieldId = JNIEnv.GetFieldID (class_ref, "idCreative", "J");
				JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, idCreative_jfieldId, value);
			}
		}

		static IntPtr linkUrl_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABAd']/field[@name='linkUrl']"
		[Android.Runtime.Register ("linkUrl")]
		public string LinkUrl {
			get {
				if (linkUrl_jfieldId == IntPtr.Zero)
					linkUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "linkUrl", "Ljava/lang/String;");
				// This has the same ownership pattern as AppPackage: the local reference returned
				// for the field is handed to GetString and released there.
				IntPtr __ret = JNIEnv.GetObjectField (((global::Java.Lang.Object) this).Handle, linkUrl_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (linkUrl_jfieldId == IntPtr.Zero)
					linkUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "linkUrl", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, linkUrl_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr supportedOrientation_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABAd']/field[@name='supportedOrientation']"
		[Android.Runtime.Register ("supportedOrientation")]
		public Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation SupportedOrientation {
			get {
				if (supportedOrientation_jfieldId == IntPtr.Zero)
					supportedOrientation_jfieldId = JNIEnv.GetFieldID (class_ref, "supportedOrientation", "Lcom/evnera/adbuddiz/sdk/model/ABOrientation;");
				IntPtr __ret = JNIEnv.GetObjectField (((global::Java.Lang.Object) this).Handle, supportedOrientation_jfieldId);
				// GetObject wraps the returned Java object as an ABOrientation and, with
				// TransferLocalRef, takes over the local reference.
				return global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (supportedOrientation_jfieldId == IntPtr.Zero)
					supportedOrientation_jfieldId = JNIEnv.GetFieldID (class_ref, "supportedOrientation", "Lcom/evnera/adbuddiz/sdk/model/ABOrientation;");
				// ToLocalJniHandle gives a local reference to value's Java object, which is
				// deleted once the field holds it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, supportedOrientation_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Filled by FindClass the first time class_ref is read; later reads reuse it instead of
		/// searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/model/ABAd", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the binding base class which Java class and
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ABAd); }
		}

		/// <summary>
		/// Wraps an existing Java object handle with the given ownership instead of creating a new
		/// Java instance.
		/// </summary>
		protected ABAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the no-argument Java constructor, used only when the exact type ABAd is
		/// constructed.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABAd']/constructor[@name='ABAd' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ABAd () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, a Java object already backs this instance, and
			// continuing would create a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must come from the subclass's own Java
				// type. StartCreateInstance therefore takes the managed type and the "()V"
				// signature instead of ABAd's constructor ID.
				if (GetType () != typeof (ABAd)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only reached for ABAd itself: the constructor ID is resolved once, then the
				// instance is allocated and initialised in two steps under TransferLocalRef.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID, resolved against class_ref on the first call.
		/// </summary>
		static IntPtr id_createAdWithJSONObject_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABAd']/method[@name='createAdWithJSONObject' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("createAdWithJSONObject", "(Lorg/json/JSONObject;)Lcom/evnera/adbuddiz/sdk/model/ABAd;", "")]
		public static unsafe global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd CreateAdWithJSONObject (global::Org.Json.JSONObject p0)
		{
			if (id_createAdWithJSONObject_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_createAdWithJSONObject_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "createAdWithJSONObject", "(Lorg/json/JSONObject;)Lcom/evnera/adbuddiz/sdk/model/ABAd;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// p0 is passed through its existing handle. The Java method returns a local
				// reference, which GetObject wraps as an ABAd and takes ownership of.
				global::Com.Evnera.Adbuddiz.Sdk.Model.ABAd __ret = global::Java.Lang.Object.GetObject<Com.Evnera.Adbuddiz.Sdk.Model.ABAd> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createAdWithJSONObject_Lorg_json_JSONObject_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

	}
}
