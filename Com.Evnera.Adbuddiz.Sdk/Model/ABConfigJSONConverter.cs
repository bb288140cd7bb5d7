/*
 * Binds a Java helper that converts an ABConfig to and from an org.json JSONObject. Both
 * conversions are static JNI calls on the Java class, so no converter instance is needed to use
 * them. ConvertToJSON passes the Java object behind the ABConfig wrapper, ReadJSON passes the one
 * behind the JSONObject, and each wraps the local reference that Java returns, taking ownership of
 * it.
 */
using System;
using Android.Runtime;

namespace Com.Evnera.Adbuddiz.Sdk.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfigJSONConverter']"
	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/model/ABConfigJSONConverter", DoNotGenerateAcw=true)]
	public class ABConfigJSONConverter : global::Java.Lang.Object {
		/// <summary>
		/// Caches the class reference after the first FindClass, shared by the constructor and both
		/// static methods.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/model/ABConfigJSONConverter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ABConfigJSONConverter); }
		}

		protected ABConfigJSONConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfigJSONConverter']/constructor[@name='ABConfigJSONConverter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ABConfigJSONConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets its Java object created from its own type so that Java
				// sees the subclass; the exact type uses the cached <init> ID below.
				if (GetType () != typeof (ABConfigJSONConverter)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_convertToJSON_Lcom_evnera_adbuddiz_sdk_model_ABConfig_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfigJSONConverter']/method[@name='convertToJSON' and count(parameter)=1 and parameter[1][@type='com.evnera.adbuddiz.sdk.model.ABConfig']]"
		[Register ("convertToJSON", "(Lcom/evnera/adbuddiz/sdk/model/ABConfig;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ConvertToJSON (global::Com.Evnera.Adbuddiz.Sdk.Model.ABConfig p0)
		{
			if (id_convertToJSON_Lcom_evnera_adbuddiz_sdk_model_ABConfig_ == IntPtr.Zero)
				id_convertToJSON_Lcom_evnera_adbuddiz_sdk_model_ABConfig_ = JNIEnv.GetStaticMethodID (class_ref, "convertToJSON", "(Lcom/evnera/adbuddiz/sdk/model/ABConfig;)Lorg/json/JSONObject;");
			// The JValue built from p0 carries the handle of the Java object behind the wrapper,
			// so Java receives the same instance the managed code holds.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallStaticObjectMethod  (class_ref, id_convertToJSON_Lcom_evnera_adbuddiz_sdk_model_ABConfig_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_readJSON_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfigJSONConverter']/method[@name='readJSON' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("readJSON", "(Lorg/json/JSONObject;)Lcom/evnera/adbuddiz/sdk/model/ABConfig;", "")]
		public static unsafe global::Com.Evnera.Adbuddiz.Sdk.Model.ABConfig ReadJSON (global::Org.Json.JSONObject p0)
		{
			if (id_readJSON_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_readJSON_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "readJSON", "(Lorg/json/JSONObject;)Lcom/evnera/adbuddiz/sdk/model/ABConfig;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Mirrors ConvertToJSON in the other direction, wrapping the returned ABConfig
			// reference with TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABConfig> (JNIEnv.CallStaticObjectMethod  (class_ref, id_readJSON_Lorg_json_JSONObject_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
