/*
 * Data types that XmlSerializer maps to and from XML elements in one shared namespace. An Order
 * carries arrays of Shipment, Document, Contact and CustomField, plus a Payment. Each Shipment
 * carries a TaxGroup, courier and contact details, and its items, and a TaxGroup holds Tax
 * entries. SecurityHeader derives from SoapHeader so it can travel as a SOAP header. Because each
 * type carries XmlTypeAttribute, DiagnosticUtils serializes these objects with the framework
 * XmlSerializer rather than the library's own.
 */
namespace Talvolia.Belmevel.ServiceAgents.OrderServices
{
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Public fields are serialized in declaration order, so reordering them changes the element
    /// order in the XML. Null strings, objects and arrays are left out, while numeric and bool
    /// fields are always written, even when zero or false.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/2003/08/Belmevelservices")]
    public class Tax {
        
        public TaxRate TaxRate;
        
        public long Identifier;
        
        public long TaxAmount;
        
        public long TaxableAmount;
        
        public string TaxLocationType;
        
        public long TaxGroupId;
        
        public int State;
        
        public long CreationTime;
        
        public long LastUpdateTime;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/2003/08/Belmevelservices")]
    public class TaxGroup {
        
        /// <summary>
        /// The array becomes a wrapper element named after the field, Tax, holding one Tax element
        /// per entry; with IsNullable false, null entries are skipped rather than written as nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Tax", IsNullable=false)]
        public Tax[] Tax;
        
        public long Identifier;
        
        public int State;
        
        public long CreationTime;
        
        public long LastUpdateTime;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/2003/08/Belmevelservices")]
    public class Shipment {
        
        public TaxGroup TaxGroup;
        
        public CourierInfo CourierInfo;
        
        public ContactInfo ContactInfo;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ShipmentItem", IsNullable=false)]
        public ShipmentItem[] ShipmentItems;
        
        /// <summary>
        /// Kept as a string, so no date format is checked or converted during serialization.
        /// </summary>
        public string ProduceByDate;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomField", IsNullable=false)]
        public CustomField[] CustomFields;
        
        /// <summary>
        /// TaxGroupId is written independently of the TaxGroup object above; nothing in these types
        /// keeps it equal to TaxGroup.Identifier.
        /// </summary>
        public long TaxGroupId;
        
        public string HandlingInstruction;
        
        public string BranchId;
        
        public string LastName;
        
        public string FirstName;
        
        public long Identifier;
        
        public long DeliveryCostAmount;
        
        public long EstThirdPartyDeliveryCostAmount;
        
        public long ProductionCostAmount;
        
        public long ProductionTaxAmount;
        
        public long VolumeDiscount;
        
        public long PromoDiscount;
        
        public long MPPDiscount;
        
        public long DeliveryAddressId;
        
        public long LastUpdateTime;
        
        public long CreationTime;
        
        public int State;
        
        public int ShippingType;
        
        public string ClientTag;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/2003/08/Belmevelservices")]
    public class Order {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Shipment", IsNullable=false)]
        public Shipment[] Shipments;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Document", IsNullable=false)]
        public Document[] Documents;
        
        /// <summary>
        /// As with Tax, the field and item names match, giving Contact elements nested inside a
        /// Contact wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Contact", IsNullable=false)]
        public Contact[] Contact;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomField", IsNullable=false)]
        public CustomField[] CustomFields;
        
        public Payment Payment;
        
        public long Identifier;
        
        public int OrderStatus;
        
        public long UserId;
        
        public long OrganizationId;
        
        public long SystemId;
        
        public string ProduceByDate;
        
        public int ProofType;
        
        public long ProofContactId;
        
        public string ProofBranchId;
        
        public string Gtn;
        
        public bool MailSent;
        
        public int FulfillmentTypeId;
        
        public int PaymentCaptureTypeId;
        
        public int PrintJobTransmissionTypeId;
        
        public bool IsPricingVisible;
        
        public bool IsInvoiced;
        
        public bool OrderCompletionEmailEnabled;
        
        public bool OrderSurveyLinkEnabled;
        
        public bool OrderConfirmationEmailEnabled;
        
        public string SpecialInstructions;
        
        public int State;
        
        public string CommissionIdentifier;
        
        public string DiscountDescription;
        
        public long LastUpdateTime;
        
        public long CreationTime;
        
        /// <summary>
        /// Unlike the long amount fields in these types, this amount is a double.
        /// </summary>
        public double MinimumAllowableOrderAmount;        
        
        public string AffiliateCode;
        
        public string PromotionCode;
    }

    /// <summary>
    /// XmlRoot fixes the element name and namespace used when this header is serialized on its own
    /// as a root element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/2003/08/Belmevelservices")]
    [System.Xml.Serialization.XmlRootAttribute("SecurityHeader", Namespace="http://services.example/2003/08/Belmevelservices", IsNullable=false)]
    public class SecurityHeader : SoapHeader {
        
        public string Ticket;
        
        public int e;
        
    }
}
