/*
 * Static Android helpers that check for an active network connection, optionally warning the user
 * with a toast, and read the app's display label and version name from the package manager.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Preferences;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Text;
using Java.Util;
using OpenTK.Platform.Android;

namespace Game
{
    public class AppHelper
    {
        /// <summary>
        /// The private constructor blocks instances, so the members are called only through the
        /// class.
        /// </summary>
        private AppHelper() { }

        public static bool IsNetworkConnection(Context context, bool showNoConnectionInfo = true)
        {
            ConnectivityManager connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            NetworkInfo network = connectivityManager.ActiveNetworkInfo;

            // ActiveNetworkInfo is null when no network is active, so the null test must come
            // before reading IsConnected.
            if ((network != null) && network.IsConnected)
            {
                return true;
            }
            else
            {
                // By default a failed check also shows a long toast; callers pass false to stay
                // silent.
                if (showNoConnectionInfo)
                {
                    Toast.MakeText(context, "No internet connection. Please check network connection and try again.", ToastLength.Long).Show();
                }

                return false;
            }
        }

        public static string GetApplicationName(Context context)
        {
            return context.ApplicationInfo.LoadLabel(context.PackageManager).ToString();
        }

        public static string GetApplicationVersion(Context context)
        {
            // Flags of 0 request only the basic package data, which includes VersionName.
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
        }
    }
}
