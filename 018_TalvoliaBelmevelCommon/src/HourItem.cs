/*
 * Holds one hour of the day, from 0 to 23, or an empty marker of -1 made by CreateEmpty; equality
 * and hashing compare only the hour, and ToString gives a 12-hour label.
 */
using System;

namespace Talvolia.Belmevel.Common
{
    public class HourItem
    {
        public HourItem(int hour)
        {
            if (hour < 0 || hour > 23)
            {
                throw new HourOutOfRangeExcep();
            }
            this._hour = hour;
        }

        public static HourItem CreateEmpty()
        {
            HourItem hrEmpty = new HourItem(0);
            // Built with a valid hour first so the constructor's range check passes, then set to
            // -1 so that IsEmpty reports true.
            hrEmpty._hour = -1;
            return hrEmpty;
        }

        public bool IsEmpty
        {
            get
            {
                return (this._hour < 0 || this._hour > 23);
            }
        }

        public override string ToString()
        {
            // Return a special text if the hour is not set.
            if (this.IsEmpty)
            {
                return "Choose Time";
            }

            // Use the current system time and set the hour.
            DateTime objTime = new DateTime(DateTime.Now.Year,
                DateTime.Now.Month, DateTime.Now.Day, this.Hour, 0, 0);
            // Only the hour is taken from today's date; for example, hour 15 prints as 3 PM under
            // an English culture.
            return objTime.ToString("h tt");
        }

        public int Hour
        {
            get { return this._hour; }
        }

        public override int GetHashCode()
        {
            return (this.GetType().Name + "|" + this.Hour.ToString()).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return (obj != null && obj is HourItem &&
                ((HourItem)obj).Hour == this.Hour);
        }

        private int _hour = -1;
    }
}
