/*
 * A plain name, value and description holder for ICreditCard. Equality and hashing depend only on
 * Value, so cards with different names but equal Value compare equal. The static helpers treat a
 * card as expired from the first day of the month after its expiry month.
 */
using System;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Credit card information.
	/// </summary>
	[XmlSerializable()]
	public class CreditCard : Talvolia.Belmevel.BO.Interfaces.ICreditCard
	{
		#region Fields
		[XmlSerializable()]
		private string _name = "";
		[XmlSerializable()]
		private int _value = 0;

		[XmlSerializable()]
		private string _description = "";

		#endregion

		
		#region Constructors
		internal CreditCard(){}
		
		internal CreditCard(string name, int val):this()
		{
			this.Name = name;
			this.Value = val;
		}
		#endregion

		#region Public Properties
		public string Description
		{
			get
			{
				return this._description;
			}
			set
			{
				this._description = value;
			}
		}

		public int Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}

		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		#endregion

		#region Credit Card Functions
		public static bool IsCreditCardExpired(int expireMonth, int expireYear)
		{
			// Uses local time from DateTime.Now.
			return IsCreditCardExpired(DateTime.Now, expireMonth, expireYear);
		}
		
		public static bool IsCreditCardExpired(DateTime checkedOn, int expireMonth, int expireYear)
		{
			// A month outside 1 to 12, or an invalid year, makes the DateTime constructor throw
			// ArgumentOutOfRangeException.
			DateTime creditCardExpireLocal = new DateTime(expireYear, expireMonth, 1);
			DateTime startOfNextMonth = GetNextMonthStarts(creditCardExpireLocal);

			return checkedOn >= startOfNextMonth;
		}

		private static DateTime GetNextMonthStarts(DateTime relativeTo)
		{
			// AddMonths handles the year rollover: month 12 of year Y becomes January 1 of Y+1,
			// the first moment the card counts as expired.
			return new DateTime(relativeTo.Year, relativeTo.Month, 1).AddMonths(1);		
		}
		#endregion

		#region <Public>

		#region Overrides
		public override int GetHashCode()
		{
			// Combines the runtime type name with Value, giving for example "CreditCard|3" before
			// hashing.
			string sig = base.GetType().Name + "|" + this.Value.ToString();
			return sig.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			// Any ICreditCard with the same Value is equal; Name and Description are ignored.
			return obj != null && obj is ICreditCard && 
					((ICreditCard)obj).Value == this.Value ;
		}

		/// <summary>
		/// Text of displayed field.
		/// </summary>
		/// <returns>Name.</returns>
		public override string ToString()
		{
			return this.Name;
		}
		#endregion

		#endregion
	}
}
