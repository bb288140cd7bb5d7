/*
 * Mirrors a Java enum of reasons an ad could not be shown as a sealed managed class, so .NET code
 * can read each constant, look one up by name or list them all. Every member follows one path:
 * class_ref finds and caches the Java class, the member looks up and caches its own JNI method or
 * field ID on first use, then it calls into the Java runtime and wraps the returned local
 * reference as a managed object. The class handle and the IDs are static state shared by all
 * callers and are filled lazily, so no setup call is needed before any member is used. Each
 * constant is a static property whose getter reads, and whose setter writes, the matching static
 * field of the Java class.
 */
using System;
using Android.Runtime;


namespace Com.Evnera.Adbuddiz.Sdk {
	/// <summary>
	/// <para tag="description">Cause for AdBuddiz SDK failure to display an Ad.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause", DoNotGenerateAcw=true)]
	public sealed class AdBuddizDelegateAdBuddizFailToDisplayCause : global::Java.Lang.Enum {


		/// <summary>
		/// Cached Java class reference; it stays IntPtr.Zero until class_ref is first read, and the
		/// new modifier hides the base class member of the same name so this type keeps its own
		/// handle.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Every member goes through this property; because java_class_handle is passed by ref,
		/// FindClass stores the found class there and later reads reuse it instead of searching
		/// again. The class string must match the Java nested class name exactly, with $ separating
		/// the outer type from the enum.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this managed type stands for; since it
		/// returns class_ref, reading it also triggers the one-time class lookup.
		/// </summary>
		protected override IntPtr ThresholdClass { get { return class_ref; } }

		/// <summary>
		/// Managed side of the same pairing as ThresholdClass, so moving or renaming the class
		/// means changing this typeof and the Java class strings together.
		/// </summary>
		protected override global::System.Type ThresholdType { get { return typeof (AdBuddizDelegateAdBuddizFailToDisplayCause); } }

		/// <summary>
		/// Method IDs for valueOf and values; IntPtr.Zero means not yet looked up, and each is set
		/// on the first call to its method and reused afterwards.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;
		/// <summary>
		/// Internal, so managed code never creates a constant itself; the runtime calls this when
		/// GetObject wraps a Java reference, and transfer says how the wrapper takes over that
		/// handle.
		/// </summary>
		internal AdBuddizDelegateAdBuddizFailToDisplayCause (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Returns the constant whose Java name is exactly p0, for example
		/// ValueOf("NO_NETWORK_AVAILABLE") gives the same constant that NoNetworkAvailable reads.
		/// Java's valueOf matches case-sensitively and throws for a name with no constant, or for
		/// null, and that Java exception reaches the caller as a managed exception.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;", "")]
		public static unsafe global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause ValueOf (string p0)
		{
			// The ID is looked up on the first call only; the signature string must match the Java
			// method, taking a String and returning this enum, or the lookup fails.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
			// Builds a Java string local reference from p0; the call does not take ownership of
			// it, so it is deleted explicitly after use.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The result is a local reference that TransferLocalRef hands to the managed wrapper,
			// which releases it, so this method must not delete it.
			global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause __ret = global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Deleted only after the call has returned and the result is wrapped; freeing it
			// earlier would pass a dead reference to valueOf.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Returns a new managed array holding every constant in Java declaration order, since
		/// Java's values() builds a fresh array on each call.
		/// </summary>
		[Register ("values", "()[Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;", "")]
		public static unsafe global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause[] Values ()
		{
			// Same lazy lookup as in ValueOf, kept in its own cached ID.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
			// GetArray copies each Java element into a wrapped managed object and, through
			// TransferLocalRef, releases the reference to the Java array; the cast is needed
			// because GetArray returns a plain Array built for the element type passed.
			return (global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause));
		}

		/// <summary>
		/// Field ID for this constant, zero until the getter or setter first needs it; every
		/// constant below keeps its own ID in the same way.
		/// </summary>
		private static IntPtr CONFIG_NOT_READY_jfieldId;
		[Register ("CONFIG_NOT_READY")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause ConfigNotReady {
			// Reads the Java static field on every access rather than caching the object, so each
			// read costs one JNI call once the ID is known.
			get {
				if (CONFIG_NOT_READY_jfieldId == IntPtr.Zero)
					CONFIG_NOT_READY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONFIG_NOT_READY", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONFIG_NOT_READY_jfieldId);
				// GetStaticObjectField returns a local reference; TransferLocalRef gives it to the
				// wrapper so repeated reads do not leave references behind.
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Shares the cached field ID with the getter, so whichever accessor runs first does
			// the lookup.
			set {
				if (CONFIG_NOT_READY_jfieldId == IntPtr.Zero)
					CONFIG_NOT_READY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONFIG_NOT_READY", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				// A null value becomes a zero handle, which stores null into the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CONFIG_NOT_READY_jfieldId, native_value);
				// The field now holds its own reference to the object, so the temporary local
				// reference is released; without this, repeated sets would pile up local
				// references on the calling thread.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// The name in Register, the name passed to GetStaticFieldID and the Java constant must all
		/// be the same string; the C# property name can change freely but these strings cannot.
		/// </summary>
		private static IntPtr EXCEPTION_RAISED_jfieldId;
		[Register ("EXCEPTION_RAISED")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause ExceptionRaised {
			get {
				if (EXCEPTION_RAISED_jfieldId == IntPtr.Zero)
					EXCEPTION_RAISED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXCEPTION_RAISED", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EXCEPTION_RAISED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EXCEPTION_RAISED_jfieldId == IntPtr.Zero)
					EXCEPTION_RAISED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXCEPTION_RAISED", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EXCEPTION_RAISED_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// The descriptor string given with the name types the field as this enum; if the Java
		/// field's name or type differs, GetStaticFieldID fails and the failure reaches the caller
		/// as an exception on first access, not when the class loads.
		/// </summary>
		private static IntPtr MISSING_ADBUDDIZ_ACTIVITY_IN_MANIFEST_jfieldId;
		[Register ("MISSING_ADBUDDIZ_ACTIVITY_IN_MANIFEST")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause MissingAdbuddizActivityInManifest {
			get {
				if (MISSING_ADBUDDIZ_ACTIVITY_IN_MANIFEST_jfieldId == IntPtr.Zero)
					MISSING_ADBUDDIZ_ACTIVITY_IN_MANIFEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MISSING_ADBUDDIZ_ACTIVITY_IN_MANIFEST", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MISSING_ADBUDDIZ_ACTIVITY_IN_MANIFEST_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MISSING_ADBUDDIZ_ACTIVITY_IN_MANIFEST_jfieldId == IntPtr.Zero)
					MISSING_ADBUDDIZ_ACTIVITY_IN_MANIFEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MISSING_ADBUDDIZ_ACTIVITY_IN_MANIFEST", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MISSING_ADBUDDIZ_ACTIVITY_IN_MANIFEST_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Like the constants above, this property is resolved only when first read or written, so
		/// a constant that no code touches never costs a field lookup.
		/// </summary>
		private static IntPtr MISSING_INTERNET_PERMISSION_IN_MANIFEST_jfieldId;
		[Register ("MISSING_INTERNET_PERMISSION_IN_MANIFEST")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause MissingInternetPermissionInManifest {
			get {
				if (MISSING_INTERNET_PERMISSION_IN_MANIFEST_jfieldId == IntPtr.Zero)
					MISSING_INTERNET_PERMISSION_IN_MANIFEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MISSING_INTERNET_PERMISSION_IN_MANIFEST", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MISSING_INTERNET_PERMISSION_IN_MANIFEST_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MISSING_INTERNET_PERMISSION_IN_MANIFEST_jfieldId == IntPtr.Zero)
					MISSING_INTERNET_PERMISSION_IN_MANIFEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MISSING_INTERNET_PERMISSION_IN_MANIFEST", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MISSING_INTERNET_PERMISSION_IN_MANIFEST_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Its Java name is the text ValueOf accepts for it:
		/// ValueOf("MISSING_PUBLISHER_KEY_IN_MANIFEST") and this getter return the same constant.
		/// </summary>
		private static IntPtr MISSING_PUBLISHER_KEY_IN_MANIFEST_jfieldId;
		[Register ("MISSING_PUBLISHER_KEY_IN_MANIFEST")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause MissingPublisherKeyInManifest {
			get {
				if (MISSING_PUBLISHER_KEY_IN_MANIFEST_jfieldId == IntPtr.Zero)
					MISSING_PUBLISHER_KEY_IN_MANIFEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MISSING_PUBLISHER_KEY_IN_MANIFEST", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MISSING_PUBLISHER_KEY_IN_MANIFEST_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MISSING_PUBLISHER_KEY_IN_MANIFEST_jfieldId == IntPtr.Zero)
					MISSING_PUBLISHER_KEY_IN_MANIFEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MISSING_PUBLISHER_KEY_IN_MANIFEST", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MISSING_PUBLISHER_KEY_IN_MANIFEST_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Distinct from NoMoreAvailableCachedAds below, with its own cached ID and Java field; the
		/// two share a name prefix, so each string must stay matched to its own property.
		/// </summary>
		private static IntPtr NO_MORE_AVAILABLE_ADS_jfieldId;
		[Register ("NO_MORE_AVAILABLE_ADS")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause NoMoreAvailableAds {
			get {
				if (NO_MORE_AVAILABLE_ADS_jfieldId == IntPtr.Zero)
					NO_MORE_AVAILABLE_ADS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_MORE_AVAILABLE_ADS", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_MORE_AVAILABLE_ADS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NO_MORE_AVAILABLE_ADS_jfieldId == IntPtr.Zero)
					NO_MORE_AVAILABLE_ADS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_MORE_AVAILABLE_ADS", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NO_MORE_AVAILABLE_ADS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Resolved independently of NoMoreAvailableAds; swapping the two field strings would make
		/// one property quietly return the other constant.
		/// </summary>
		private static IntPtr NO_MORE_AVAILABLE_CACHED_ADS_jfieldId;
		[Register ("NO_MORE_AVAILABLE_CACHED_ADS")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause NoMoreAvailableCachedAds {
			get {
				if (NO_MORE_AVAILABLE_CACHED_ADS_jfieldId == IntPtr.Zero)
					NO_MORE_AVAILABLE_CACHED_ADS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_MORE_AVAILABLE_CACHED_ADS", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_MORE_AVAILABLE_CACHED_ADS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NO_MORE_AVAILABLE_CACHED_ADS_jfieldId == IntPtr.Zero)
					NO_MORE_AVAILABLE_CACHED_ADS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_MORE_AVAILABLE_CACHED_ADS", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NO_MORE_AVAILABLE_CACHED_ADS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Java keeps a single instance per enum constant, so comparing a received cause with this
		/// getter's result through Equals matches even though each read wraps the field anew.
		/// </summary>
		private static IntPtr NO_NETWORK_AVAILABLE_jfieldId;
		[Register ("NO_NETWORK_AVAILABLE")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause NoNetworkAvailable {
			get {
				if (NO_NETWORK_AVAILABLE_jfieldId == IntPtr.Zero)
					NO_NETWORK_AVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_NETWORK_AVAILABLE", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_NETWORK_AVAILABLE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NO_NETWORK_AVAILABLE_jfieldId == IntPtr.Zero)
					NO_NETWORK_AVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_NETWORK_AVAILABLE", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NO_NETWORK_AVAILABLE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// The first read of any constant pays for the class lookup, if not yet done, plus its own
		/// field lookup; later reads skip both.
		/// </summary>
		private static IntPtr NO_TRACKING_AVAILABLE_FOR_THIS_USER_jfieldId;
		[Register ("NO_TRACKING_AVAILABLE_FOR_THIS_USER")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause NoTrackingAvailableForThisUser {
			get {
				if (NO_TRACKING_AVAILABLE_FOR_THIS_USER_jfieldId == IntPtr.Zero)
					NO_TRACKING_AVAILABLE_FOR_THIS_USER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_TRACKING_AVAILABLE_FOR_THIS_USER", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_TRACKING_AVAILABLE_FOR_THIS_USER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NO_TRACKING_AVAILABLE_FOR_THIS_USER_jfieldId == IntPtr.Zero)
					NO_TRACKING_AVAILABLE_FOR_THIS_USER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_TRACKING_AVAILABLE_FOR_THIS_USER", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NO_TRACKING_AVAILABLE_FOR_THIS_USER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		private static IntPtr PLACEMENT_BLOCKED_jfieldId;
		[Register ("PLACEMENT_BLOCKED")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause PlacementBlocked {
			get {
				if (PLACEMENT_BLOCKED_jfieldId == IntPtr.Zero)
					PLACEMENT_BLOCKED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PLACEMENT_BLOCKED", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PLACEMENT_BLOCKED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PLACEMENT_BLOCKED_jfieldId == IntPtr.Zero)
					PLACEMENT_BLOCKED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PLACEMENT_BLOCKED", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				// ToLocalJniHandle makes a new local reference from the wrapper's handle and
				// leaves the wrapper's own reference alone, which is why only native_value is
				// deleted afterwards.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PLACEMENT_BLOCKED_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Reads and writes target class_ref, so every constant is a static field of the same Java
		/// class and none needs an instance.
		/// </summary>
		private static IntPtr SDK_INCORRECTLY_INSTALLED_jfieldId;
		[Register ("SDK_INCORRECTLY_INSTALLED")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause SdkIncorrectlyInstalled {
			get {
				if (SDK_INCORRECTLY_INSTALLED_jfieldId == IntPtr.Zero)
					SDK_INCORRECTLY_INSTALLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SDK_INCORRECTLY_INSTALLED", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SDK_INCORRECTLY_INSTALLED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SDK_INCORRECTLY_INSTALLED_jfieldId == IntPtr.Zero)
					SDK_INCORRECTLY_INSTALLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SDK_INCORRECTLY_INSTALLED", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SDK_INCORRECTLY_INSTALLED_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// If the Java field holds null, the getter returns null, because GetObject wraps a zero
		/// handle as null.
		/// </summary>
		private static IntPtr UNKNOWN_PUBLISHER_KEY_jfieldId;
		[Register ("UNKNOWN_PUBLISHER_KEY")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause UnknownPublisherKey {
			get {
				if (UNKNOWN_PUBLISHER_KEY_jfieldId == IntPtr.Zero)
					UNKNOWN_PUBLISHER_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN_PUBLISHER_KEY", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_PUBLISHER_KEY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (UNKNOWN_PUBLISHER_KEY_jfieldId == IntPtr.Zero)
					UNKNOWN_PUBLISHER_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN_PUBLISHER_KEY", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, UNKNOWN_PUBLISHER_KEY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Adding a constant follows this same shape: a new ID field, the Register name, and
		/// matching name and descriptor strings in both accessors.
		/// </summary>
		private static IntPtr UNSUPPORTED_ANDROID_SDK_jfieldId;
		[Register ("UNSUPPORTED_ANDROID_SDK")]
		public static global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause UnsupportedAndroidSdk {
			get {
				if (UNSUPPORTED_ANDROID_SDK_jfieldId == IntPtr.Zero)
					UNSUPPORTED_ANDROID_SDK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNSUPPORTED_ANDROID_SDK", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNSUPPORTED_ANDROID_SDK_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (UNSUPPORTED_ANDROID_SDK_jfieldId == IntPtr.Zero)
					UNSUPPORTED_ANDROID_SDK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNSUPPORTED_ANDROID_SDK", "Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, UNSUPPORTED_ANDROID_SDK_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
