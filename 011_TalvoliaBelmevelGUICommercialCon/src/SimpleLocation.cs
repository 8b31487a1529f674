/*
 * Flat, serializable copy of a production location for the configuration file.
 * FromTalvoliaProductionLocation copies the store and its contact address out of a location, and
 * ToTalvoliaProductionLocation builds a new TalvoliaProductionLocation from the stored strings, so
 * only the fields kept here survive a round trip.
 */
using System;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Production location kept in the configuration file: the store and the address the locator
	/// fills in.
	/// </summary>
	[Serializable()]
	public class SimpleLocation
	{
		/// <summary>
		/// Every field starts as an empty string, so a new instance returns "" rather than null.
		/// </summary>
		private string _storeNumber="";
		private string _storeName="";
		private string _address1="";
		private string _city="";
		private string _state="";
		private string _zip="";
		private string _phone="";

		public SimpleLocation()
		{
		}

		public string StoreNumber
		{
			get {return _storeNumber;}
			set {_storeNumber=value;}
		}

		public string StoreName
		{
			get {return _storeName;}
			set {_storeName=value;}
		}

		public string Address1
		{
			get {return _address1;}
			set {_address1=value;}
		}

		public string City
		{
			get {return _city;}
			set {_city=value;}
		}

		public string State
		{
			get {return _state;}
			set {_state=value;}
		}

		public string Zip
		{
			get {return _zip;}
			set {_zip=value;}
		}

		public string Phone
		{
			get {return _phone;}
			set {_phone=value;}
		}

		public static SimpleLocation FromTalvoliaProductionLocation(ITalvoliaProductionLocation location)
		{
			SimpleLocation simple = new SimpleLocation();
			simple.StoreNumber = location.StoreNumber;
			simple.StoreName = location.StoreName;
			// LocationContactInfo and its Address are used with no check, so a location without
			// them, or a null location, throws NullReferenceException.
			IAddress address = location.LocationContactInfo.Address;
			simple.Address1 = address.Address1;
			simple.City = address.City;
			simple.State = address.State;
			simple.Zip = address.Zip;
			simple.Phone = address.Phone;
			return simple;
		}

		public ITalvoliaProductionLocation ToTalvoliaProductionLocation()
		{
			TalvoliaProductionLocation location = new TalvoliaProductionLocation();
			location.StoreNumber = _storeNumber;
			location.StoreName = _storeName;
			// This fills the address object the new location already holds, so it depends on the
			// constructor supplying LocationContactInfo with an Address.
			IAddress address = location.LocationContactInfo.Address;
			address.Address1 = _address1;
			address.City = _city;
			address.State = _state;
			address.Zip = _zip;
			address.Phone = _phone;
			return location;
		}

		/// <summary>
		/// The same text the MRU list shows for the store.
		/// </summary>
		public override string ToString()
		{
			// For store name "Main" and number "12" this gives "Main (12)".
			return _storeName + " (" + _storeNumber + ")";
		}
	}
}
