/*
 * Holds a person's first and last name, company and address, and checks them against a
 * caller-supplied list of required fields. Setting any name raises that field's change event, and
 * each first or last name change also raises FullNameChanged. Validate gathers every empty
 * required field before throwing, and checks the address only after all of them pass. The class
 * also acts as a recent-items entry keyed by its full name, and can copy itself into a new Contact
 * through PopulateWith.
 */
using System;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Resources;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes
{
	[XmlSerializable]
	public class Contact : MRUBase, IContact
	{
		#region Events to fire when value changes
		[XmlSerializable]
		private System.Guid _contactID;

		[XmlSerializable]
		private string _firstName;
		[XmlSerializable]
		private string _lastName;
		[XmlSerializable]
		private string _companyName;
		[XmlSerializable]
		private ContactInfo _addressInfo;

		/// <summary>
		/// Starts as an empty array, so Validate checks nothing until a caller assigns the list
		/// through Required, as BillingInfo's ContactInfo property does.
		/// </summary>
		private ContactField[] _required;

		public event EventHandler FirstNameChanged;
		public event EventHandler LastNameChanged;
		public event EventHandler CompanyChanged;
		public event EventHandler FullNameChanged;

		/// <summary>
		/// The default recent-items category, which MRUTYPEKEY can replace per instance.
		/// </summary>
		private string _mruType = "ContactList";

		private void OnChangeEvent(EventHandler ev)
		{
			if (ev != null)
				ev.Invoke(this,System.EventArgs.Empty);
		}
		#endregion

		#region Properties Get/Set
		public string FirstName 
		{
			get{ return _firstName;}
			// FullName is built from both parts, so it is reported as changed as well.
			set
			{
				_firstName = value;
				OnChangeEvent(this.FirstNameChanged);
				OnChangeEvent(this.FullNameChanged);
				
			}
		}

		/// <summary>
		/// Trim on each required value means a whitespace-only field counts as missing.
		/// </summary>
		public void Validate()
		{
			System.Collections.ArrayList falseFields = new System.Collections.ArrayList(0);

			foreach (ContactField cf in _required)
			{
				switch (cf)
				{
					case ContactField.FIRST_NAME:
						if (this.FirstName.Trim().Length==0)
						{
							falseFields.Add(ContactField.FIRST_NAME);
						}
						break;
					case ContactField.LAST_NAME:
						if (this.LastName.Trim().Length==0)
						{
							falseFields.Add(ContactField.LAST_NAME);
						}
						break;
					case ContactField.CONTACT_NAME:
						if (this.FullName.Trim().Length == 0)
						{
							falseFields.Add(ContactField.CONTACT_NAME);
						}
						break;
					case ContactField.COMPANY:
						if (this.Company.Trim().Length == 0)
						{
							falseFields.Add(ContactField.COMPANY);
						}
						break;
					case ContactField.STREET_1:
						if (this.Address.Address1.Trim().Length == 0)
						{
							falseFields.Add(ContactField.STREET_1);
						}
						break;
					case ContactField.STREET_2:
						if (this.Address.Address2.Trim().Length == 0)
						{
							falseFields.Add(ContactField.STREET_2);
						}
						break;
					case ContactField.CITY:
						if (this.Address.City.Trim().Length == 0)
						{
							falseFields.Add(ContactField.CITY);
						}
						break;
					case ContactField.STATE:
						if (this.Address.State.Trim().Length == 0)
						{
							falseFields.Add(ContactField.STATE);
						}
						break;
					case ContactField.ZIP:
						if (this.Address.Zip.Trim().Length == 0)
						{
							falseFields.Add(ContactField.ZIP);
						}
						break;
					case ContactField.ZIPPLUS4:
						if (this.Address.ZipPlus4.Trim().Length == 0)
						{
							falseFields.Add(ContactField.ZIPPLUS4);
						}
						break;
					case ContactField.LOCALE:
						if (this.Address.Locale.Trim().Length == 0)
						{
							falseFields.Add(ContactField.LOCALE);
						}
						break;
					case ContactField.PHONE:
						if (this.Address.Phone.Trim().Length == 0)
						{
							falseFields.Add(ContactField.PHONE);
						}
						break;
					case ContactField.PHONE_EXT:
						if (this.Address.Extension.Trim().Length == 0)
						{
							falseFields.Add(ContactField.PHONE_EXT);
						}
						break;
					case ContactField.EMAIL:
						if (this.Address.Email.Trim().Length == 0)
						{
							falseFields.Add(ContactField.EMAIL);
						}
						break;
					default:
						break;
				}
			}
			
			// When both names are required, a missing first or last name throws the more specific
			// name exception before the general list of missing fields is raised.
			if (this.RequiredFields.Contains(ContactField.FIRST_NAME) && this.RequiredFields.Contains(ContactField.LAST_NAME))
			{
				if (falseFields.Contains(ContactField.FIRST_NAME) || falseFields.Contains(ContactField.LAST_NAME))
				{
					throw new FirstAndLastNameRequiredException();
				}
			}

			// All missing fields are reported together in one exception rather than one at a time.
			if (falseFields.Count > 0)
			{
				throw new ContactFieldsMissingException(falseFields);
			}

			// Address checks run only once every contact-level field has passed.
			this.Address.Validate();
		}

		public bool CheckIsValid()
		{
			try
			{
				Validate();
				return true;
			}
			catch
			{
				return false;
			}
		}

		public IAddress Address
		{
			get{return _addressInfo;}
			// A value that is not a ContactInfo fails the cast and throws.
			set{_addressInfo = (ContactInfo)value;}
		}

		public string FullName 
		{
			// With both names empty this returns a single space, which Validate's Trim treats as
			// empty.
			get{return this._firstName + " " + this._lastName;}
			// For "  Mary Ann Smith " the value trims to "Mary Ann Smith", the first space is at
			// 4, so FirstName becomes "Mary" and LastName "Ann Smith"; a single word such as
			// "Cher" becomes the last name with an empty first name.
			set
			{
				value = value.Trim();
				if (value.IndexOf(" ",0) >= 0)
				{
					this.FirstName = value.Substring(0,value.IndexOf(" "));
					this.LastName = value.Substring(this.FirstName.Length + 1);
				}
				else
				{	
					this.LastName = value;
					this.FirstName = "";
				}
			}
		}

		public bool HasFullAddress()
		{
			if (_addressInfo != null && _addressInfo.HasFullAddress())
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public string LastName 
		{
			get{ return _lastName;}
			set 
			{
				_lastName = value;
				OnChangeEvent(this.LastNameChanged);
				OnChangeEvent(this.FullNameChanged);
			}
		}

		public string Company 
		{
			get{return this._companyName;}
			set
			{
				this._companyName = value;
				OnChangeEvent(this.CompanyChanged);
			}
		}

		public IROCollection RequiredFields
		{
			get{ return new ROCollection(this._required); }
		}

		/// <summary>
		/// Names pass through FullName and are split again, so a source with FirstName "Mary Ann"
		/// and LastName "Smith" arrives as "Mary" and "Ann Smith"; the required list and ContactID
		/// are not copied.
		/// </summary>
		public void PopulateWith(IContact contact,bool fullAddressOnly)
		{
			if(contact == null)
			{
				throw new ArgumentNullException("contact");
			}	
			this.FullName = contact.FullName;
			this.Company = contact.Company;
			
			IAddress copyAddress;
			if(fullAddressOnly)
			{
				copyAddress = contact.Address.GetWholeAddress();
			}
			else
			{
				copyAddress = contact.Address;
			}

			// Calls another method.
			this.Address.PopulateWith(copyAddress);
		}

		/// <summary>
		/// The copy gets its own new ContactID and an empty required list, so it validates nothing
		/// until Required is set.
		/// </summary>
		public IContact Copy(bool fullAddressOnly)
		{
			Contact therCopy = new Contact();

			therCopy.PopulateWith(this,fullAddressOnly);
			return therCopy;
		}

		internal ContactField[] Required
		{
			get{ return _required; }
			set{ _required = value; }
		}


		#endregion

		public Guid ContactID
		{
			get{return this._contactID;}
		}
		
		#region Abstract Class Members

		public override int MaxItemsToStore
		{
			get{ return 25;}
		}

		public override string MRUDisplay
		{
			get
			{
				return this.FullName;
			}
		}

		/// <summary>
		/// ContactID is assigned once per instance in the constructor, so even a Copy with
		/// identical fields hashes differently.
		/// </summary>
		public override int GetHashCode()
		{
			return this.ContactID.GetHashCode();
		}

		public string MRUTYPEKEY
		{
			get{return this._mruType;}
			set{this._mruType = value;}
		}

		public override string MRUType
		{
			get
			{
				return this._mruType;
			}
		}

		public override string MRUUniqueKey
		{
			get
			{
				// "Mary Ann Smith" becomes "MARYANNSMITH", so names differing only in spacing or
				// letter case map to the same recent-items entry.
				return this.FullName.Replace(" ","").ToUpper();
			}
		}
		#endregion
		
		#region Constructor 

		/// <summary>
		/// Every string starts empty so Trim-based checks and FullName never see an unset name.
		/// </summary>
		public Contact()
		{
			_contactID = Guid.NewGuid();
			this._firstName = "";
			this._lastName = "";
			this._companyName = "";
			this._addressInfo = new ContactInfo();
			this._required = new ContactField[0];
		}
		#endregion

	}
}
