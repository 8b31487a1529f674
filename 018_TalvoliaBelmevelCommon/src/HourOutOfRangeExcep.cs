using System;

namespace Talvolia.Belmevel.Common
{
    /// <summary>
    /// Occurs when a store hour's value is not between 0:00 and 23:59 (24-hour mode).
    /// </summary>
    /// <remarks>
    /// 
    /// This exception is thrown when attempting to set the HourOfDay to an invalid value.
    /// 
    /// </remarks>
    public class HourOutOfRangeExcep : System.ArgumentOutOfRangeException
    {
        public HourOutOfRangeExcep() : base()
        {
        }

        public HourOutOfRangeExcep(string argumentName) : 
            base(argumentName, HourOutOfRangeExcep.GetMessage())
        {
        }

        /// <summary>
        /// Always the fixed text. The parameter name that ArgumentOutOfRangeException would
        /// normally append to its message is not shown.
        /// </summary>
        public override string Message
        {
            get
            {
                return HourOutOfRangeExcep.GetMessage();
            }
        }

        private static string GetMessage()
        {
            return "An integer hour value must be between 0 and 23.";
        }
    }
}
