/*
 * String helpers: IsEmpty is true for null or whitespace-only text, and TrimOrEmpty never returns
 * null.
 */
using System;

namespace DinkyMouse
{
	public class Strings
	{
		public static bool IsEmpty (string value)
		{
			return value == null || value.Trim () == "";
		}

		public static string TrimOrEmpty (string value)
		{
			return value == null ? "" : value.Trim ();
		}
	}
}
