// Stand-in for the AuditApp library's helpers: opens the app's page in the app store.
using Android.App;
using Android.Content;

namespace AuditApp.Android
{
	public static class AndroidAuditUtils
	{
		public static void OpenAppStore (Activity activity)
		{
			Intent intent = new Intent (Intent.ActionView, global::Android.Net.Uri.Parse ("market://details?id=" + activity.PackageName));
			try {
				activity.StartActivity (intent);
			} catch (ActivityNotFoundException) {
				AndroidPlaystoreAudit.Instance.RaiseAppStoreNotFound ();
			}
		}
	}
}
