/*
 * Serializable data holder for a SKU kind: code, description, weight, and tax and discount flags,
 * each a property over a private field.
 */
using System;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes
{
	[XmlSerializable()]
	public class SkuType : ISkuType
    {
		/// <summary>
		/// Defaults to empty rather than null, since SkuGroup keys its Hashtable by this code and
		/// Hashtable rejects null keys.
		/// </summary>
		private string _code				= string.Empty;
		private string _description		= string.Empty;
		private bool _isTaxExempt			= false;
		private bool _isDiscountable		= false;
		/// <summary>
		/// A new SkuType weighs zero and has both flags false until set.
		/// </summary>
		private double _weight			= 0;
		
		public SkuType()
		{
		}

		[XmlSerializable()]
		public System.Double Weight
		{
			get{return _weight;}
			set{_weight = value;}
		}

		[XmlSerializable()]
		public System.Boolean IsTaxExempt
		{
			get{return _isTaxExempt;}
			set{_isTaxExempt = value;}
		}

		[XmlSerializable()]
		public System.Boolean IsDiscountable
		{
			get{return _isDiscountable;}
			set{_isDiscountable = value;}
		}

		[XmlSerializable()]
		public System.String Code
		{
			get{return _code;}
			set{_code = value;}
		}

		[XmlSerializable()]
		public System.String Description
		{
			get{return _description;}
			set{_description = value;}
		}
		
	}//end class
}
