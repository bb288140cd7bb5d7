// Stand-in for Android.App.ActivityManager: the running task is always the app's own (as on API 21 and later).
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
	public partial class ActivityManager : Java.Lang.Object
	{
		public IList<RunningTaskInfo> GetRunningTasks (int maxNum)
		{
			List<RunningTaskInfo> tasks = new List<RunningTaskInfo> ();
			Host host = Host.Current;
			if (host.Top != null && maxNum > 0)
				tasks.Add (new RunningTaskInfo (new ComponentName (host.PackageName, host.Top.GetType ().FullName)));
			return tasks;
		}

		public partial class RunningTaskInfo : Java.Lang.Object
		{
			internal RunningTaskInfo (ComponentName topActivity)
			{
				TopActivity = topActivity;
			}

			public ComponentName TopActivity { get; private set; }
		}
	}
}
