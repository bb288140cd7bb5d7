/*
 * Forwards C# calls to a Java SDK's static methods through JNI and wraps the Java objects that
 * come back as managed peers. Every wrapper follows the same path: it resolves the Java class once
 * through a cached handle, resolves the method or field ID once into a static slot, then calls
 * through JNIEnv with the arguments boxed as JValue. The nested Inner type adds the reward-button
 * calls and a four-value Java enum for the button's state. It also adds two callback interfaces,
 * whose invokers let C# call Java implementations and route Java calls into managed
 * implementations. Every lookup happens lazily on first use, so no wrapper needs an initialisation
 * call beforehand.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;

namespace Com.Evnera.Giftiz.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK']"
	[global::Android.Runtime.Register ("com/evnera/giftiz/sdk/GiftizSDK", DoNotGenerateAcw=true)]
	public class GiftizSDK : global::Java.Lang.Object {
		/// <summary>
		/// Cached global reference to the Java class. It stays zero until class_ref first runs;
		/// FindClass then fills it through the ref argument, and later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnera/giftiz/sdk/GiftizSDK", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java.Lang.Object base uses this property and ThresholdType to know which Java class
		/// and managed type this wrapper stands for when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GiftizSDK); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance that already exists. The
		/// transfer argument says whether the wrapper takes over the passed reference or leaves it
		/// with the caller.
		/// </summary>
		protected GiftizSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the no-argument Java constructor. It is looked up the first time this exact
		/// type is constructed and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK']/constructor[@name='GiftizSDK' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public GiftizSDK () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime created the Java object first and is now
			// building its managed peer. Creating another Java object here would leave two.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass has its own Java class, so construction goes by the subclass
			// type. Using class_ref here would build a plain Java object with no link to the
			// subclass's overrides.
			if (GetType () != typeof (GiftizSDK)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[]{}), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance allocates the object and FinishCreateInstance runs the Java
			// constructor. The handle is set between the two steps, so the managed peer is
			// registered before the Java constructor can call back into it. TransferLocalRef lets
			// SetHandle take over the local reference and release it.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached static method ID, zero until first looked up. Each static wrapper below follows
		/// the same pattern: look the method up once by name and JNI signature, then call it.
		/// </summary>
		static IntPtr id_inAppPurchase_Landroid_app_Activity_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK']/method[@name='inAppPurchase' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("inAppPurchase", "(Landroid/app/Activity;F)V", "")]
		public static void InAppPurchase (global::Android.App.Activity p0, float p1)
		{
			if (id_inAppPurchase_Landroid_app_Activity_F == IntPtr.Zero)
				id_inAppPurchase_Landroid_app_Activity_F = JNIEnv.GetStaticMethodID (class_ref, "inAppPurchase", "(Landroid/app/Activity;F)V");
			// The JValue list must match the order and types of the signature
			// (Landroid/app/Activity;F)V, because JNI does not check them. The object travels as
			// its JNI handle and the float as a JNI float.
			JNIEnv.CallStaticVoidMethod (class_ref, id_inAppPurchase_Landroid_app_Activity_F, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_missionComplete_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK']/method[@name='missionComplete' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("missionComplete", "(Landroid/app/Activity;)V", "")]
		public static void MissionComplete (global::Android.App.Activity p0)
		{
			if (id_missionComplete_Landroid_app_Activity_ == IntPtr.Zero)
				id_missionComplete_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "missionComplete", "(Landroid/app/Activity;)V");
			// This is a static call on the class itself, so no instance is needed. The argument's
			// handle is only read, so its ownership does not change.
			JNIEnv.CallStaticVoidMethod (class_ref, id_missionComplete_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_onPauseMainActivity_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK']/method[@name='onPauseMainActivity' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onPauseMainActivity", "(Landroid/app/Activity;)V", "")]
		public static void OnPauseMainActivity (global::Android.App.Activity p0)
		{
			if (id_onPauseMainActivity_Landroid_app_Activity_ == IntPtr.Zero)
				id_onPauseMainActivity_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onPauseMainActivity", "(Landroid/app/Activity;)V");
			// A Java exception thrown by the method surfaces in C# as a managed exception from
			// this call.
			JNIEnv.CallStaticVoidMethod (class_ref, id_onPauseMainActivity_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_onResumeMainActivity_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK']/method[@name='onResumeMainActivity' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onResumeMainActivity", "(Landroid/app/Activity;)V", "")]
		public static void OnResumeMainActivity (global::Android.App.Activity p0)
		{
			if (id_onResumeMainActivity_Landroid_app_Activity_ == IntPtr.Zero)
				id_onResumeMainActivity_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onResumeMainActivity", "(Landroid/app/Activity;)V");
			// Pause and resume each resolve and cache their own method ID, so calling one never
			// looks up the other.
			JNIEnv.CallStaticVoidMethod (class_ref, id_onResumeMainActivity_Landroid_app_Activity_, new JValue (p0));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Ad']"
		[global::Android.Runtime.Register ("com/evnera/giftiz/sdk/GiftizSDK$Ad", DoNotGenerateAcw=true)]
		public class Ad : global::Java.Lang.Object {
			/// <summary>
			/// This field hides the outer class's cache, so Ad resolves and keeps its own class
			/// handle. Sharing the outer field would make FindClass see a non-zero handle and
			/// return the outer class instead.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					// The $ is how JNI spells a nested Java class.
					return JNIEnv.FindClass ("com/evnera/giftiz/sdk/GiftizSDK$Ad", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GiftizSDK.Ad); }
			}

			/// <summary>
			/// Ad has no public constructor, so instances come only from the runtime wrapping
			/// existing Java objects.
			/// </summary>
			protected Ad (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_show_Landroid_app_Activity_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Ad']/method[@name='show' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
			[global::Android.Runtime.Register ("show", "(Landroid/app/Activity;)V", "")]
			public static void Show (global::Android.App.Activity p0)
			{
				if (id_show_Landroid_app_Activity_ == IntPtr.Zero)
					id_show_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "show", "(Landroid/app/Activity;)V");
				// The call is resolved against Ad's own class_ref, not the outer class's.
				JNIEnv.CallStaticVoidMethod (class_ref, id_show_Landroid_app_Activity_, new JValue (p0));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner']"
		[global::Android.Runtime.Register ("com/evnera/giftiz/sdk/GiftizSDK$Inner", DoNotGenerateAcw=true)]
		public class Inner : global::Java.Lang.Object {
			/// <summary>
			/// Inner keeps its own cached handle for its nested Java class, for the same reason as
			/// Ad.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/evnera/giftiz/sdk/GiftizSDK$Inner", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GiftizSDK.Inner); }
			}

			protected Inner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// This is separate from the outer class's id_ctor, because a constructor ID belongs to
			/// a single class.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner']/constructor[@name='GiftizSDK.Inner' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public Inner () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The construction path matches the outer constructor. The runtime may already
				// have set the handle, and a subclass is built through its own Java type.
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (Inner)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[]{}), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The handle is registered before the Java constructor runs, and the local
				// reference is handed over to it.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			static IntPtr id_buttonClicked_Landroid_app_Activity_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner']/method[@name='buttonClicked' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
			[global::Android.Runtime.Register ("buttonClicked", "(Landroid/app/Activity;)V", "")]
			public static void ButtonClicked (global::Android.App.Activity p0)
			{
				if (id_buttonClicked_Landroid_app_Activity_ == IntPtr.Zero)
					id_buttonClicked_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "buttonClicked", "(Landroid/app/Activity;)V");
				// The argument is passed as its JNI handle; the wrapper itself keeps no state
				// between clicks.
				JNIEnv.CallStaticVoidMethod (class_ref, id_buttonClicked_Landroid_app_Activity_, new JValue (p0));
			}

			static IntPtr id_getButtonStatus_Landroid_app_Activity_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner']/method[@name='getButtonStatus' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
			[global::Android.Runtime.Register ("getButtonStatus", "(Landroid/app/Activity;)Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;", "")]
			public static global::Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus GetButtonStatus (global::Android.App.Activity p0)
			{
				if (id_getButtonStatus_Landroid_app_Activity_ == IntPtr.Zero)
					id_getButtonStatus_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "getButtonStatus", "(Landroid/app/Activity;)Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;");
				// The Java method returns a local reference to an enum constant. GetObject with
				// TransferLocalRef wraps it as a GiftizButtonStatus and takes over that reference;
				// a null result yields null.
				return global::Java.Lang.Object.GetObject<Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getButtonStatus_Landroid_app_Activity_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_setButtonNeedsUpdateDelegate_Lcom_evnera_giftiz_sdk_GiftizSDK_Inner_ButtonNeedsUpdateDelegate_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner']/method[@name='setButtonNeedsUpdateDelegate' and count(parameter)=1 and parameter[1][@type='com.evnera.giftiz.sdk.GiftizSDK.Inner.ButtonNeedsUpdateDelegate']]"
			[global::Android.Runtime.Register ("setButtonNeedsUpdateDelegate", "(Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$ButtonNeedsUpdateDelegate;)V", "")]
			public static void SetButtonNeedsUpdateDelegate (global::Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.IButtonNeedsUpdateDelegate p0)
			{
				if (id_setButtonNeedsUpdateDelegate_Lcom_evnera_giftiz_sdk_GiftizSDK_Inner_ButtonNeedsUpdateDelegate_ == IntPtr.Zero)
					id_setButtonNeedsUpdateDelegate_Lcom_evnera_giftiz_sdk_GiftizSDK_Inner_ButtonNeedsUpdateDelegate_ = JNIEnv.GetStaticMethodID (class_ref, "setButtonNeedsUpdateDelegate", "(Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$ButtonNeedsUpdateDelegate;)V");
				// The delegate's JNI handle is passed on. For a managed class derived from
				// Java.Lang.Object, that is its Java peer, and Java calls to buttonNeedsUpdate on
				// it reach the managed method through GetButtonNeedsUpdateHandler.
				JNIEnv.CallStaticVoidMethod (class_ref, id_setButtonNeedsUpdateDelegate_Lcom_evnera_giftiz_sdk_GiftizSDK_Inner_ButtonNeedsUpdateDelegate_, new JValue (p0));
			}

			// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner']/interface[@name='GiftizSDK.Inner.ButtonNeedsUpdateDelegate']"
			[Register ("com/evnera/giftiz/sdk/GiftizSDK$Inner$ButtonNeedsUpdateDelegate", "", "Com.Evnera.Giftiz.Sdk.GiftizSDK/Inner/IButtonNeedsUpdateDelegateInvoker")]
			public interface IButtonNeedsUpdateDelegate : IJavaObject, IDisposable {

				// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner']/interface[@name='GiftizSDK.Inner.ButtonNeedsUpdateDelegate']/method[@name='buttonNeedsUpdate' and count(parameter)=0]"
				[Register ("buttonNeedsUpdate", "()V", "GetButtonNeedsUpdateHandler:Com.Evnera.Giftiz.Sdk.GiftizSDK/Inner/IButtonNeedsUpdateDelegateInvoker, GiftizLib")]
				void ButtonNeedsUpdate ();

			}

			/// <summary>
			/// Wraps a Java object that implements the interface but has no managed peer, so C# can
			/// call it. It also hosts the static native callback that Java calls reach when a
			/// managed class implements the interface.
			/// </summary>
			[global::Android.Runtime.Register ("com/evnera/giftiz/sdk/GiftizSDK$Inner$ButtonNeedsUpdateDelegate", DoNotGenerateAcw=true)]
			internal class IButtonNeedsUpdateDelegateInvoker : global::Java.Lang.Object, IButtonNeedsUpdateDelegate {
	
				/// <summary>
				/// Global reference to the interface type itself, loaded once when this type
				/// initialises. Validate checks incoming handles against it.
				/// </summary>
				static IntPtr java_class_ref = JNIEnv.FindClass ("com/evnera/giftiz/sdk/GiftizSDK$Inner$ButtonNeedsUpdateDelegate");

				/// <summary>
				/// Global reference to the wrapped object's own class. It is held per instance and
				/// released in Dispose.
				/// </summary>
				IntPtr class_ref;

				/// <summary>
				/// Returns the runtime's existing managed peer for the handle when there is one,
				/// and otherwise builds a wrapper. The transfer argument decides who releases the
				/// handle.
				/// </summary>
				public static Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.IButtonNeedsUpdateDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.IButtonNeedsUpdateDelegate> (handle, transfer);
				}

				/// <summary>
				/// This runs before the base constructor, so a handle of the wrong Java type is
				/// rejected with InvalidCastException, naming its real class, before any wrapper is
				/// set up.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.evnera.giftiz.sdk.GiftizSDK.Inner.ButtonNeedsUpdateDelegate"));
					return handle;
				}

				/// <summary>
				/// Releases the class reference and zeroes it so that a second Dispose does not
				/// delete it twice. The base then releases the object handle itself.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				public IButtonNeedsUpdateDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					// GetObjectClass returns a local reference, which is valid only until the
					// current native frame returns. Promoting it to a global reference keeps it
					// for the wrapper's lifetime, and deleting the local one stops the local
					// reference table from filling up.
					IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
					this.class_ref = JNIEnv.NewGlobalRef (local_ref);
					JNIEnv.DeleteLocalRef (local_ref);
				}

				/// <summary>
				/// Unlike the bound classes, this threshold is the wrapped object's own class, read
				/// per instance.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return this.class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (IButtonNeedsUpdateDelegateInvoker); }
				}

				/// <summary>
				/// The callback delegate handed to JNI must stay reachable for as long as Java may
				/// call it, so it lives in a static field and is built only once.
				/// </summary>
				static Delegate cb_buttonNeedsUpdate;
				static Delegate GetButtonNeedsUpdateHandler ()
				{
					if (cb_buttonNeedsUpdate == null)
						cb_buttonNeedsUpdate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ButtonNeedsUpdate);
					return cb_buttonNeedsUpdate;
				}

				/// <summary>
				/// Entry point for Java calls to buttonNeedsUpdate on a managed implementation. It
				/// finds the managed peer for native__this and forwards the call. DoNotTransfer
				/// leaves the reference with the JNI caller, which owns it.
				/// </summary>
				static void n_ButtonNeedsUpdate (IntPtr jnienv, IntPtr native__this)
				{
					Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.IButtonNeedsUpdateDelegate __this = global::Java.Lang.Object.GetObject<Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.IButtonNeedsUpdateDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.ButtonNeedsUpdate ();
				}

				/// <summary>
				/// This method ID is cached per instance because it is resolved against this
				/// instance's class_ref, and different wrapped objects can have different classes.
				/// </summary>
				IntPtr id_buttonNeedsUpdate;
				public void ButtonNeedsUpdate ()
				{
					if (id_buttonNeedsUpdate == IntPtr.Zero)
						id_buttonNeedsUpdate = JNIEnv.GetMethodID (class_ref, "buttonNeedsUpdate", "()V");
					// This is a virtual call on the wrapped Java object, so the Java
					// implementation's override runs.
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_buttonNeedsUpdate);
				}
	
			}

			// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner']/interface[@name='GiftizSDK.Inner.ShouldDisplayGiftizBannerDelegate']"
			[Register ("com/evnera/giftiz/sdk/GiftizSDK$Inner$ShouldDisplayGiftizBannerDelegate", "", "Com.Evnera.Giftiz.Sdk.GiftizSDK/Inner/IShouldDisplayGiftizBannerDelegateInvoker")]
			public interface IShouldDisplayGiftizBannerDelegate : IJavaObject, IDisposable {

				// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner']/interface[@name='GiftizSDK.Inner.ShouldDisplayGiftizBannerDelegate']/method[@name='shouldDisplayGiftizBanner' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("shouldDisplayGiftizBanner", "(Ljava/lang/String;)V", "GetShouldDisplayGiftizBanner_Ljava_lang_String_Handler:Com.Evnera.Giftiz.Sdk.GiftizSDK/Inner/IShouldDisplayGiftizBannerDelegateInvoker, GiftizLib")]
				void ShouldDisplayGiftizBanner (string p0);

			}

			/// <summary>
			/// Same structure as IButtonNeedsUpdateDelegateInvoker, except that one string argument
			/// is converted in each direction.
			/// </summary>
			[global::Android.Runtime.Register ("com/evnera/giftiz/sdk/GiftizSDK$Inner$ShouldDisplayGiftizBannerDelegate", DoNotGenerateAcw=true)]
			internal class IShouldDisplayGiftizBannerDelegateInvoker : global::Java.Lang.Object, IShouldDisplayGiftizBannerDelegate {
	
				/// <summary>
				/// The interface class is loaded once per process and used only by Validate.
				/// </summary>
				static IntPtr java_class_ref = JNIEnv.FindClass ("com/evnera/giftiz/sdk/GiftizSDK$Inner$ShouldDisplayGiftizBannerDelegate");

				IntPtr class_ref;

				public static Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.IShouldDisplayGiftizBannerDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.IShouldDisplayGiftizBannerDelegate> (handle, transfer);
				}

				static IntPtr Validate (IntPtr handle)
				{
					// A handle whose Java object does not implement the interface fails here,
					// before the base constructor takes ownership of it.
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.evnera.giftiz.sdk.GiftizSDK.Inner.ShouldDisplayGiftizBannerDelegate"));
					return handle;
				}

				protected override void Dispose (bool disposing)
				{
					// The reference is zeroed after deletion, so repeated Dispose calls release it
					// only once.
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				public IShouldDisplayGiftizBannerDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					// The class comes from the object's own runtime type, so later method lookups
					// find that implementation's method.
					IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
					this.class_ref = JNIEnv.NewGlobalRef (local_ref);
					JNIEnv.DeleteLocalRef (local_ref);
				}

				protected override IntPtr ThresholdClass {
					get { return this.class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (IShouldDisplayGiftizBannerDelegateInvoker); }
				}

				static Delegate cb_shouldDisplayGiftizBanner_Ljava_lang_String_;
				static Delegate GetShouldDisplayGiftizBanner_Ljava_lang_String_Handler ()
				{
					// Built once and kept static so the delegate registered with JNI is never
					// collected while Java can still call it.
					if (cb_shouldDisplayGiftizBanner_Ljava_lang_String_ == null)
						cb_shouldDisplayGiftizBanner_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShouldDisplayGiftizBanner_Ljava_lang_String_);
					return cb_shouldDisplayGiftizBanner_Ljava_lang_String_;
				}

				/// <summary>
				/// Java calls arrive here with the string as a JNI reference owned by the caller.
				/// GetString copies it into a managed string without releasing that reference.
				/// </summary>
				static void n_ShouldDisplayGiftizBanner_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.IShouldDisplayGiftizBannerDelegate __this = global::Java.Lang.Object.GetObject<Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.IShouldDisplayGiftizBannerDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
					__this.ShouldDisplayGiftizBanner (p0);
				}

				IntPtr id_shouldDisplayGiftizBanner_Ljava_lang_String_;
				public void ShouldDisplayGiftizBanner (string p0)
				{
					if (id_shouldDisplayGiftizBanner_Ljava_lang_String_ == IntPtr.Zero)
						id_shouldDisplayGiftizBanner_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "shouldDisplayGiftizBanner", "(Ljava/lang/String;)V");
					// NewString makes a local Java string that only this call needs. Deleting it
					// afterwards keeps repeated calls from piling up local references.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_shouldDisplayGiftizBanner_Ljava_lang_String_, new JValue (native_p0));
					JNIEnv.DeleteLocalRef (native_p0);
				}
	
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner$GiftizButtonStatus']"
			[global::Android.Runtime.Register ("com/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus", DoNotGenerateAcw=true)]
			public sealed class GiftizButtonStatus : global::Java.Lang.Enum {

				/// <summary>
				/// Cached handle for this enum's own Java class, kept apart from every other class
				/// handle in the file.
				/// </summary>
				internal new static IntPtr java_class_handle;
				internal new static IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("com/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (GiftizSDK.Inner.GiftizButtonStatus); }
				}

				/// <summary>
				/// The constructor is internal, so code outside this library gets states only from
				/// the Java side, never by creating new ones.
				/// </summary>
				internal GiftizButtonStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				static IntPtr id_valueOf_Ljava_lang_String_;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner$GiftizButtonStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;", "")]
				public static global::Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus ValueOf (string p0)
				{
					if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
						id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;");
					// The name must match a Java constant name exactly. Java's valueOf throws
					// IllegalArgumentException for an unknown name, and that surfaces here as a
					// managed exception. The temporary string is deleted once the call returns.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					global::Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus __ret = global::Java.Lang.Object.GetObject<Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.DeleteLocalRef (native_p0);
					return __ret;
				}

				static IntPtr id_values;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner$GiftizButtonStatus']/method[@name='values' and count(parameter)=0]"
				[global::Android.Runtime.Register ("values", "()[Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;", "")]
				public static global::Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus[] Values ()
				{
					if (id_values == IntPtr.Zero)
						id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;");
					// values() returns a new Java array in declaration order. GetArray copies it
					// into a managed array of wrappers, and TransferLocalRef releases the Java
					// array reference.
					return (Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus));
				}

				/// <summary>
				/// Field ID for the ButtonBadge constant, looked up by whichever accessor runs
				/// first and shared by both.
				/// </summary>
				static IntPtr ButtonBadge_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner$GiftizButtonStatus']/field[@name='ButtonBadge']"
				[Register ("ButtonBadge")]
				public static global::Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus ButtonBadge {
					get {
						if (ButtonBadge_jfieldId == IntPtr.Zero)
							ButtonBadge_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ButtonBadge", "Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;");
						// Each read fetches the static field afresh and wraps the returned local
						// reference, handing ownership to GetObject.
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ButtonBadge_jfieldId);
						return GetObject<Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus> (__ret, JniHandleOwnership.TransferLocalRef);
					}
					set {
						if (ButtonBadge_jfieldId == IntPtr.Zero)
							ButtonBadge_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ButtonBadge", "Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;");
						// The setter creates a local reference to the value only for the duration
						// of SetStaticField and deletes it straight afterwards.
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, ButtonBadge_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				/// <summary>
				/// Field ID for ButtonInvisible, following the same lazy lookup as ButtonBadge.
				/// </summary>
				static IntPtr ButtonInvisible_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner$GiftizButtonStatus']/field[@name='ButtonInvisible']"
				[Register ("ButtonInvisible")]
				public static global::Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus ButtonInvisible {
					get {
						if (ButtonInvisible_jfieldId == IntPtr.Zero)
							ButtonInvisible_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ButtonInvisible", "Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;");
						// The field's JNI type is the enum itself, so the signature string must
						// name the nested enum class exactly, or GetStaticFieldID fails.
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ButtonInvisible_jfieldId);
						return GetObject<Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus> (__ret, JniHandleOwnership.TransferLocalRef);
					}
					set {
						if (ButtonInvisible_jfieldId == IntPtr.Zero)
							ButtonInvisible_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ButtonInvisible", "Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;");
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, ButtonInvisible_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				/// <summary>
				/// Field ID for ButtonNaked, resolved on first access through either accessor.
				/// </summary>
				static IntPtr ButtonNaked_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner$GiftizButtonStatus']/field[@name='ButtonNaked']"
				[Register ("ButtonNaked")]
				public static global::Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus ButtonNaked {
					get {
						if (ButtonNaked_jfieldId == IntPtr.Zero)
							ButtonNaked_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ButtonNaked", "Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ButtonNaked_jfieldId);
						return GetObject<Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus> (__ret, JniHandleOwnership.TransferLocalRef);
					}
					set {
						if (ButtonNaked_jfieldId == IntPtr.Zero)
							ButtonNaked_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ButtonNaked", "Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;");
						// A null value gives a zero handle, which stores a Java null in the field.
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, ButtonNaked_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				/// <summary>
				/// Field ID for ButtonWarning, the last of the four states this enum exposes.
				/// </summary>
				static IntPtr ButtonWarning_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.evnera.giftiz.sdk']/class[@name='GiftizSDK.Inner$GiftizButtonStatus']/field[@name='ButtonWarning']"
				[Register ("ButtonWarning")]
				public static global::Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus ButtonWarning {
					get {
						if (ButtonWarning_jfieldId == IntPtr.Zero)
							ButtonWarning_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ButtonWarning", "Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;");
						// As with the other states, the Java constant is the same object on every
						// read; only the managed wrapper comes from GetObject.
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ButtonWarning_jfieldId);
						return GetObject<Com.Evnera.Giftiz.Sdk.GiftizSDK.Inner.GiftizButtonStatus> (__ret, JniHandleOwnership.TransferLocalRef);
					}
					set {
						if (ButtonWarning_jfieldId == IntPtr.Zero)
							ButtonWarning_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ButtonWarning", "Lcom/evnera/giftiz/sdk/GiftizSDK$Inner$GiftizButtonStatus;");
						// The same local-reference handling as the other setters applies, so no
						// reference outlives the call.
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, ButtonWarning_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

		}
	}
}
