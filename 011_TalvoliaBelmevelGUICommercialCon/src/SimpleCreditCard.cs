using System;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Card type kept in the configuration file: the name to show and the card type number that
	/// finds the card again.
	/// </summary>
	[Serializable()]
	public class SimpleCreditCard
	{
		private string _name="";
		private int _value=0;

		public SimpleCreditCard()
		{
		}

		public string Name
		{
			get {return _name;}
			set {_name=value;}
		}

		public int Value
		{
			get {return _value;}
			set {_value=value;}
		}

		public static SimpleCreditCard FromCreditCard(ICreditCard creditCard)
		{
			SimpleCreditCard card = new SimpleCreditCard();
			card.Name = creditCard.Name;
			card.Value = creditCard.Value;
			return card;
		}

		/// <summary>
		/// Returns the listed card of this type, or null when the list no longer holds it.
		/// </summary>
		public ICreditCard ToCreditCard()
		{
			return CreditCards.SharedInstance.GetByCardTypeID(_value);
		}

		public override string ToString()
		{
			return _name;
		}
	}
}
