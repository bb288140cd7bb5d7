/*
 * Wraps a Java enum with three constants, BOTH, LAND and PORT, exposed as static properties that
 * read the Java static fields on every access instead of caching wrappers. ValueOf looks a
 * constant up by name and Values lists all of them, both through static JNI calls on the enum
 * class. Instances come only from Java, since the sole constructor is internal and wraps an
 * existing reference.
 */
using System;
using Android.Runtime;

namespace Com.Evnera.Adbuddiz.Sdk.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABOrientation']"
	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/model/ABOrientation", DoNotGenerateAcw=true)]
	public sealed class ABOrientation : global::Java.Lang.Enum {
		/// <summary>
		/// Static field ID resolved by whichever of the getter or setter runs first; static fields
		/// use GetStaticFieldID and are read against class_ref rather than an instance handle.
		/// </summary>
		static IntPtr BOTH_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABOrientation']/field[@name='BOTH']"
		[Register ("BOTH")]
		public static global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation Both {
			get {
				if (BOTH_jfieldId == IntPtr.Zero)
				BOTH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTH", "Lcom/evnera/adbuddiz/sdk/model/ABOrientation;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BOTH_jfieldId);
				// GetStaticObjectField returns a new local reference, and TransferLocalRef hands
				// it to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (BOTH_jfieldId == IntPtr.Zero)
				BOTH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTH", "Lcom/evnera/adbuddiz/sdk/model/ABOrientation;");
				// The wrapper's handle is turned into a temporary local reference, written into
				// the static field and then deleted, the same cleanup pattern as the instance
				// setters in ABConfig.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, BOTH_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr LAND_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABOrientation']/field[@name='LAND']"
		[Register ("LAND")]
		public static global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation Land {
			get {
				if (LAND_jfieldId == IntPtr.Zero)
				LAND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LAND", "Lcom/evnera/adbuddiz/sdk/model/ABOrientation;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LAND_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LAND_jfieldId == IntPtr.Zero)
				LAND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LAND", "Lcom/evnera/adbuddiz/sdk/model/ABOrientation;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, LAND_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr PORT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABOrientation']/field[@name='PORT']"
		[Register ("PORT")]
		public static global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation Port {
			get {
				if (PORT_jfieldId == IntPtr.Zero)
				PORT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PORT", "Lcom/evnera/adbuddiz/sdk/model/ABOrientation;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PORT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PORT_jfieldId == IntPtr.Zero)
				PORT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PORT", "Lcom/evnera/adbuddiz/sdk/model/ABOrientation;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PORT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Class reference cached by FindClass on first use and shared by every static accessor and
		/// method here.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/model/ABOrientation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ABOrientation); }
		}

		/// <summary>
		/// Internal, so managed code cannot make new constants; the runtime uses it to wrap handles
		/// returned from Java.
		/// </summary>
		internal ABOrientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABOrientation']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evnera/adbuddiz/sdk/model/ABOrientation;", "")]
		public static unsafe global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/evnera/adbuddiz/sdk/model/ABOrientation;");
			// The name becomes a local Java string, used in the call and deleted only after the
			// result has been wrapped, so it outlives the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation __ret = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABOrientation']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evnera/adbuddiz/sdk/model/ABOrientation;", "")]
		public static unsafe global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/evnera/adbuddiz/sdk/model/ABOrientation;");
			// GetArray turns the returned Java array into a managed ABOrientation array in the
			// same order, and TransferLocalRef releases the reference to the Java array.
			return (global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evnera.Adbuddiz.Sdk.Model.ABOrientation));
		}

	}
}
