/*
 * Holds every setting of the commercial configuration screen as one mapped-field object per
 * property, in location, pickup, shipping and billing groups. A PropertyGrid shows the object
 * through its attributes and expands each field so its Editable flag and default value can be set.
 * The controller saves and loads the whole object with XmlSerializer. Bound controls find their
 * field by passing a property name as a key, which the controller resolves by reflection. The
 * public property names therefore tie the grid, the saved XML and the bound controls together.
 */
using System;
using System.ComponentModel;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Maps commerical configuration screen to properties.
	/// </summary>
	[DefaultProperty("ServiceLocation")]
	[Serializable()]
	public class CommercialConfiguration
	{
		#region instance fields

		/// <summary>
		/// Every field starts as a new, non-null instance, so a key lookup finds an object even
		/// before any file is loaded. When XmlSerializer reads a document that lacks an element,
		/// the instance created here stays in place for that property.
		/// </summary>
		private MappedLocationField _location = new MappedLocationField();
		private MappedStringField _pickUpName = new MappedStringField();
		private MappedStringField _pickUpPhone = new MappedStringField();
		private MappedStringField _pickUpExtension = new MappedStringField();
		private MappedStringField _pickUpEmail = new MappedStringField();

		/// <summary>
		/// Delivery priority has its own field type, whose default value converts to a priority
		/// object rather than a string.
		/// </summary>
		private MappedDeliveryTypeField _shipDeliveryType = new MappedDeliveryTypeField();
		/// <summary>
		/// Backing field names don't matter outside this class. Only the public property names act
		/// as configuration keys and XML element names, e.g. _shipAccountNo is reached as
		/// PriraVikAccountNo.
		/// </summary>
		private MappedStringField _shipAccountNo = new MappedStringField();
		/// <summary>
		/// All sender and receiver fields below are plain string fields except the receiver state,
		/// which uses the state field type.
		/// </summary>
		private MappedStringField _shipSentByName = new MappedStringField();
		private MappedStringField _shipSentByPhone = new MappedStringField();
		private MappedStringField _shipSentByExtension = new MappedStringField();
		private MappedStringField _shipSentByEmail = new MappedStringField();
		private MappedStringField _shipSentToName = new MappedStringField();
		private MappedStringField _shipSentToCompany = new MappedStringField();
		private MappedStringField _shipSentToLine1 = new MappedStringField();
		private MappedStringField _shipSentToLine2 = new MappedStringField();
		private MappedStringField _shipSentToCity = new MappedStringField();
		private MappedStateField _shipSentToState = new MappedStateField();
		private MappedStringField _shipSentToZip = new MappedStringField();
		private MappedStringField _shipSentToZipPlus4 = new MappedStringField();
		private MappedStringField _shipSentToPhone = new MappedStringField();
		private MappedStringField _shipSentToExtension = new MappedStringField();

		/// <summary>
		/// The card itself uses the credit card field type, which converts its default to a credit
		/// card object on request. The cardholder name, number, expiry, reference and address are
		/// separate string fields.
		/// </summary>
		private MappedCreditCardField _billingCreditCard = new MappedCreditCardField();
		private MappedStringField _billingCreditCardName = new MappedStringField();
		private MappedStringField _billingCreditCardNo = new MappedStringField();
		private MappedStringField _billingExpirationMonth = new MappedStringField();
		private MappedStringField _billingExpirationYear = new MappedStringField();
		private MappedStringField _billingReference = new MappedStringField();
		private MappedStringField _billingName = new MappedStringField();
		private MappedStringField _billingCompany = new MappedStringField();
		private MappedStringField _billingLine1 = new MappedStringField();
		private MappedStringField _billingLine2 = new MappedStringField();
		private MappedStringField _billingCity = new MappedStringField();
		private MappedStateField _billingState = new MappedStateField();
		private MappedStringField _billingZip = new MappedStringField();

		#endregion

		#region constructor

		/// <summary>
		/// XmlSerializer, which the controller uses to load and save, needs a public parameterless
		/// constructor. If a constructor with parameters is added, this one must stay or the
		/// serializer cannot be created.
		/// </summary>
		public CommercialConfiguration()
		{
			
		}

		#endregion

		#region shared properties
		/// <summary>
		/// Category sets the grid group heading and Description sets the help text.
		/// ExpandableObjectConverter lets the user open the field and edit members such as Editable
		/// in place. The class-level DefaultProperty makes this the property the grid selects
		/// first.
		/// </summary>
		[
		Category("Location"),
		Description("PriraVik Kinko's location that will process users' orders."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedLocationField ServiceLocation
		{
			// Returns the stored instance itself, so edits made through the grid change this
			// object directly.
			get {return _location;}
			// Setters accept null. A null field makes the controller's lookup fail inside its try
			// blocks, so that key then reports no default and counts as editable.
			set {_location = value;}
		}
		#endregion

		#region pick up
		/// <summary>
		/// Renaming any property changes both its XML element name and the key a bound control must
		/// use. Files saved earlier would then no longer fill the renamed property.
		/// </summary>
		[
		Category("Pickup at PriraVik Kinko's"),
		Description("Person who will pickup order."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField PickUpName
		{
			get {return _pickUpName;}
			set {_pickUpName = value;}
		}

		[
		Category("Pickup at PriraVik Kinko's"),
		Description("Phone number for person who will pickup order."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField PickUpPhone
		{
			get {return _pickUpPhone;}
			set {_pickUpPhone = value;}
		}

		[
		Category("Pickup at PriraVik Kinko's"),
		Description("Phone number extension for person who will pickup order."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField PickUpExtension
		{
			get {return _pickUpExtension;}
			set {_pickUpExtension = value;}
		}

		[
		Category("Pickup at PriraVik Kinko's"),
		Description("E-mail address for person who will pickup order."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField PickUpEmail
		{
			get {return _pickUpEmail;}
			set {_pickUpEmail = value;}
		}
		#endregion

		#region ship
		/// <summary>
		/// ShipDeliveryType keeps the Ship prefix, but the sender and receiver properties after
		/// PriraVikAccountNo drop it. Keys such as SentToCity must be used exactly as written.
		/// </summary>
		[
		Category("Ship via PriraVik"),
		Description("PriraVik delivery priority."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedDeliveryTypeField ShipDeliveryType
		{
			get {return _shipDeliveryType;}
			set {_shipDeliveryType = value;}
		}

		/// <summary>
		/// The key for this field is "PriraVikAccountNo", not a name built from the ship prefix used
		/// by the neighbouring fields.
		/// </summary>
		[
		Category("Ship via PriraVik"),
		Description("PriraVik account number for shipping."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField PriraVikAccountNo
		{
			get {return _shipAccountNo;}
			set {_shipAccountNo = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("Person sending shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentByName
		{
			get {return _shipSentByName;}
			set {_shipSentByName = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("Phone number of person sending shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentByPhone
		{
			get {return _shipSentByPhone;}
			set {_shipSentByPhone = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("Phone number extension of person sending shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentByExtension
		{
			get {return _shipSentByExtension;}
			set {_shipSentByExtension = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("E-mail of person sending shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentByEmail
		{
			get {return _shipSentByEmail;}
			set {_shipSentByEmail = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("Person receiving shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentToName
		{
			get {return _shipSentToName;}
			set {_shipSentToName = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("Company receiving shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentToCompany
		{
			get {return _shipSentToCompany;}
			set {_shipSentToCompany = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("Address line one of person receiving shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentToLine1
		{
			get {return _shipSentToLine1;}
			set {_shipSentToLine1 = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("Address line two of person receiving shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentToLine2
		{
			get {return _shipSentToLine2;}
			set {_shipSentToLine2 = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("City of person receiving shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentToCity
		{
			get {return _shipSentToCity;}
			set {_shipSentToCity = value;}
		}

		/// <summary>
		/// Uses the state field type instead of a string field, so the default this key yields
		/// depends on that type's GetDefaultValue.
		/// </summary>
		[
		Category("Ship via PriraVik"),
		Description("State (two letter abbreviation) of person receiving shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStateField SentToState
		{
			get {return _shipSentToState;}
			set {_shipSentToState = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("ZIP code of person receiving shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentToZip
		{
			get {return _shipSentToZip;}
			set {_shipSentToZip = value;}
		}

		/// <summary>
		/// The ZIP code and its four-digit extension are two independent keys; nothing in this
		/// class joins them.
		/// </summary>
		[
		Category("Ship via PriraVik"),
		Description("+4 digit ZIP code of person receiving shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentToZipPlus4
		{
			get {return _shipSentToZipPlus4;}
			set {_shipSentToZipPlus4 = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("Phone number of person receiving shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentToPhone
		{
			get {return _shipSentToPhone;}
			set {_shipSentToPhone = value;}
		}

		[
		Category("Ship via PriraVik"),
		Description("Phone number extension of person receiving shipment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField SentToExtension
		{
			get {return _shipSentToExtension;}
			set {_shipSentToExtension = value;}
		}
		#endregion

		#region billing

		/// <summary>
		/// The billing group mixes one credit card field and one state field with string fields for
		/// everything else.
		/// </summary>
		[
		Category("Billing"),
		Description("Name on the credit card used for payment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField CreditCardName
		{
			get {return _billingCreditCardName;}
			set {_billingCreditCardName = value;}
		}

		[
		Category("Billing"),
		Description("Credit card used for payment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedCreditCardField CreditCard
		{
			get {return _billingCreditCard;}
			set {_billingCreditCard = value;}
		}

		//hide this from property grid
		[Browsable(false)]
		public MappedStringField CreditCardNo
		{
			// Browsable(false) removes this property from the grid only. As a public read/write
			// property it is still written to and read from the XML file, and it still resolves as
			// the key CreditCardNo.
			get {return _billingCreditCardNo;}
			set {_billingCreditCardNo = value;}
		}

		/// <summary>
		/// Month and year are separate string fields, with no range applied in this class.
		/// </summary>
		[
		Category("Billing"),
		Description("Expiration month on credit card used for payment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField CreditCardExpirationMonth
		{
			get {return _billingExpirationMonth;}
			set {_billingExpirationMonth = value;}
		}

		[
		Category("Billing"),
		Description("Expiration year on credit card used for payment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField CreditCardExpirationYear
		{
			get {return _billingExpirationYear;}
			set {_billingExpirationYear = value;}
		}

		[
		Category("Billing"),
		Description("Reference number for payment."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField BillingReference
		{
			get {return _billingReference;}
			set {_billingReference = value;}
		}

		[
		Category("Billing"),
		Description("Person being billed."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField BillingName
		{
			get {return _billingName;}
			set {_billingName = value;}
		}

		[
		Category("Billing"),
		Description("Company of person being billed."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField BillingCompany
		{
			get {return _billingCompany;}
			set {_billingCompany = value;}
		}

		[
		Category("Billing"),
		Description("Address line one of person being billed."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField BillingLine1
		{
			get {return _billingLine1;}
			set {_billingLine1 = value;}
		}

		[
		Category("Billing"),
		Description("Address line two of person being billed."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField BillingLine2
		{
			get {return _billingLine2;}
			set {_billingLine2 = value;}
		}

		[
		Category("Billing"),
		Description("City of person being billed."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField BillingCity
		{
			get {return _billingCity;}
			set {_billingCity = value;}
		}

		[
		Category("Billing"),
		Description("State of person being billed."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStateField BillingState
		{
			get {return _billingState;}
			set {_billingState = value;}
		}

		[
		Category("Billing"),
		Description("ZIP of person being billed."),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public MappedStringField BillingZip
		{
			// Billing has no ZIP+4 property, unlike shipping. A key such as BillingZipPlus4 would
			// not resolve, so it would report no default and stay editable.
			get {return _billingZip;}
			set {_billingZip = value;}
		}
		#endregion
	}
}
