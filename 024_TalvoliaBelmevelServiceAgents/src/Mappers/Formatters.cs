using System;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Summary description for Formatters.
	/// </summary>
	internal class Formatters
	{
		/// <summary>
		/// Service money values are fixed-point with four implied decimals, for example 12345 gives
		/// 1.2345 and 7 gives .0007.
		/// </summary>
		internal static double ConvertEASMoneyToDouble(long longVal)
		{
			double doubleVal = 0;
			string valueToConvert;

			// The digits are placed without the sign, which is applied to the result, so -5 gives
			// -.0005.
			valueToConvert = Math.Abs(longVal).ToString();

			if(valueToConvert.Length >= 4)
			{
				// insert decimal point
				valueToConvert = valueToConvert.Insert(valueToConvert.Length - 4, ".");
			}
			else
			{
				// pad left with zero
				int paddingNeeded = 4 - valueToConvert.Length;
				for (int i = 0; i < paddingNeeded; i++)
				{
					valueToConvert = "0" + valueToConvert;
				}

				valueToConvert = "." + valueToConvert;
			}

			doubleVal = Math.Sign(longVal) * Convert.ToDouble(valueToConvert);

			return doubleVal;
		}

		/// <summary>
		/// Negative amounts are clamped to zero before conversion.
		/// </summary>
		internal static decimal ConvertEASMoneyToDecimal(long longVal)
		{
			decimal returnDecimalVal = new Decimal(0);
			if(longVal < 0)
				longVal = 0;
			
			string valueToConvert;

			valueToConvert = longVal.ToString();

			if(valueToConvert.Length >= 4)
			{
				// insert decimal point
				valueToConvert = valueToConvert.Insert(valueToConvert.Length - 4, ".");
			}
			else
			{
				// pad left with zero
				int paddingNeeded = 4 - valueToConvert.Length;
				for (int i = 0; i < paddingNeeded; i++)
				{
					valueToConvert = "0" + valueToConvert;
				}

				valueToConvert = "." + valueToConvert;
			}
			
			returnDecimalVal = Convert.ToDecimal(valueToConvert);

			return returnDecimalVal;
		}

		/// <summary>
		/// Unlike ConvertEASMoneyToDecimal, negatives are kept, so -12345 gives -1.2345.
		/// </summary>
		internal static decimal ConvertEASDiscountMoneyToDecimal(long longVal)
		{
			decimal returnDecimalVal = new Decimal(0);
			
			string valueToConvert;

			valueToConvert = Math.Abs(longVal).ToString();

			if(valueToConvert.Length >= 4)
			{
				// insert decimal point
				valueToConvert = valueToConvert.Insert(valueToConvert.Length - 4, ".");
			}
			else
			{
				// pad left with zero
				int paddingNeeded = 4 - valueToConvert.Length;
				for (int i = 0; i < paddingNeeded; i++)
				{
					valueToConvert = "0" + valueToConvert;
				}

				valueToConvert = "." + valueToConvert;
			}
			
			returnDecimalVal = Math.Sign(longVal) * Convert.ToDecimal(valueToConvert);

			return returnDecimalVal;
		}

		/// <summary>
		/// Only removes the decimal point, so the scale follows the value's own digits: 1.2345m
		/// gives 12345, but 1.5m gives 15, not 15000.
		/// </summary>
		internal static long ConvertDecimalToEasMoney(decimal decimalVal)
		{	
			return (long)Math.Round(decimalVal * 10000);
		}

		internal static long ConvertDoubleToEasMoney(double doubleVal)
		{	
			return (long)Math.Round(doubleVal * 10000);
		}

		/// <summary>
		///	Converts belmevels DateTime to an EAS specific datetime
		/// </summary>
		/// <param name="dateToConvert">DateTime to convert</param>
		/// <param name="removeTimeZone">Remove the Time Zone (most usages we will want to do this)</param>
		/// <returns></returns>
		internal static string ConvertDateTimeToEasDateTime(DateTime dateToConvert, bool removeTimeZone)
		{
			// The "s" format gives a sortable date such as 2000-01-02T03:04:05, and "zzz" appends
			// an offset such as -05:00.
			string easDateTime = dateToConvert.ToString("s") + dateToConvert.ToString("zzz");

			if(removeTimeZone)
			{
				// Cuts at the last '-' or '+', which with an offset present is the start of the
				// offset.
				easDateTime = easDateTime.Substring(0, Math.Max(easDateTime.LastIndexOf("-"), easDateTime.LastIndexOf("+")));
			}

			return easDateTime;
		}

		/// <summary>
		/// Null or empty input returns DateTime.MinValue instead of throwing.
		/// </summary>
		public static DateTime ToDateTime(string datetime)
		{
			if ( datetime != null  &&  datetime != string.Empty )
				return Convert.ToDateTime(datetime.Trim());
			else
				return System.DateTime.MinValue;
		}
	}
}
