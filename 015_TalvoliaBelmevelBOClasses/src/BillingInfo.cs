using System;
using System.Collections;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Resources;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes {

	/// <summary>
	/// BillingInfo has all information to be used for billing purposes.
	/// Has methods to support Creditcard validation, field-level validation.
	/// </summary>
	[XmlSerializable]
	public class BillingInfo : MRUBase, IBillingInfo{

		#region Encrypted CCNumber

		/// <summary>
		/// Stores a encrypted copy of the CreditCard
		/// Needed for backward compat with older versions of Belmevel
		/// </summary>
		[XmlSerializable]
		public string EncryptedCCNumber
		{
			// Returns an empty string when there is no number or when encryption throws, so a
			// serialized copy never fails on this property.
			get
			{
				try
				{
					if (this.CreditCardNumber.Length > 0)
					{	
						Encryption.EncryptionFactory ef = new Encryption.EncryptionFactory();
						Encryption.IEncryption en = ef.Create();
						return en.Encrypt(this.CreditCardNumber);
					}
					else
					{
						return string.Empty;
					}
				}
				catch(Exception ex)
				{
					return string.Empty;
				}
			}
			// Decrypts back into CreditCardNumber, which also strips hyphens and spaces; an empty,
			// whitespace-only or undecryptable value leaves the current number unchanged.
			set
			{
				try
				{
					if(value.Trim().Length > 0)
					{
						Encryption.EncryptionFactory ef = new Encryption.EncryptionFactory();
						Encryption.IEncryption en = ef.Create();
						
						this.CreditCardNumber = en.Decrypt(value);
					}
				}
				catch(Exception ex)
				{
				}
			}
		}

		#endregion

		#region Constants 

		/// <summary>
		/// Card type value treated as the CAS account: it skips the expiry check, gets its own
		/// invalid-card exception, and can make the billing contact optional.
		/// </summary>
		private const int CAS_CARD_TYPE_ID = 0;
		
		// Credit Card Numbers
		const int CARD_LENGTH_10 = 10;
		const int CARD_LENGTH_13 = 13;
		const int CARD_LENGTH_14 = 14;
		const int CARD_LENGTH_15 = 15;
		const int CARD_LENGTH_16 = 16;
		/// <summary>
		/// Issuer ranges are compared against the first four digits as an int, e.g. "4111..." gives
		/// 4111, which falls inside 4000-4999.
		/// </summary>
		const int VISA_4000	= 4000;
		const int VISA_4999 = 4999;
		const int MCARD_5100 = 5100;
		const int MCARD_5599 = 5599;	
		const int AMEX_3400	= 3400;
		const int AMEX_3499 = 3499;
		const int AMEX_3700 = 3700;
		const int AMEX_3799 = 3799;
		const int DISC_6011	= 6011;
		const int DINR_3000 = 3000;
		const int DINR_3059 = 3059;
		/// <summary>
		/// Diners 36 and 38 are two-digit prefixes, so they are compared against the first two
		/// digits instead of the first four.
		/// </summary>
		const int DINR_36 = 36;
		const int DINR_38 = 38;
		
		// Promo Code Specific
		const int PROMO_CODE_LENGTH = 6;
		const int SINGLE_USE_PROMO_CODE_LENGTH = 7;

		#endregion

		#region Private Members

		/// <summary>
		/// Unique ID for each billing info
		/// Needed since referencenumber is no longer unique enough 
		/// for MRU purposes.
		/// </summary>
		[XmlSerializable]
		private Guid _uniqueID = Guid.NewGuid();

		/// <summary>
		/// Public insantiation for the credit card info.
		/// </summary>
		[XmlSerializable]
		private ICreditCard _creditCard = CreditCards.SharedInstance.GetByCardTypeID(13);

		/// <summary>
		/// Name on the billing card.
		/// </summary>
		/// 
		[XmlSerializable]
		private string _nameOnCard = string.Empty;

		/// <summary>
		/// ReferenceNo for miscellaneous reference numbers.
		/// </summary>
		/// 
		[XmlSerializable]
		private string _referenceNo = string.Empty;

		/// <summary>
		/// Contact info. Including name, address for billing purpose.
		/// </summary>
		/// 
		[XmlSerializable]
		private Contact _billingContact = null;

		/// <summary>
		/// Expiration date of the billing card. Default value today()
		/// </summary>
		[XmlSerializable]
		private DateTime _ccExpiration = DateTime.Now;


		/// <summary>
		/// Not marked XmlSerializable, so the discount code is not carried through serialization,
		/// and neither is the plain card number below.
		/// </summary>
		private string _discountCode = string.Empty;

		/// <summary>
		/// Contains rough 'ccnumber' for internal use.
		/// </summary>
		private string _creditCardNumber = string.Empty;

		/// <summary>
		/// Define the fields that are required for the contact information.
		/// </summary>
		private ContactField[] _billingContactRequiredFields = new ContactField[]{ContactField.STREET_1,ContactField.CITY,ContactField.STATE,ContactField.ZIP};

		#endregion
		
		#region Constructor
		public BillingInfo()
		{

		}	
		#endregion

		#region Public Property

		/// <summary>
		/// UniqueID. Readonly from outside of the class.
		/// </summary>
		public Guid UniqueID
		{
			get{return _uniqueID;}
		}
		
		/// <summary>
		/// Hash is based only on the generated UniqueID, so two objects with identical billing
		/// details still hash differently.
		/// </summary>
		public override int GetHashCode()
		{
			return UniqueID.GetHashCode();
		}

		/// <summary>
		/// Provides a Read-Write reference to the object for the card type used 
		/// to make the purchase.
		/// </summary>
		public ICreditCard CreditCard 
		{
			get
			{
				return _creditCard; 
			}
			set 
			{
				_creditCard=value; 
			}
		}

		/// <summary>
		/// Support updated values from the CreditCard Dlg. 
		/// </summary>
		public String NameOnCard 
		{
			get 
			{
				return _nameOnCard;
			}
			set 
			{
				_nameOnCard = value;
			}
		}
		
		/// <summary>
		/// Function to check if the card is expired.
		/// </summary>
		/// <returns></returns>
		public bool IsCreditCardExpired()
		{
			return Classes.CreditCard.IsCreditCardExpired(_ccExpiration.Month,_ccExpiration.Year);
		}

		public string ReferenceNumber
		{
			get{return _referenceNo;}
			set{_referenceNo=value; }
		}



		public IContact ContactInfo
		{
			get
			{
				// When contact info is not required this returns null, so callers must check for
				// null before using it.
				if(IsContactInfoRequired == true)
				{
					if(this._billingContact == null)
					{
						// Created lazily so each BillingInfo gets its own contact carrying the
						// billing required-field list.
						this._billingContact = new Contact();
						this._billingContact.Required = this._billingContactRequiredFields;
					}
					
					return this._billingContact;
				}

				return null;
			}
			// A value that is not a Contact becomes null and the next line then throws
			// NullReferenceException.
			set
			{
				this._billingContact = value as Contact;
				this._billingContact.Required = this._billingContactRequiredFields;
			}
		}

		public string CreditCardNumber
		{
			get
			{
				return _creditCardNumber;
			}
			// Hyphens are turned into spaces and then all spaces are removed, e.g. "4111-1111
			// 1111-1111" becomes "4111111111111111"; a null value throws and is stored as null.
			set
			{
				try
				{
					
					// clean up - remove any hyphens

					string cardno = value;
					cardno = cardno.Replace('-',' ');
					cardno = cardno.Replace(" ","");
					_creditCardNumber = cardno;
				}
				catch
				{
					_creditCardNumber = value;
				}
			}
		}

		public string MaskedCCNumber
		{
			get
			{
				int length = this.CreditCardNumber.Length;
				// Shows only the last four characters, e.g. 16 digits give twelve '*' and then
				// "1111"; four or fewer characters are returned unmasked.
				if (length >4)
				{
					string temp = this.CreditCardNumber.Substring(length-4);
					return temp.PadLeft(length,'*');
				}
				return this.CreditCardNumber;
			}
		}

		public string DiscountCode
		{
			get
			{
				return _discountCode;
			}
			set
			{
				_discountCode = value;
			}
		}

		public DateTime CCExpiration
		{
			get{ return _ccExpiration;}
			set{ _ccExpiration= value;}
		}

		#endregion

		#region Public Methods 

		public void WriteToCache()
		{
			// MRU caching only happens on a private install; any failure is ignored.
			if(ConfigurationSettings.IsPrivateInstall)
			{
				try
				{
					MRUCatalog catalog = MRUCatalog.Instance;
					// A shallow copy is cached, so later edits to these fields do not change the
					// cached entry, but referenced objects such as the contact are still shared.
					catalog.Add(this.MemberwiseClone() as MRUBase);
				}
					// Swallow exception, this is just caching, doesn't have to work.
				catch(Exception ex)
				{
				}
			}
		}

		public void RemoveFromCache()
		{
			if(ConfigurationSettings.IsPrivateInstall)
			{
				try
				{
					MRUCatalog catalog = MRUCatalog.Instance;
					catalog.Remove(this.MRUType,this.MRUUniqueKey);
				}
				// Swallow exception, this is just caching, doesn't have to work.
				catch(Exception ex)
				{
				}
			}
		}



		#endregion

		#region Static Methods
		
		/// <summary>
		/// Returns the first BillingInfo in the billing MRU list if there is one; otherwise returns
		/// sample data whose card number passes the Visa length, range and Mod10 checks.
		/// </summary>
		public static BillingInfo GetPricerBillingInfo(out bool usingPrevOrder)
		{
			BillingInfo returnValue  = null;
			usingPrevOrder = false;
			
			if(ConfigurationSettings.IsPrivateInstall)
			{
				MRUCatalog catalog = MRUCatalog.Instance;
				System.Collections.ArrayList tempList = new System.Collections.ArrayList(catalog.GetMRUList(BillingInfo.MRUTYPEKEY));
				System.Collections.ArrayList clone = tempList.Clone() as System.Collections.ArrayList;
				if(clone != null && clone.Count> 0)
				{
					foreach(object b in clone)
					{
						if (b is BillingInfo) 
						{
							returnValue = (BillingInfo)b;
							usingPrevOrder= true;
							break;
						}
					}
				}
			}

			if(returnValue == null)
			{
				usingPrevOrder = false;
				returnValue = new BillingInfo();
			
				returnValue.NameOnCard = "John Doe";
				returnValue.CCExpiration = DateTime.Now.AddMonths(1);
				returnValue.CreditCardNumber = "4111111111111111";
				returnValue.DiscountCode = "";
				returnValue.ReferenceNumber = "";
				// ContactInfo is not null here only because a new BillingInfo defaults to a
				// non-CAS card type, so the contact is required and gets created.
				returnValue.ContactInfo.LastName = "Doe";
				returnValue.ContactInfo.FirstName = "John";
				returnValue.ContactInfo.Company = "XYZ, Inc.";
				returnValue.ContactInfo.Address.Address1 = "123 Main St.";
				returnValue.ContactInfo.Address.City = "Dallas";
				returnValue.ContactInfo.Address.State = "TX";
				returnValue.ContactInfo.Address.Zip = "75244";
				
			}

			return returnValue;
		}
		#endregion

		#region Validations

		/// <summary>
		/// Checks diff fields based on type of card.
		/// if card # if credit check numberic
		/// 
		/// deal with name on card, etc
		/// </summary>
		/// <returns></returns>
		/// 
		public bool CheckIsValid(bool validateAccountInfo)
		{
			try
			{
				Validate(validateAccountInfo);
				return true;
			}
			catch
			{
				return false;
			}

		}
		public bool CheckIsValid()
		{
			return CheckIsValid(true);
		}

		public bool IsContactInfoRequired
		{
			get
			{
				// Despite its name, this flag set to true means that CAS cards need no billing
				// contact; when it is false a contact is always required.
				bool requireContactInfo = AppSettings.GetBooleanAppSetting("NoBillContactForCAS",false);

				if(requireContactInfo == true)
				{
					bool isCAS = _creditCard != null && _creditCard.Value == CAS_CARD_TYPE_ID;
			
					if (isCAS)
					{
						// If CAS then BillingContact information is not required. Therefore return and do not
						// validate further
						return false;
					}
				}

				return true;
			}
		}

		private void ValidateContactInfo()
		{
			if(IsContactInfoRequired)
			{				
				this.ContactInfo.Validate();
			}
		}
		public void Validate()
		{
			Validate(true);
		}

		public void Validate(bool validateAccountInfo)
		{
			// Credit Card Info is validated only if the account requires it.
			if(validateAccountInfo)
			{
				if (_creditCard==null)
				{
					throw new CreditCardNotDefinedException();
				}

				// all cards need an expiration date except for CAS
				if (_creditCard.Value != CAS_CARD_TYPE_ID)
				{
					// not all cards need this expiration
					if (this.IsCreditCardExpired())
					{
						// The card is expired.
						throw new CardExpiredException();
					}
				}
					
				// Length is measured on the trimmed number, but parsing below uses the untrimmed
				// value, so surrounding whitespace fails in long.Parse.
				char[] array = this._creditCardNumber.Trim().ToCharArray();
				int len = array.Length;
				long test=0;
				int beginning=0;
				int checker=0;
				try
				{
					// Any non-numeric number, a number shorter than four characters, or one over
					// the long range lands in the catch and is reported as an invalid card.
					test = long.Parse(this._creditCardNumber);
					beginning = Int32.Parse(this._creditCardNumber.Substring(0,4));
					checker = Int32.Parse(this._creditCardNumber.Substring(0,2));
				}
				catch
				{
					if(_creditCard.Value == CAS_CARD_TYPE_ID)
					{
						throw new InvalidTalvoliaCardException();
					}
					else
					{
						throw new InvalidCardNumberException();
					}
				}

				// Card types not listed here, including CAS, pass with only the numeric check
				// above.
				switch (_creditCard.Value)
				{
					case ((int)EasCCType.VISA):
						if( (len != CARD_LENGTH_13 && len != CARD_LENGTH_16) ||
							(beginning < VISA_4000 || beginning > VISA_4999) || 
							!CheckMod10(this._creditCardNumber))
						{
							throw new InvalidCardNumberException();
						}
						break;
					case ((int)EasCCType.MASTERCARD):
						if( len != CARD_LENGTH_16 ||
							beginning < MCARD_5100 || beginning > MCARD_5599 ||
							!CheckMod10(this._creditCardNumber))
						{
							throw new InvalidCardNumberException();
						}
						break;
					case ((int)EasCCType.AMEX):
						// && binds tighter than ||, so this fails on a wrong length, on a prefix
						// outside both Amex ranges, or on a failed Mod10 check.
						if(	len != CARD_LENGTH_15 ||
							(beginning < AMEX_3400 || beginning>AMEX_3499) &&
							(beginning < AMEX_3700 || beginning>AMEX_3799) ||
							!CheckMod10(this._creditCardNumber))
						{
							throw new InvalidCardNumberException();
						}
						break;
					case ((int)EasCCType.DISCOVER):
						if( len != CARD_LENGTH_16 ||
							beginning != DISC_6011 ||
							!CheckMod10(this._creditCardNumber))
						{
							throw new InvalidCardNumberException();
						}
						break;
					case ((int)EasCCType.DINERS):
						if( len != CARD_LENGTH_14 ||
							(beginning < DINR_3000 || beginning > DINR_3059) &&
							(checker != DINR_36 && checker != DINR_38) ||
							!CheckMod10(this._creditCardNumber))
						{
							throw new InvalidCardNumberException();
						}
						break;
					case ((int)EasCCType.TALVOLIA_CREDIT):
						if( len != CARD_LENGTH_14)
						{
							throw new InvalidTalvoliaCardException();
						}
						break;
					default:
						break;
				}

				// Validate Name on Card
				if (_nameOnCard.Trim().Length == 0)
				{
					ContactField[] requiredFields = new ContactField[1];
					requiredFields[0] = ContactField.CONTACT_NAME;

					throw new ContactFieldsMissingException(requiredFields);					
				}

				// Check for first and last names separated by space -- sloppy, but necessary
				string temp = _nameOnCard;
				// A single space is required, e.g. "Jane Smith" passes, while "Jane" or a
				// leading-space name split into one part does not.
				string[] names = temp.Split(new char[]{' '});
				if (names.Length < 2)
				{
					throw new FirstAndLastNameRequiredException();
				}
			}
			// Contact info is validated even when account info is skipped.
			ValidateContactInfo();
		}
		#endregion

		/// <summary>
		/// Luhn check: every second digit counting from the rightmost is doubled, and 9 is
		/// subtracted from any result of 10 or more, e.g. 8*2=16 becomes 7. A non-digit character
		/// throws.
		/// </summary>
		private bool CheckMod10(string cardNumber)
		{
			char[] array = cardNumber.Trim().ToCharArray();
			bool even = (array.Length % 2 == 0);

			int sum = 0;
			int newInt=0;
			for (int i=0; i< array.Length; i++)
			{
				if ((i%2 == 0 && even != false) || (i%2 == 1 && even == false)) 
				{
					// ok to multiply by 2
					newInt = System.Convert.ToInt32(array[i].ToString())*2;
				} 
				else
				{
					newInt = System.Convert.ToInt32(array[i].ToString());
				}
				if (newInt >= CARD_LENGTH_10) 
				{
					// number is 2 digit
					newInt -= 9;
				}
				sum += newInt;
			}
			if ((sum % CARD_LENGTH_10)!=0)
			{
				return (false);
			} 
			return (true);
		}

		#region Abstract Class Members

		public override int MaxItemsToStore
		{
			// Reuses the constant 10 as the MRU capacity.
			get{ return CARD_LENGTH_10;}
		}

		public override string MRUDisplay
		{
			get
			{
				return this._creditCard.Description;
			}
		}

		public static string MRUTYPEKEY
		{
			get{return "BillingList";}
		}

		public override string MRUType
		{
			get
			{
				return BillingInfo.MRUTYPEKEY;
			}
		}

		public override string MRUUniqueKey
		{
			get
			{
				// One MRU entry per card type, so a new card of the same type replaces the earlier
				// one.
				return this._creditCard.Value.ToString();
			}
		}
		#endregion

		public ICollection GetRecentBillingInfo()
		{
			MRUCatalog catalog  = MRUCatalog.Instance;
			return catalog.GetMRUList(BillingInfo.MRUTYPEKEY);
		}
	}
}
