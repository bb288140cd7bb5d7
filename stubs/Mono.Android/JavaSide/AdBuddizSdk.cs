// Stand-in for the Java side of the AdBuddiz ad SDK (com.evnera.adbuddiz.sdk): it caches nothing and has no ads, so showAd reports NO_MORE_AVAILABLE_ADS to the delegate.
using System;
using Android.Runtime;

namespace JavaSide
{
	internal static class AdBuddizSdk
	{
		const string Package = "com/evnera/adbuddiz/sdk/";
		const string Delegate = Package + "AdBuddizDelegate";
		const string Cause = Delegate + "$AdBuddizFailToDisplayCause";
		const string FailToLoadAd = "(Ljava/lang/String;L" + Cause + ";)V";

		static IntPtr instance;
		static IntPtr activity;
		static IntPtr adDelegate;

		internal static void Define ()
		{
			JavaClass cause = JavaVM.DefineClass (Cause, "java/lang/Enum");
			foreach (string name in new[] {
				"CONFIG_NOT_READY", "EXCEPTION_RAISED", "MISSING_ADBUDDIZ_ACTIVITY_IN_MANIFEST", "MISSING_INTERNET_PERMISSION_IN_MANIFEST",
				"MISSING_PUBLISHER_KEY_IN_MANIFEST", "NO_MORE_AVAILABLE_ADS", "NO_MORE_AVAILABLE_CACHED_ADS", "NO_NETWORK_AVAILABLE",
				"NO_TRACKING_AVAILABLE_FOR_THIS_USER", "PLACEMENT_BLOCKED", "SDK_INCORRECTLY_INSTALLED", "UNKNOWN_PUBLISHER_KEY", "UNSUPPORTED_ANDROID_SDK" })
				cause.StaticFields [name] = JavaVM.NewObject (cause, name);

			JavaVM.DefineClass (Delegate, null).Method ("failToLoadAd", FailToLoadAd, null);

			JavaClass adBuddiz = JavaVM.DefineClass (Package + "AdBuddiz", "java/lang/Object");
			adBuddiz.Method ("getInstance", "()L" + Package + "AdBuddiz;", (self, args) => {
				if (instance == IntPtr.Zero)
					instance = JavaVM.NewObject (adBuddiz, null);
				return new JValue (instance);
			});
			// The real SDK's cacheAds starts fetching ads for the activity; here it only records
			// the activity, and showAd uses that record to report CONFIG_NOT_READY when neither
			// cacheAds nor onStart has run.
			adBuddiz.Method ("cacheAds", "(Landroid/app/Activity;)V", (self, args) => {
				activity = args [0].l;
				return default (JValue);
			});
			adBuddiz.Method ("onStart", "(Landroid/app/Activity;)V", (self, args) => {
				activity = args [0].l;
				return default (JValue);
			});
			adBuddiz.Method ("setDelegate", "(L" + Delegate + ";)V", (self, args) => {
				adDelegate = args [0].l;
				return default (JValue);
			});
			adBuddiz.Method ("showAd", "()V", (self, args) => {
				if (adDelegate != IntPtr.Zero) {
					IntPtr reason = cause.StaticFields [activity == IntPtr.Zero ? "CONFIG_NOT_READY" : "NO_MORE_AVAILABLE_ADS"];
					IntPtr method = JNIEnv.GetMethodID (JNIEnv.FindClass (Delegate), "failToLoadAd", FailToLoadAd);
					JNIEnv.CallVoidMethod (adDelegate, method, new JValue (IntPtr.Zero), new JValue (reason));
				}
				return default (JValue);
			});
		}
	}
}
