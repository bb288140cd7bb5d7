/*
 * Runs a countdown that measures elapsed play time rather than remaining time. Each tick sets
 * totalTime to the time elapsed and shows startTime plus totalTime, capped at maxTime, on the UI
 * thread. Finishing sets the full duration and timeOver. Cancel freezes totalTime from wall-clock
 * time, and every callback after it is ignored.
 */
using System;
using Android.OS;
using Android.Widget;

namespace DinkyMouse
{
	public class GameTimer : CountDownTimer
	{
		public bool timeOver;
		public long totalTime;

		private GameActivity activity;
		private TextView clock;
		private long maxTime;
		private long startTime;
		private long millisInFuture;
		private long startedAt;
		private bool canceled;

		public GameTimer (GameActivity activity, TextView clock, long maxTime, long startTime, long millisInFuture, long countDownInterval)
			: base (millisInFuture, countDownInterval)
		{
			this.activity = activity;
			this.clock = clock;
			this.maxTime = maxTime;
			this.startTime = startTime;
			this.millisInFuture = millisInFuture;
			timeOver = false;
			totalTime = 0;
			canceled = false;
			startedAt = Clock.CurrentTimeMillis ();
		}

		public override void OnTick (long millisUntilFinished)
		{
			if (canceled)
				return;

			// For example, with millisInFuture 60000 and millisUntilFinished 45000, totalTime
			// becomes 15000.
			totalTime = millisInFuture - millisUntilFinished;
			ShowTime ();
		}

		public override void OnFinish ()
		{
			if (canceled)
				return;

			totalTime = millisInFuture;
			timeOver = true;
			ShowTime ();
		}

		// keeps the time elapsed until the first cancel; later cancels leave totalTime alone
		public new void Cancel ()
		{
			if (!canceled)
			{
				canceled = true;
				// Measured from construction rather than from when the timer started, and capped
				// at millisInFuture.
				totalTime = Math.Min (Clock.CurrentTimeMillis () - startedAt, millisInFuture);
			}
			base.Cancel ();
		}

		private void ShowTime ()
		{
			// For example, startTime 50000 plus totalTime 20000 with maxTime 60000 shows 60000.
			long time = Math.Min (startTime + totalTime, maxTime);
			activity.RunOnUiThread (() => {
				if (clock != null)
				{
					clock.SetText (Clock.GetTime (Clock.ConvertMillisecondsToSeconds (time)), TextView.BufferType.Normal);
				}
			});
		}
	}
}
