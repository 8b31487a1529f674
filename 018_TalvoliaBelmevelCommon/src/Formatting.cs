using System;
using System.Text;

namespace Talvolia.Belmevel.Common
{
    public abstract class Formatting
    {
        /// <summary>
        /// Formats a credit card number appropriately for storage.
        /// </summary>
        /// <param name="creditCardNum">The credit card number to format.</param>
        /// <returns>The formatted credit card number.</returns>
        public static string FormatCreditCardNum(string creditCardNum)
        {
            try
            {
                // Extract any numeric characters from the number.
                string strIt = ExtractNumChars(creditCardNum);

                // We know what the maximum possible displayed length should be.
                int iEnd = Math.Min(creditCardNum.Length, 4);

                // Encode all but the last 4 characters.
                string strDisplay;
                if (iEnd > 0)
                {
                    strDisplay = strIt.Substring(strIt.Length - iEnd, iEnd);
                }
                else
                {
                    strDisplay = String.Empty;
                }

                // Determing how many * characters to encode in front of the credit card.
                int iLeadingLen = strIt.Length - iEnd;

                // Encode the leading ***
                string strLeading = RepeatString(String.Empty + '*', iLeadingLen);

                // ***1234 Prepend the leading string.
                strDisplay = strLeading + strDisplay;

                // Return the string.
                return strDisplay;
            }
            catch
            {
                // Return the original string since we couldn't format it.
                return creditCardNum;
            }
        }

        /// <summary>
        /// Extracts all of the numeric characters from the source string.
        /// </summary>
        /// <param name="sourceString">Source characters to extract the
        /// numeric characters from.</param>
        /// <returns>The digit-only characters from the source.</returns>
        public static string ExtractNumChars(string sourceString)
        {
            // Nothing to do.
            string strReturn = String.Empty;
            if (sourceString != null && sourceString != String.Empty)
            {
                char chIt;
                foreach (char cIt in sourceString)
                {
                    chIt = cIt;
                    // Char.IsNumber accepts any Unicode numeric character, not only 0-9.
                    if (Char.IsNumber(chIt))
                    {
                        strReturn += chIt;
                    }
                }
            }

            // Return the string.
            return strReturn;
        }

        /// <summary>
        /// Repeats the source string repeatCount times, returning the resulting string.
        /// </summary>
        public static string RepeatString(string sourceString, int repeatCount)
        {
            // Nothing to do.
            if (sourceString == null || sourceString == String.Empty || repeatCount < 1)
            {
                // A count below 1 returns the source itself, not an empty string:
                // RepeatString("*", 0) gives "*". FormatCreditCardNum therefore turns exactly four
                // digits "1234" into "*1234".
                return sourceString;
            }

            // Build a string builder of the repeated string.
            StringBuilder sbResult = new StringBuilder(sourceString.Length * repeatCount);

            // Repeat the source string repeatCount times.
            for (int i = 0; i < repeatCount; i++)
            {
                sbResult.Append(sourceString);
            }

            // Return the builder as a string.
            return sbResult.ToString();
        }
    }
}
