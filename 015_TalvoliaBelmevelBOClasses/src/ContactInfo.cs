/*
 * Holds one contact's postal address, phone, extension, email and locale, raising that field's
 * change event each time a setter runs. Setters for both address lines, city, state, zip and zip+4
 * also raise a shared CityStateZipChanged event. State is kept as a StateDescriptor, taken at
 * first from the States singleton and then changed through abbreviation lookup. Validate checks
 * field formats and throws InvalidFieldFormatException on the first failure; it also rewrites
 * Phone to digits only. CheckIsValid turns that into a boolean, and GetWholeAddress uses
 * PopulateWith to build a copy whose address fields are blanked unless HasFullAddress holds.
 */
using System;
using System.Text.RegularExpressions;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Contact Info.
	/// </summary>
	[XmlSerializable()]
	public class ContactInfo : Talvolia.Belmevel.BO.Interfaces.IAddress
	{
		#region Events
		#region ExtensionChanged
		public event EventHandler ExtensionChanged;
		#endregion ExtensionChanged
		#region PhoneChanged
		public event EventHandler PhoneChanged;
		#endregion PhoneChanged
		#region EmailChanged
		public event EventHandler EmailChanged;
		#endregion EmailChanged
		#region CityStateZipChanged
		/// <summary>
		/// Raised alongside the field's own event by the Address1, Address2, City, State, Zip and
		/// ZipPlus4 setters. Listeners showing the combined address text need only this one.
		/// </summary>
		public event EventHandler CityStateZipChanged;
		#endregion CityStateZipChanged
		#region Address1Changed
		public event EventHandler Address1Changed;
		#endregion Address1Changed
		#region Address2Changed
		public event EventHandler Address2Changed;
		#endregion Address2Changed
		#region AddressTypeChanged
		public event EventHandler AddressTypeChanged;
		#endregion AddressTypeChanged
		#region StateChanged
		public event EventHandler StateChanged;
		#endregion StateChanged
		#region ZipChanged
		public event EventHandler ZipChanged;
		#endregion ZipChanged
		#region ZipPlus4Changed
		public event EventHandler ZipPlus4Changed;
		#endregion ZipPlus4Changed
		#region CityChanged
		public event EventHandler CityChanged;
		#endregion CityChanged
		#region LocaleChanged
		public event EventHandler LocaleChanged;
		#endregion LocaleChanged
		#endregion Events

		#region [Fields](Private)
		/// <summary>
		/// A fresh Guid per instance, with no setter; PopulateWith does not copy it, so each copy
		/// gets its own identity.
		/// </summary>
		[XmlSerializable()]
		private Guid _contactInfoID = Guid.NewGuid();

		[XmlSerializable()]
		private string _address1 = string.Empty, 
			_address2 = string.Empty;
		[XmlSerializable()]
		private string _email = string.Empty;
		[XmlSerializable()]
		private string _locale = "en_US";
		[XmlSerializable()]
		private string _phone = string.Empty;
		[XmlSerializable()]
		private string _extension = string.Empty;

		[XmlSerializable()]
		private string _city = string.Empty;
		[XmlSerializable()]
		private string _zip = string.Empty;
		[XmlSerializable()]
		private string _zipPlus4 = string.Empty;
		[XmlSerializable()]
		private Talvolia.Belmevel.BO.Interfaces.AddressType _addressType = Talvolia.Belmevel.BO.Interfaces.AddressType.Home;
		[XmlSerializable()]
		private StateDescriptor _selectedState = null; 
		#endregion

		#region Constructors
		public ContactInfo()
		{
			// The first entry from GetStates() is the default state; the as cast yields null if
			// that entry is not a StateDescriptor.
			this._selectedState = States.Instance.GetStates()[0] as StateDescriptor;
		}
		#endregion

		#region <Private>
		/// <summary>
		/// With no subscribers the handler is null and nothing happens; otherwise handlers get this
		/// object and EventArgs.Empty.
		/// </summary>
		private void OnChangeEvent(EventHandler ev)
		{
			if(ev != null)
				ev(this,EventArgs.Empty);
		}
		#endregion
		#region <Public>


		#region Properties
		public Guid ContactInfoID 
		{
			get
			{
				return this._contactInfoID; }
		}
		public bool IsBusinessAddress
		{
			get
			{
				return Talvolia.Belmevel.BO.Interfaces.AddressType.Business == this._addressType; }
		}
		public string Extension
		{
			get
			{
				return this._extension; }
			set
			{
				// The event fires on every assignment, even when the value is unchanged; the other
				// string setters here behave the same way.
				this._extension = value;
				OnChangeEvent(this.ExtensionChanged);
			}
		}
		public string Email
		{
			get
			{
				return this._email; }
			set
			{
				this._email = value;
				OnChangeEvent(this.EmailChanged);
			}
		}
		public string Locale
		{
			get
			{
				return this._locale; }
			set
			{
				this._locale = value;
				OnChangeEvent(this.LocaleChanged);
			}
		}
		#endregion Properties

		#region Methods
		#region GetWholeAddress
		/// <summary>
		/// Returns a new object, so callers can change the result without touching this one;
		/// address fields are blanked only when the address is incomplete, while email, phone and
		/// ZipPlus4 are kept.
		/// </summary>
		public Talvolia.Belmevel.BO.Interfaces.IAddress GetWholeAddress()
		{
			ContactInfo addr = new ContactInfo();
			addr.PopulateWith(this);
			if(!this.HasFullAddress())
			{
				addr.Address1 = string.Empty;
				addr.Address2 = string.Empty;
				addr.City = string.Empty;
				// This goes through the State setter, so the state changes only if
				// StateDescriptor.GetDescriptor returns a descriptor for the empty string.
				addr.State = string.Empty;
				addr.Zip = string.Empty;
			}

			return addr;
		} 
		#endregion
		#region HasFullAddress
		/// <summary>
		/// Needs either address line plus City, State and Zip, all non-null and non-empty; ZipPlus4
		/// is not required. For example, Address2 "Suite 5" with an empty Address1 still counts
		/// when the other three are filled.
		/// </summary>
		public bool HasFullAddress()
		{
			return ( ((this.Address1 != null && this.Address1.Length > 0) ||  (this.Address2 != null && this.Address2.Length > 0) ) &&
				(this.City != null && this.City.Length > 0) &&
				(this.State != null && this.State.Length > 0) &&
				(this.Zip != null && this.Zip.Length > 0) );
		} 
		#endregion
		#region State
		public string State
		{
			get
			{
				return this._selectedState.Abbreviation; }
			set
			{
				// If the lookup returns null, the current state and its events are left untouched,
				// so unknown abbreviations are ignored.
				StateDescriptor s = StateDescriptor.GetDescriptor(value);
				if (s != null)
				{
					this._selectedState = s;
					OnChangeEvent(this.StateChanged);
					OnChangeEvent(this.CityStateZipChanged);
				}
			}
		}
		public IAddressState BindableState
		{
			get
			{
				return this._selectedState; }
			set
			{
				// Raises neither StateChanged nor CityStateZipChanged; a value that is not a
				// StateDescriptor becomes null, after which the State getter throws.
				this._selectedState = value as StateDescriptor; }
		}
		#endregion
		#region Validate
		/// <summary>
		/// Checks run zip, zip+4, email, phone, and the first failure throws. Empty fields are
		/// skipped, but each field must be non-null because Length is read directly.
		/// </summary>
		public void Validate()
		{
			Regex r;
			
			if(this.Zip.Length > 0)
			{
				// The pattern is not anchored, so any five consecutive digits anywhere in Zip
				// pass; "123456" and "x12345" both match.
				r = new Regex(@"\d{5}");
				if(!r.IsMatch(this.Zip))
					throw new InvalidFieldFormatException(ContactFields.FieldName(ContactField.Zip));
			}
			if(this.ZipPlus4.Length > 0)
			{
				r = new Regex(@"\d{4}");
				if(!r.IsMatch(this.ZipPlus4))
					throw new InvalidFieldFormatException(ContactFields.FieldName(ContactField.ZipPlus4));
			}
			if(this.Email.Length > 0)
			{
				r = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
				if(!r.IsMatch(this.Email))
				{
					throw new InvalidFieldFormatException(ContactFields.FieldName(ContactField.Email));
				}
				if(this.Email.Trim().IndexOf(" ")!=-1)
				{
					throw new InvalidFieldFormatException(ContactFields.FieldName(ContactField.Email));
				}

			}
			if(this.Phone.Length > 0)
			{
				System.Text.StringBuilder stb = new System.Text.StringBuilder();
				foreach(Char c in this.Phone)
				{
					if(Char.IsDigit(c))
						stb.Append(c.ToString());
				}
				// Writing back through the setter raises PhoneChanged, so validating changes the
				// stored phone.
				this.Phone = stb.ToString();

				// Eleven or more digits drop the first digit and keep the next ten:
				// "1-555-123-4567" becomes "15551234567", then "5551234567".
				if(this.Phone.Length > 10)
					this.Phone = this.Phone.Substring(1,10);

				// Phone now holds only digits and at most ten of them, so this succeeds only with
				// exactly ten; "555-1234" becomes "5551234" and throws.
				r = new Regex(@"\d{10}|\(\d{3}\)\d{3}\-\d{4}|\d{3}\-\d{3}\-\d{4}");
				if(!r.IsMatch(this.Phone))
					throw new InvalidFieldFormatException(ContactFields.FieldName(ContactField.Phone));
			}
		}
		#endregion
		#region Phone
		public string Phone
		{
			get
			{
				return this._phone; }
			set
			{
				this._phone = value;
				OnChangeEvent(this.PhoneChanged);
			}
		}
		#endregion
		#region City
		public string City
		{
			get
			{
				return this._city; }
			set
			{
				this._city = value;
				OnChangeEvent(this.CityChanged);
				OnChangeEvent(this.CityStateZipChanged);

			}
		}
		#endregion
		#region Zip
		public string Zip
		{
			get
			{
				return this._zip; }
			set
			{
				this._zip = value;
				OnChangeEvent(this.ZipChanged);
				OnChangeEvent(this.CityStateZipChanged);
			}
		}
		#endregion
		#region Address1
		public string Address1
		{
			get
			{
				return this._address1; }
			set
			{
				this._address1 = value;
				OnChangeEvent(this.Address1Changed);
				OnChangeEvent(this.CityStateZipChanged);
			}
		}
		#endregion
		#region CityStateZip
		public string CityStateZip
		{
			get
			{
				// For example "Springfield, IL 62701-1234"; the hyphen and suffix appear only when
				// ZipPlus4 is non-empty.
				return City + ", " + State + " " + Zip + 
						( (ZipPlus4.Length == 0 ) ?  "" : "-" + ZipPlus4); }
		} 
		#endregion
		#region Address2
		public string Address2
		{
			get
			{
				return this._address2; }
			set
			{
				this._address2 = value;
				OnChangeEvent(this.Address2Changed);
				OnChangeEvent(this.CityStateZipChanged);
			}
		}
		#endregion
		#region AddressType
		public Talvolia.Belmevel.BO.Interfaces.AddressType AddressType
		{
			get
			{
				return this._addressType; }
			set
			{
				this._addressType = value;
				OnChangeEvent(this.AddressTypeChanged);
			}
		}
		#endregion
		#region ZipPlus4
		public string ZipPlus4
		{
			get
			{
				return this._zipPlus4; }
			set
			{
				this._zipPlus4 = value;
				OnChangeEvent(this.ZipPlus4Changed);
				OnChangeEvent(this.CityStateZipChanged);

			}
		}
		#endregion
		#region PopulateWith
		/// <summary>
		/// Each value is copied through this object's setters, so every field raises its events. An
		/// unrecognized State leaves the current state in place. ContactInfoID is not copied, and
		/// info must be non-null.
		/// </summary>
		public void PopulateWith(Talvolia.Belmevel.BO.Interfaces.IAddress info)
		{
			this.Address1 = info.Address1;
			this.Address2 = info.Address2;
			this.AddressType = info.AddressType;
			this.City = info.City;
			this.State = info.State;
			this.Email = info.Email;
			this.Extension = info.Extension;
			this.Locale = info.Locale;
			this.Phone = info.Phone;
			this.Zip = info.Zip;
			this.ZipPlus4 = info.ZipPlus4;
		}
		#endregion
		#region CheckIsValid
		/// <summary>
		/// Any exception from Validate yields false. Validate's phone rewrite still happens even
		/// when the result is true.
		/// </summary>
		public bool CheckIsValid()
		{
			try
			{
				this.Validate();
			}
			catch
			{
				return false;
			}
			return true;
		} 
		#endregion
		#endregion Methods
		#endregion <Public>
		#region +Contact Expertise
		public override int GetHashCode()
		{
			// Hashes only the per-instance ID, so two objects with identical fields hash
			// differently.
			return ContactInfoID.GetHashCode();
		}
        #endregion +Contact Expertise
    }
}
