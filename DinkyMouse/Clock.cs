/*
 * Static time helpers: milliseconds since the Unix epoch in UTC, and conversion of a count of
 * seconds into whole minutes, whole hours or clock-style strings. Every conversion truncates
 * toward zero, and the private constructor keeps the class from being instantiated.
 */
using System;

namespace DinkyMouse
{
	public class Clock
	{
		private Clock(){}
		
		/// <summary>
		/// Epoch reference for both millisecond methods; DateTimeMillis subtracts it from dt as
		/// given, so a local-time dt is not converted to UTC first.
		/// </summary>
		private static readonly DateTime Jan1st1970 = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		
		public static long CurrentTimeMillis ()
		{
			return (long)(DateTime.UtcNow - Jan1st1970).TotalMilliseconds;
		}

		public static long DateTimeMillis (DateTime dt)
		{
			return (long)(dt - Jan1st1970).TotalMilliseconds;
		}

		/// <summary>
		/// Formats as mm:ss with minutes not capped at 60: 125 gives 2 minutes and 5 seconds,
		/// "02:05", and 3725 gives "62:05".
		/// </summary>
		public static string GetTime (int seconds)
		{
			int minutes = ConvertSecondsToMinutes (seconds);
			int sec = seconds - minutes * 60;

			return minutes.ToString().PadLeft(2,'0') + ":" + sec.ToString().PadLeft(2,'0');
		}

		/// <summary>
		/// Splits off whole hours, then minutes and seconds of the remainder, with hours unpadded:
		/// 3725 gives 1 hour and 125 left, then 2 minutes and 5 seconds, "1:02:05".
		/// </summary>
		public static string GetTotalTime(int seconds)
		{
			int hours = ConvertSecondsToHours(seconds);
			int seconds_left = seconds - hours * 60 * 60;
			int minutes = ConvertSecondsToMinutes(seconds_left);
			seconds_left -= minutes * 60;

			return hours.ToString() + ":" + minutes.ToString().PadLeft(2,'0') + ":" + seconds_left.ToString().PadLeft(2,'0');
		}
		
		public static int ConvertMillisecondsToSeconds(long milliseconds)
		{
			return (int)Math.Truncate(TimeSpan.FromMilliseconds(milliseconds).TotalSeconds);
		}

		public static int ConvertSecondsToMinutes (double seconds)
		{
			return (int)Math.Truncate(TimeSpan.FromSeconds (seconds).TotalMinutes); 
		}

		public static int ConvertSecondsToHours (double seconds)
		{
			return (int)Math.Truncate(TimeSpan.FromSeconds (seconds).TotalHours);
		}
	}
}
