/*
 * Holds a pickup delivery's pickup time, produce-by date, account number and production location,
 * in fields marked for XML serialization. Setting the pickup time raises PickupDateAndTimeChanged
 * only when the value changes. AvailableDailyPickupTimes rebuilds its hour list from settings on
 * every read. Validate rejects a pickup that has no production location.
 */
using System;
using System.Collections;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Delivery by pickup at a production location, at a chosen day and hour.
	/// </summary>
	[XmlSerializable]
	public class PickupDeliveryMethod : IPickupDeliveryMethod
	{
		[XmlSerializable]
		private DateTime _pickupDateAndTime = DateTime.MinValue;
		[XmlSerializable]
		private DateTime _produceByDate = DateTime.MinValue;
		[XmlSerializable]
		private string _accountNumber = string.Empty;
		[XmlSerializable]
		private ITalvoliaProductionLocation _productionLocation = null;

		public PickupDeliveryMethod()
		{
		}

		#region events
		private EventHandler PickupDateAndTimeChangedEvent;
		public event EventHandler PickupDateAndTimeChanged
		{
			add
			{
				PickupDateAndTimeChangedEvent += value;
			}
			remove
			{
				PickupDateAndTimeChangedEvent -= value;
			}
		}
		#endregion

		#region IPickupDeliveryMethod Members
		public DateTime PickupDateAndTime
		{
			get
			{
				return _pickupDateAndTime;
			}
			set
			{
				// Equal assignments are ignored, so handlers see only real changes and reassigning
				// the same time raises nothing.
				if (value != _pickupDateAndTime)
				{
					_pickupDateAndTime = value;
					// With no subscribers the delegate is null, hence the check.
					if (PickupDateAndTimeChangedEvent != null)
						PickupDateAndTimeChangedEvent(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// The hours of a day offered for pickup, from the PickupHourFirst to the PickupHourLast
		/// setting (7 and 6 by default, past midnight).
		/// </summary>
		public IEnumerable AvailableDailyPickupTimes
		{
			get
			{
				int firstHour = (int)AppSettings.GetIntegerAppSetting("PickupHourFirst", (long)7);
				int lastHour = (int)AppSettings.GetIntegerAppSetting("PickupHourLast", (long)6);
				// When the last hour is below the first, the range crosses midnight and 24 is
				// added: first 7 and last 6 give endHour 30, and the loop yields 24 hours; equal
				// settings yield one hour.
				int endHour = (lastHour < firstHour) ? lastHour + 24 : lastHour;
				ArrayList hours = new ArrayList();
				for (int hour = firstHour; hour <= endHour; hour++)
					hours.Add(new HourItem(hour % 24));
				return hours;
			}
		}
		#endregion

		#region IDeliveryMethod Members
		public string Name
		{
			get
			{
				return "Pickup";
			}
		}

		public string AccountNumber
		{
			get
			{
				return _accountNumber;
			}
			set
			{
				_accountNumber = value;
			}
		}

		public DateTime ProduceByDate
		{
			get
			{
				return _produceByDate;
			}
			set
			{
				_produceByDate = value;
			}
		}

		public ITalvoliaProductionLocation ProductionLocation
		{
			get
			{
				return _productionLocation;
			}
			set
			{
				_productionLocation = value;
			}
		}

		public bool ProductionLocationDefined
		{
			get
			{
				return this.ProductionLocation != null;
			}
		}

		/// <summary>
		/// A pickup needs the store it is picked up at.
		/// </summary>
		public void Validate()
		{
			// Only the location is checked; account number and dates may stay at their defaults.
			if (_productionLocation == null)
			{
				throw new DeliveryMethodNotDefinedException();
			}
		}
		#endregion
	}
}
