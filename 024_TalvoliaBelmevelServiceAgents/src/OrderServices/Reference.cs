/*
 * Gives client code a typed way to call five remote operations (pricing and submitting an order,
 * fetching a pricing grid, fetching synchronization times and a liveness check) and defines the
 * XML-serializable types those calls exchange. Each synchronous method packs its arguments into an
 * object array in parameter order, hands it to the base protocol's Invoke under the operation
 * name, and casts the first element of the returned array to the declared result type. The
 * Begin/End pairs do the same work asynchronously through BeginInvoke and EndInvoke. Headers are
 * not parameters: callers set the SecurityHeaderValue and StatisticsHeaderValue fields on the
 * proxy before a call, and the operations that declare them read those fields by name at call
 * time. The data classes are public-field holders whose XML markers decide whether each field
 * becomes an attribute or a child element.
 */
namespace Talvolia.Belmevel.ServiceAgents.OrderServices {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Client proxy for the OrderServices endpoint. Every operation is document/literal and
    /// wrapped, in the Belmevelservices namespace. The action URIs, operation names and namespace
    /// must match the service exactly or the request is not recognized.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="OrderServicesSoap", Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class OrderServices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Every one of the five operations names this field in a SoapHeader attribute, so renaming
        /// it breaks all of them. Set it before calling; nothing in this class resets it, so the
        /// same value keeps going out on later calls from the same proxy.
        /// </summary>
        public SecurityHeader SecurityHeaderValue;
        
        /// <summary>
        /// Only SubmitOrder declares this header, so a value set here goes out with submissions and
        /// is not sent by the other four operations.
        /// </summary>
        public StatisticsHeader StatisticsHeaderValue;
        
        /// <summary>
        /// The constructor only sets the default endpoint, a local address; assign Url after
        /// construction to send the same calls to another server.
        /// </summary>
        public OrderServices() {
            this.Url = "http://localhost/BelmevelWebServicesV2_0/OrderServices.asmx";
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvolia.com/2003/08/Belmevelservices/PriceOrder", RequestNamespace="http://www.talvolia.com/2003/08/Belmevelservices", ResponseNamespace="http://www.talvolia.com/2003/08/Belmevelservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Order PriceOrder(Order order, string clientVersion, string clientId) {
            object[] results = this.Invoke("PriceOrder", new object[] {
                        order,
                        clientVersion,
                        clientId});
            return ((Order)(results[0]));
        }
        
        /// <summary>
        /// Starts the same PriceOrder exchange without blocking; because the operation name is the
        /// same, the same header and serialization settings apply. The callback runs when the
        /// response arrives, and asyncState comes back through the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginPriceOrder(Order order, string clientVersion, string clientId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PriceOrder", new object[] {
                        order,
                        clientVersion,
                        clientId}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginPriceOrder. It blocks until the response
        /// is in, and any failure of the call is thrown here rather than from the Begin method.
        /// </summary>
        public Order EndPriceOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Order)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("StatisticsHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvolia.com/2003/08/Belmevelservices/SubmitOrder", RequestNamespace="http://www.talvolia.com/2003/08/Belmevelservices", ResponseNamespace="http://www.talvolia.com/2003/08/Belmevelservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Order SubmitOrder(Order order, string clientVersion, string clientId) {
            object[] results = this.Invoke("SubmitOrder", new object[] {
                        order,
                        clientVersion,
                        clientId});
            return ((Order)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of SubmitOrder; both headers are taken from the proxy fields as they
        /// stand when the call begins.
        /// </summary>
        public System.IAsyncResult BeginSubmitOrder(Order order, string clientVersion, string clientId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitOrder", new object[] {
                        order,
                        clientVersion,
                        clientId}, callback, asyncState);
        }
        
        /// <summary>
        /// Pair with the IAsyncResult from BeginSubmitOrder only; mixing results from another
        /// operation's Begin method does not yield an Order.
        /// </summary>
        public Order EndSubmitOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Order)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvolia.com/2003/08/Belmevelservices/GetPricingGrid", RequestNamespace="http://www.talvolia.com/2003/08/Belmevelservices", ResponseNamespace="http://www.talvolia.com/2003/08/Belmevelservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SkuWrapper[] GetPricingGrid(string clientVersion, string clientId) {
            object[] results = this.Invoke("GetPricingGrid", new object[] {
                        clientVersion,
                        clientId});
            return ((SkuWrapper[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPricingGrid(string clientVersion, string clientId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPricingGrid", new object[] {
                        clientVersion,
                        clientId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginGetPricingGrid and applies the same array cast, with the same null case.
        /// </summary>
        public SkuWrapper[] EndGetPricingGrid(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SkuWrapper[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvolia.com/2003/08/Belmevelservices/GetSynchronizationData", RequestNamespace="http://www.talvolia.com/2003/08/Belmevelservices", ResponseNamespace="http://www.talvolia.com/2003/08/Belmevelservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SynchronizationData GetSynchronizationData() {
            object[] results = this.Invoke("GetSynchronizationData", new object[0]);
            return ((SynchronizationData)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSynchronizationData(System.AsyncCallback callback, object asyncState) {
            // Asynchronous form of GetSynchronizationData, again with an empty argument array.
            return this.BeginInvoke("GetSynchronizationData", new object[0], callback, asyncState);
        }
        
        public SynchronizationData EndGetSynchronizationData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SynchronizationData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvolia.com/2003/08/Belmevelservices/isAlive", RequestNamespace="http://www.talvolia.com/2003/08/Belmevelservices", ResponseNamespace="http://www.talvolia.com/2003/08/Belmevelservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool isAlive(bool testB2B, bool testEAS) {
            object[] results = this.Invoke("isAlive", new object[] {
                        testB2B,
                        testEAS});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of isAlive; finish it with EndisAlive to get the boolean.
        /// </summary>
        public System.IAsyncResult BeginisAlive(bool testB2B, bool testEAS, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isAlive", new object[] {
                        testB2B,
                        testEAS}, callback, asyncState);
        }
        
        public bool EndisAlive(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
    
    /// <summary>
    /// Deriving from SoapHeader is what lets the proxy attach this object as a SOAP header; the
    /// root marker gives the header element the service namespace.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices", IsNullable=false)]
    public class StatisticsHeader : System.Web.Services.Protocols.SoapHeader {
        
        /// <summary>
        /// Written as a child element; a null value leaves it out of the header.
        /// </summary>
        public Application Application;
        
        /// <summary>
        /// Each entry becomes its own Statistic element inside a wrapper element named Statistics.
        /// </summary>
        public Statistic[] Statistics;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class Application {
        
        /// <summary>
        /// Both fields of Application are written as XML attributes of its element, not as child
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ApplicationKey;
        
        /// <summary>
        /// Being a DateTime value type, this attribute is always written, even when never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime InstallDate;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class SynchronizationData {
        
        /// <summary>
        /// All three values come back as strings and are not parsed here, so any conversion to a
        /// date or time, and the format it needs, is left to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CurrentTime;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriraVikCutOffTime;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PriraVikBranchCurrentTime;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class SkuWrapper {
        
        /// <summary>
        /// A pricing-grid row, with all three fields carried as attributes of one element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SkuCode;
        
        /// <summary>
        /// Price is a whole number of type long; no conversion to a decimal amount happens in this
        /// type.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long Price;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Threshold;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class Statistic {
        
        /// <summary>
        /// Sequence has no attribute marker, so it becomes a child element while Key and Value are
        /// attributes; one Statistic is therefore an element with two attributes and one child.
        /// </summary>
        public int Sequence;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class Payment {
        
        /// <summary>
        /// Nested objects are written as child elements and omitted when null, while every
        /// value-type field below is always written, with 0 or false when unset.
        /// </summary>
        public CustomField CustomField;
        
        public ContactInfo ContactInfo;
        
        /// <summary>
        /// Identifiers here and in the other types are plain longs, so an unset one is sent as 0
        /// rather than omitted.
        /// </summary>
        public long Identifier;
        
        public long UserId;
        
        public int PaymentType;
        
        public int CardType;
        
        public string AccountNumber;
        
        public string ExpirationMonth;
        
        public string ExpirationYear;
        
        public string BillToName;
        
        public string OtherPaymentDesc;
        
        public string CasPoNumber;
        
        public bool Billable;
        
        public long BillingAddressId;
        
        public long P2kPaymentId;
        
        public int State;
        
        /// <summary>
        /// Creation and update times are raw long values, not DateTime, and nothing here converts
        /// them.
        /// </summary>
        public long LastUpdateTime;
        
        public long CreationTime;
        
        public string PromotionCode;
        
        public string PriraVikAccountNumber;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class CustomField {
        
        /// <summary>
        /// The value-type fields of this type are always written, so a CustomField sent with only a
        /// name and value still carries zeros for the rest.
        /// </summary>
        public string CustomName;
        
        public string CustomValue;
        
        public string Label;
        
        public int Precedence;
        
        public int State;
        
        public long Identifier;
        
        public long LastUpdateTime;
        
        public long CreationTime;
        
        public int Type;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class ContactInfo {
        
        /// <summary>
        /// Payment and Contact both embed this same type for address and contact details.
        /// </summary>
        public long Identifier;
        
        public string Addressee;
        
        public int AddressTypeId;
        
        public string City;
        
        public string Email;
        
        public string Fax;
        
        public string AddressLine1;
        
        public string AddressLine2;
        
        public string Locale;
        
        public string Phone;
        
        public string PhoneExtension;
        
        public string PostalCode;
        
        public string StateProvince;
        
        public int State;
        
        public long LastUpdateTime;
        
        public long CreationTime;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class Contact {
        
        public int Precedence;
        
        public int State;
        
        public string CompanyName;
        
        public string FirstName;
        
        public string LastName;
        
        public string EMailCC;
        
        public string EMailBCC;
        
        public long ContactAddressId;
        
        public long LastUpdateTime;
        
        public long CreationTime;
        
        public long Identifier;
        
        /// <summary>
        /// Written as a nested child element, the same shape Payment uses.
        /// </summary>
        public ContactInfo ContactInfo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class PrintableFile {
        
        public long Identifier;
        
        public string Name;
        
        public string OriginalFileName;
        
        public string FileServiceId;
        
        /// <summary>
        /// Page count and print time are longs, while color, size, sides and finishing options are
        /// free strings with no validation here.
        /// </summary>
        public long NumberOfPages;
        
        public long EstimatedPrintSeconds;
        
        public string PrintColor;
        
        public string PaperSize;
        
        public string NumberOfSides;
        
        public string Cutting;
        
        public string Folding;
        
        public string SpecialInstructions;
        
        public string PaperWeight;
        
        public long CreationTime;
        
        public long LastUpdateTime;
        
        public int State;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class SKUType {
        
        /// <summary>
        /// Every field of SKUType is an XML attribute, so a SKUType is one element with no
        /// children.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Code;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsDiscountable;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsTaxExempt;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description;
        
        /// <summary>
        /// Weight is the only floating-point field among the pricing types; the money-like fields
        /// are all long.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Weight;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class SKU {
        
        /// <summary>
        /// SKUType is the one child element here; every other field of SKU is written as an
        /// attribute of the SKU element.
        /// </summary>
        public SKUType SKUType;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long UnitPrice;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Quantity;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Impressions;
        
        /// <summary>
        /// Cost and discount fields are longs written as attributes; no arithmetic between them
        /// happens in this type.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long TotalCost;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long SkuDiscount;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long InvoiceDiscount;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SkuDiscountType;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsTaxExempt;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long BaseRetailPrice;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class SKUGroup {
        
        /// <summary>
        /// By default the array is written as an element named SKU that wraps one SKU element per
        /// entry; a null array leaves it out.
        /// </summary>
        public SKU[] SKU;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long SkuGroupId;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int InvoiceDiscountType;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class Document {
        
        /// <summary>
        /// A Document nests a SKUGroup and a list of printable files; ShipmentItem in turn nests a
        /// Document plus its own SKUGroup.
        /// </summary>
        public SKUGroup SKUGroup;
        
        public PrintableFile[] PrintableFiles;
        
        public long Identifier;
        
        public string DocumentName;
        
        public string DocumentDescription;
        
        public long PricingSkuGroupId;
        
        public long Price;
        
        public string PriceDescription;
        
        /// <summary>
        /// Both Document and PrintableFile carry an EstimatedPrintSeconds value, and nothing here
        /// relates the two.
        /// </summary>
        public long EstimatedPrintSeconds;

        public string KOIN;
        
        public string Organization;
        
        public string Stapling;
        
        public string Drilling;
        
        public string Binding;
        
        public string FrontCover;
        
        public string BackCover;
        
        public string SpecialInstructions;
        
        public int State;
        
        public long LastUpdateTime;
        
        public long CreationTime;
        
        public string ClientTag;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class ShipmentItem {
        
        /// <summary>
        /// A ShipmentItem carries both a nested Document and a separate DocumentId field; nothing
        /// in this type keeps the two in step.
        /// </summary>
        public Document Document;
        
        public SKUGroup SKUGroup;
        
        public long Identifier;
        
        public long DocumentId;
        
        public long TransactionalSkuGroupId;
        
        public int Quantity;
        
        public int State;
        
        public long LastUpdateTime;
        
        public long CreationTime;
        
        public string ClientTag;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class CourierInfo {
        
        public int CourierType;
        
        public string AccountNumber;
        
        public int Priority;
        
        public string CourierName;
        
        public string TrackingNumber;
        
        /// <summary>
        /// PickupDate is always written because DateTime is a value type, so an unset pickup goes
        /// out as DateTime.MinValue.
        /// </summary>
        public System.DateTime PickupDate;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class TaxRate {
        
        public string TaxType;
        
        public string JurisdictionType;
        
        public string StateCode;
        
        public string CityName;
        
        public string ZipCode;
        
        public string GeoCode;
        
        /// <summary>
        /// Rate is an int; this type applies no scaling or conversion to it.
        /// </summary>
        public int Rate;

        public string JurisdictionName;
    }
}
