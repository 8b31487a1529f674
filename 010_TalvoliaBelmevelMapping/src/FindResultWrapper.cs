using System;
using Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// Wraps one Location for display. The store-hours tokens are split on first read and cached
	/// until the next Load.
	/// </summary>
	public class FindResultWrapper
	{

		public FindResultWrapper(Talvolia.Belmevel.MappingObjects.Location location)
		{
			Load(location);
		}

		public void Load(Talvolia.Belmevel.MappingObjects.Location location)
		{
			if (location == null)
			{
				throw new ArgumentNullException("location");
			}

			_location = location;

			// Defer splitting Store Hours until property actually accessed;
			// I'm not sure it's necessary to reset the _storeHoursStrings to
			// null each time the object is loaded, but it could potentially
			// save some calc time & memory if this object is being reloaded many
			// times without the property being accessed -- nothing like premature
			// opitmization!
			_storeHoursStrings = null;
		}

		
		/// <summary>
		/// Gets name and street address of location.
		/// </summary>
		public string AddressLine
		{
			get
			{
				// The two address lines are joined as they stand, with no separator added between
				// them.
				return _location.AddressLine1 + _location.AddressLine2;
			}
		}

		/// <summary>
		/// Gets full city / state / zip of location.
		/// </summary>
		public string CityStateZipLine
		{
			get
			{
				// A null part becomes empty in the concatenation. City "Austin", State "TX" and
				// PostalCode "78701" give "Austin, TX 78701".
				return _location.City + ", " + _location.State + " " + _location.PostalCode;
			}
		}

		
		/// <summary>
		/// Gets phone number for location.
		/// </summary>
		public string Phone
		{
			get
			{
				return _location.PhoneNumber;
			}
		}

		/// <summary>
		/// Gets fax number for location.
		/// </summary>
		public string Fax
		{
			get
			{
				return _location.FaxNumber;
			}
		}

		/// <summary>
		/// Gets email address for location.
		/// </summary>
		public string Email
		{
			get
			{
				return _location.Email;
			}
		}

		/// <summary>
		/// Holds the individual store hours configuration strings, from which the
		/// time strings are parsed.  This one value stands in for the configuration
		/// of 7 store hour parameters on the original Talvolia result (STORE_OPERATING_HOURS_xyz).
		/// </summary>
		private string[] StoreHoursStrings
		{
			get
			{
				// A null cache means the tokens have not been split since the last Load.
				if (_storeHoursStrings == null)
				{
					// Get the hours string and split it into tokens on '%100%'.
					string storeHours = _location.HoursOfOperation;

					if (storeHours != null && storeHours.Trim().Length > 0)
					{
						// Each "%100%" marker becomes '|' before the split, so
						// "8am-6pm%100%8am-5pm" gives {"8am-6pm", "8am-5pm"}. A literal '|' in the
						// source also splits.
						string storeHours100 = storeHours.Replace("%100%", "|");

						const char separator = '|';
						_storeHoursStrings = storeHours100.Split(new char[] {separator});
					}
					else
					{
						// For null or blank hours, an empty array is cached so every day getter
						// returns an empty string.
						_storeHoursStrings = new string[] {};
					}
				}
				return _storeHoursStrings;
			}
		}

		/// <summary>
		/// Gets time range string for Monday - Thursday.
		/// </summary>
		public string StoreHoursMonThruThu
		{
			get
			{
				// Token positions 0 to 3 are Mon-Thu, Fri, Sat and Sun, in that order.
				return GetStoreHoursTimeString("Mon-Thu", 0);
			}
		}

		/// <summary>
		/// Gets time range string for Friday.
		/// </summary>
		public string StoreHoursFri
		{
			get
			{
				return GetStoreHoursTimeString("Fri", 1);
			}
		}

		/// <summary>
		/// Gets time range string for Saturday.
		/// </summary>
		public string StoreHoursSat
		{
			get
			{
				return GetStoreHoursTimeString("Sat", 2);
			}
		}

		/// <summary>
		/// Gets time range string for Sunday.
		/// </summary>
		public string StoreHoursSun
		{
			get
			{
				return GetStoreHoursTimeString("Sun", 3);
			}
		}

		/// <summary>
		/// Provides wrapper around parsing the time strings to handle exception
		/// handling (since we don't know if we have 7 time ranges or not, indexing
		/// into the string list could fall out of bounds).  Also trims the time strings.
		/// </summary>
		/// <param name="dayRangeDesc">Formatted day range name.</param>
		/// <param name="weekdayRangeIndex">Index in Kinko's time list strings, STORE_OPERATING_HOURS strings, corresponding to
		/// the shorthand names MOT, FRI, SAT, SUN.</param>
		private string GetStoreHoursTimeString(string dayRangeDesc, int weekdayRangeIndex)
		{
			try
			{
				// An index past the last token yields an empty string. With only two tokens, Sat
				// and Sun are empty.
				string storeHours = (StoreHoursStrings.Length > weekdayRangeIndex) ? StoreHoursStrings[weekdayRangeIndex] : String.Empty;

				// Trim off surrounding whitespace
				return (storeHours != null) ? storeHours.Trim() : String.Empty;
			}
			catch (Exception e)
			{
				// Callers get the exception type's full name as the hours text rather than an
				// exception.
				return e.GetType().FullName;
			}
		}

		/// <summary>Store Hours property name.</summary>
		private const string STORE_HOURS_PROP_NAME = "STORE_OPERATING_HOURS";
		

		/// <summary>
		/// Individual string tokens representing the value of each store hours configuration item
		/// as retrieved from Mapping webservice; e.g., STORE_HOURS_MOT=8:00am - 6:00 pmONLY Mon-Thu,
		/// Fri-Sun
		/// </summary>
		private string[] _storeHoursStrings;

		/// <summary>Current dataset item.</summary>
		private Location _location;
	}
}
