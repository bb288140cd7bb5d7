// Stand-in for Android.OS: Bundle, Build, and AsyncTask / CountDownTimer running on their own threads and posting back to the UI thread.
using System;
using System.Threading;
using Android.App;

namespace Android.OS
{
	public partial class Bundle : Java.Lang.Object
	{
	}

	public static partial class Build
	{
		public static string Model {
			// Fixed in this stub; Android reports the device's model name.
			get { return "console device"; }
		}
	}

	public abstract partial class AsyncTask : Java.Lang.Object
	{
		protected abstract Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms);

		protected virtual void OnPostExecute (Java.Lang.Object result)
		{
		}

		public AsyncTask Execute (params Java.Lang.Object[] @params)
		{
			Host host = Host.Current;
			host.BackgroundStarted ();
			// Unlike Android, a second Execute starts another run instead of throwing
			// IllegalStateException. An exception from DoInBackground is printed here rather than
			// crashing the app.
			new Thread (() => {
				try {
					Java.Lang.Object result = DoInBackground (@params);
					host.Post (() => OnPostExecute (result));
				} catch (Exception e) {
					host.Print (Host.Describe (e));
				} finally {
					host.BackgroundEnded ();
				}
			}) { IsBackground = true }.Start ();
			return this;
		}
	}

	public abstract partial class CountDownTimer : Java.Lang.Object
	{
		readonly long millisInFuture;
		readonly long countDownInterval;
		int run;

		public CountDownTimer (long millisInFuture, long countDownInterval)
		{
			this.millisInFuture = millisInFuture;
			this.countDownInterval = countDownInterval;
		}

		public abstract void OnTick (long millisUntilFinished);

		public abstract void OnFinish ();

		// Ticks every interval while at least one interval is left, then finishes; each call is posted to the UI thread.
		public CountDownTimer Start ()
		{
			Host host = Host.Current;
			int current = Interlocked.Increment (ref run);
			DateTime end = DateTime.UtcNow.AddMilliseconds (millisInFuture);
			new Thread (() => {
				while (current == run) {
					long left = (long)(end - DateTime.UtcNow).TotalMilliseconds;
					if (left <= 0) {
						host.Post (() => {
							if (current == run)
								OnFinish ();
						});
						return;
					}
					if (left >= countDownInterval) {
						host.Post (() => {
							if (current == run)
								OnTick (left);
						});
					}
					Thread.Sleep ((int)Math.Min (countDownInterval, left));
				}
			}) { IsBackground = true }.Start ();
			return this;
		}

		public void Cancel ()
		{
			Interlocked.Increment (ref run);
		}
	}
}
