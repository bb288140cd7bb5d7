/*
 * Exposes a Java configuration object to managed code through JNI: each property reads or writes
 * one Java field directly on the wrapped instance, so nothing is cached on the managed side and
 * every access crosses into Java. Field and method IDs are resolved lazily into static IntPtr
 * slots on first use and then shared by all instances. Load obtains an instance from a Java static
 * method, while UpdateConfigWithServerJSON, Save and HasAdWithId forward to Java instance methods.
 * The Get*Handler and n_* pairs let Java call back into managed overrides of those virtual
 * methods.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Evnera.Adbuddiz.Sdk.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']"
	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/model/ABConfig", DoNotGenerateAcw=true)]
	public class ABConfig : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID shared by the getter and setter; it stays zero until whichever
		/// accessor runs first resolves it, and both check it, so neither has to be called first.
		/// </summary>
		static IntPtr availableAds_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/field[@name='availableAds']"
		[Register ("availableAds")]
		public global::System.Collections.IList AvailableAds {
			get {
				if (availableAds_jfieldId == IntPtr.Zero)
				availableAds_jfieldId = JNIEnv.GetFieldID (class_ref, "availableAds", "Ljava/util/List;");
				// GetObjectField yields a new local reference, and TransferLocalRef hands it to
				// the returned JavaList, which takes over releasing it, so no DeleteLocalRef is
				// needed here, unlike in the setter.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, availableAds_jfieldId);
				return global::Android.Runtime.JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (availableAds_jfieldId == IntPtr.Zero)
				availableAds_jfieldId = JNIEnv.GetFieldID (class_ref, "availableAds", "Ljava/util/List;");
				// The managed list becomes a temporary local Java reference that is stored into
				// the field and then deleted; the field keeps its own reference, and skipping the
				// delete would pile up local references when the setter runs repeatedly in one
				// native frame.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, availableAds_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr downloadAdBaseUrl_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/field[@name='downloadAdBaseUrl']"
		[Register ("downloadAdBaseUrl")]
		public string DownloadAdBaseUrl {
			get {
				if (downloadAdBaseUrl_jfieldId == IntPtr.Zero)
				downloadAdBaseUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "downloadAdBaseUrl", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, downloadAdBaseUrl_jfieldId);
				// GetString copies the Java string into a managed string and, because of
				// TransferLocalRef, also releases the local reference that GetObjectField
				// returned.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (downloadAdBaseUrl_jfieldId == IntPtr.Zero)
				downloadAdBaseUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "downloadAdBaseUrl", "Ljava/lang/String;");
				// NewString makes a temporary local Java string that is deleted right after
				// SetField, the same pattern as the list setter.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, downloadAdBaseUrl_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr inactivePlacementIds_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/field[@name='inactivePlacementIds']"
		[Register ("inactivePlacementIds")]
		public global::System.Collections.IList InactivePlacementIds {
			get {
				if (inactivePlacementIds_jfieldId == IntPtr.Zero)
				inactivePlacementIds_jfieldId = JNIEnv.GetFieldID (class_ref, "inactivePlacementIds", "Ljava/util/List;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, inactivePlacementIds_jfieldId);
				return global::Android.Runtime.JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (inactivePlacementIds_jfieldId == IntPtr.Zero)
				inactivePlacementIds_jfieldId = JNIEnv.GetFieldID (class_ref, "inactivePlacementIds", "Ljava/util/List;");
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, inactivePlacementIds_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr minDiagForTablet_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/field[@name='minDiagForTablet']"
		[Register ("minDiagForTablet")]
		public double MinDiagForTablet {
			get {
				if (minDiagForTablet_jfieldId == IntPtr.Zero)
				minDiagForTablet_jfieldId = JNIEnv.GetFieldID (class_ref, "minDiagForTablet", "D");
				// Signature "D" binds a Java double; primitive fields need no reference creation
				// or deletion, so each accessor is one get or set call after the ID lookup.
				return JNIEnv.GetDoubleField (Handle, minDiagForTablet_jfieldId);
			}
			set {
				if (minDiagForTablet_jfieldId == IntPtr.Zero)
				minDiagForTablet_jfieldId = JNIEnv.GetFieldID (class_ref, "minDiagForTablet", "D");
				JNIEnv.SetField (Handle, minDiagForTablet_jfieldId, value);
			}
		}

		static IntPtr nbAdsToCache_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/field[@name='nbAdsToCache']"
		[Register ("nbAdsToCache")]
		public int NbAdsToCache {
			get {
				if (nbAdsToCache_jfieldId == IntPtr.Zero)
				nbAdsToCache_jfieldId = JNIEnv.GetFieldID (class_ref, "nbAdsToCache", "I");
				// Signature "I" binds a Java int; the same lazy ID pattern is repeated for every
				// field in this class.
				return JNIEnv.GetIntField (Handle, nbAdsToCache_jfieldId);
			}
			set {
				if (nbAdsToCache_jfieldId == IntPtr.Zero)
				nbAdsToCache_jfieldId = JNIEnv.GetFieldID (class_ref, "nbAdsToCache", "I");
				JNIEnv.SetField (Handle, nbAdsToCache_jfieldId, value);
			}
		}

		static IntPtr nbMaxDisplayPerAdPerDay_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/field[@name='nbMaxDisplayPerAdPerDay']"
		[Register ("nbMaxDisplayPerAdPerDay")]
		public int NbMaxDisplayPerAdPerDay {
			get {
				if (nbMaxDisplayPerAdPerDay_jfieldId == IntPtr.Zero)
				nbMaxDisplayPerAdPerDay_jfieldId = JNIEnv.GetFieldID (class_ref, "nbMaxDisplayPerAdPerDay", "I");
				return JNIEnv.GetIntField (Handle, nbMaxDisplayPerAdPerDay_jfieldId);
			}
			set {
				if (nbMaxDisplayPerAdPerDay_jfieldId == IntPtr.Zero)
				nbMaxDisplayPerAdPerDay_jfieldId = JNIEnv.GetFieldID (class_ref, "nbMaxDisplayPerAdPerDay", "I");
				JNIEnv.SetField (Handle, nbMaxDisplayPerAdPerDay_jfieldId, value);
			}
		}

		static IntPtr nbMaxDisplayTotal_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/field[@name='nbMaxDisplayTotal']"
		[Register ("nbMaxDisplayTotal")]
		public int NbMaxDisplayTotal {
			get {
				if (nbMaxDisplayTotal_jfieldId == IntPtr.Zero)
				nbMaxDisplayTotal_jfieldId = JNIEnv.GetFieldID (class_ref, "nbMaxDisplayTotal", "I");
				return JNIEnv.GetIntField (Handle, nbMaxDisplayTotal_jfieldId);
			}
			set {
				if (nbMaxDisplayTotal_jfieldId == IntPtr.Zero)
				nbMaxDisplayTotal_jfieldId = JNIEnv.GetFieldID (class_ref, "nbMaxDisplayTotal", "I");
				JNIEnv.SetField (Handle, nbMaxDisplayTotal_jfieldId, value);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that the runtime registers as the native implementation of
		/// hasAdWithId for managed subclasses, creating it once and reusing it afterwards.
		/// </summary>
		static Delegate GetHasAdWithId_Ljava_lang_Long_Handler ()
		{
			if (cb_hasAdWithId_Ljava_lang_Long_ == null)
				cb_hasAdWithId_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasAdWithId_Ljava_lang_Long_);
			return cb_hasAdWithId_Ljava_lang_Long_;
		}

		/// <summary>
		/// Runs when Java calls hasAdWithId on an object backed by a managed subclass: it looks up
		/// managed wrappers for the receiver and the Long argument without taking ownership
		/// (DoNotTransfer), because those references belong to the Java caller, then dispatches to
		/// the virtual managed method.
		/// </summary>
		static bool n_HasAdWithId_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Model.ABConfig __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HasAdWithId (p0);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_hasAdWithId_Ljava_lang_Long_;
		static IntPtr id_hasAdWithId_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/method[@name='hasAdWithId' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
		[Register ("hasAdWithId", "(Ljava/lang/Long;)Z", "GetHasAdWithId_Ljava_lang_Long_Handler")]
		public virtual unsafe bool HasAdWithId (global::Java.Lang.Long p0)
		{
			if (id_hasAdWithId_Ljava_lang_Long_ == IntPtr.Zero)
				id_hasAdWithId_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "hasAdWithId", "(Ljava/lang/Long;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __rm;
			// For the exact ABConfig type the call is virtual and Java picks the implementation;
			// for a managed subclass it is nonvirtual against ThresholdClass, so an override that
			// calls base reaches the Java method instead of being routed back to itself and
			// recursing.
			if (GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod  (Handle, id_hasAdWithId_Ljava_lang_Long_, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_hasAdWithId_Ljava_lang_Long_, __args);
			return __rm;
		}

		static IntPtr id_load;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/method[@name='load' and count(parameter)=0]"
		[Register ("load", "()Lcom/evnera/adbuddiz/sdk/model/ABConfig;", "")]
		public static unsafe global::Com.Evnera.Adbuddiz.Sdk.Model.ABConfig Load ()
		{
			if (id_load == IntPtr.Zero)
				id_load = JNIEnv.GetStaticMethodID (class_ref, "load", "()Lcom/evnera/adbuddiz/sdk/model/ABConfig;");
			// Calls the Java static load method and wraps the returned local reference, with
			// TransferLocalRef giving the wrapper ownership of it.
			return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABConfig> (JNIEnv.CallStaticObjectMethod  (class_ref, id_load), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate pattern as the hasAdWithId handler, wrapping n_Save for calls that
		/// come from Java.
		/// </summary>
		static Delegate GetSaveHandler ()
		{
			if (cb_save == null)
				cb_save = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Save);
			return cb_save;
		}

		static void n_Save (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver handle belongs to the Java caller, so it is wrapped with DoNotTransfer
			// before the managed Save runs.
			global::Com.Evnera.Adbuddiz.Sdk.Model.ABConfig __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Save ();
		}
#pragma warning restore 0169

		static Delegate cb_save;
		static IntPtr id_save;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/method[@name='save' and count(parameter)=0]"
		[Register ("save", "()V", "GetSaveHandler")]
		public virtual void Save ()
		{
			if (id_save == IntPtr.Zero)
				id_save = JNIEnv.GetMethodID (class_ref, "save", "()V");
			// Same virtual versus nonvirtual choice as in HasAdWithId, for the same reason.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_save);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_save);
		}

		static IntPtr publisherId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/field[@name='publisherId']"
		[Register ("publisherId")]
		public long PublisherId {
			get {
				if (publisherId_jfieldId == IntPtr.Zero)
				publisherId_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherId", "J");
				// Signature "J" binds a Java long.
				return JNIEnv.GetLongField (Handle, publisherId_jfieldId);
			}
			set {
				if (publisherId_jfieldId == IntPtr.Zero)
				publisherId_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherId", "J");
				JNIEnv.SetField (Handle, publisherId_jfieldId, value);
			}
		}

		static IntPtr updateFrequency_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/field[@name='updateFrequency']"
		[Register ("updateFrequency")]
		public long UpdateFrequency {
			get {
				if (updateFrequency_jfieldId == IntPtr.Zero)
				updateFrequency_jfieldId = JNIEnv.GetFieldID (class_ref, "updateFrequency", "J");
				// The units of this value are not set by this code; the getter returns the Java
				// long as it is stored.
				return JNIEnv.GetLongField (Handle, updateFrequency_jfieldId);
			}
			set {
				if (updateFrequency_jfieldId == IntPtr.Zero)
				updateFrequency_jfieldId = JNIEnv.GetFieldID (class_ref, "updateFrequency", "J");
				JNIEnv.SetField (Handle, updateFrequency_jfieldId, value);
			}
		}

		static IntPtr updateTimestamp_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/field[@name='updateTimestamp']"
		[Register ("updateTimestamp")]
		public long UpdateTimestamp {
			get {
				if (updateTimestamp_jfieldId == IntPtr.Zero)
				updateTimestamp_jfieldId = JNIEnv.GetFieldID (class_ref, "updateTimestamp", "J");
				return JNIEnv.GetLongField (Handle, updateTimestamp_jfieldId);
			}
			set {
				if (updateTimestamp_jfieldId == IntPtr.Zero)
				updateTimestamp_jfieldId = JNIEnv.GetFieldID (class_ref, "updateTimestamp", "J");
				JNIEnv.SetField (Handle, updateTimestamp_jfieldId, value);
			}
		}
		/// <summary>
		/// Holds the class reference once FindClass has looked it up; class_ref passes it by ref,
		/// so the lookup happens on first use and later reads return the cached handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/model/ABConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding stands for; the method wrappers compare GetType() against ThresholdType to
		/// choose virtual or nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ABConfig); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the passed reference.
		/// </summary>
		protected ABConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/constructor[@name='ABConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ABConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, as when the instance is
			// being created from the Java side, so a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java counterpart, so the object is created from
				// the subclass type with the "()V" signature rather than from the ABConfig class;
				// otherwise Java could not reach the subclass overrides.
				if (GetType () != typeof (ABConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For the exact type, the no-argument <init> ID is cached and the object is built
				// in two steps, StartCreateInstance then FinishCreateInstance, with SetHandle
				// taking ownership of the new local reference in between.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_updateConfigWithServerJSON_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateConfigWithServerJSON_Ljava_lang_String_Handler ()
		{
			if (cb_updateConfigWithServerJSON_Ljava_lang_String_ == null)
				cb_updateConfigWithServerJSON_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateConfigWithServerJSON_Ljava_lang_String_);
			return cb_updateConfigWithServerJSON_Ljava_lang_String_;
		}

		static void n_UpdateConfigWithServerJSON_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnera.Adbuddiz.Sdk.Model.ABConfig __this = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.Model.ABConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string argument is owned by the caller, so it is copied into a managed
			// string without taking ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateConfigWithServerJSON (p0);
		}
#pragma warning restore 0169

		static IntPtr id_updateConfigWithServerJSON_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk.model']/class[@name='ABConfig']/method[@name='updateConfigWithServerJSON' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateConfigWithServerJSON", "(Ljava/lang/String;)V", "GetUpdateConfigWithServerJSON_Ljava_lang_String_Handler")]
		public virtual unsafe void UpdateConfigWithServerJSON (string p0)
		{
			if (id_updateConfigWithServerJSON_Ljava_lang_String_ == IntPtr.Zero)
				id_updateConfigWithServerJSON_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateConfigWithServerJSON", "(Ljava/lang/String;)V");
			// The managed string becomes a local Java string that stays valid for the duration of
			// the call and is deleted once it returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateConfigWithServerJSON_Ljava_lang_String_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_updateConfigWithServerJSON_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
