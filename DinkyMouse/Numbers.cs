/*
 * Parsing helpers where a failed parse gives 0 or false instead of an exception. GetDouble and
 * IsDouble turn ',' into '.' and parse with the invariant culture. GetInt, GetFloat and IsNumber
 * use the current culture.
 */
using System;
using System.Globalization;

namespace DinkyMouse
{
	public class Numbers
	{
		public static int GetInt(string value)
		{
			int result = 0;
			int.TryParse(value, out result);
			return result;
		}
		
		public static double GetDouble(string value)
		{
			double result = 0;
			// "3,5" becomes 3.5, but "1,000.5" turns into "1.000.5", fails, and gives 0.
			double.TryParse(value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out result);
			return result;
		}
		
		public static double GetDouble(string value, int precision)
		{
			double result = GetDouble(value);
			result = Math.Round(result, precision);
			return result;
		}
		
		public static float GetFloat(string value)
		{
			float result = 0;
			float.TryParse(value, out result);
			return result;
		}
        
		public static bool IsInt(string value)
		{
			int number = 0;
			return int.TryParse(value, out number);
		}
		
		public static bool IsDouble(string value)
		{
			double number = 0;
			return double.TryParse(value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		}
        
		public static bool IsNumber(string value)
		{
			int valueAsInt32 = 0;
			double valueAsDouble = 0;
			float valueAsFloat = 0;
			
			if (int.TryParse(value, out valueAsInt32))
			{
				return true;
			}
			if (double.TryParse(value, out valueAsDouble))
			{
				return true;
			}
			if (float.TryParse(value, out valueAsFloat))
			{
				return true;
			}
			return false;
		}
		
		public static bool IsOdd(int value)
		{
			// Tests != 0 rather than == 1, so negative odd values such as -3 (remainder -1) count
			// as odd.
			return value % 2 != 0;
		}
	}
}
