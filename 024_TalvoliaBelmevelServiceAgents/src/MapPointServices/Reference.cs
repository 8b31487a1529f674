/*
 * Acts as a SOAP-over-HTTP client for a remote location, directions and map service, and defines
 * the XML-serialized classes that carry its arguments and replies. Each remote operation has a
 * blocking method and a Begin/End pair. All three call the base class's Invoke, BeginInvoke or
 * EndInvoke with the operation name, so the asynchronous pair reuses the SOAP metadata declared on
 * the blocking method. An instance's Url and SecurityHeaderValue are shared by every call, and
 * every operation sends that header, so callers set both before calling. Replies come back as the
 * nested _s classes: routes hold locations, maps and segments, and locations hold availability
 * data.
 */
namespace Talvolia.Belmevel.ServiceAgents.MapPointServices {
    /// <summary>
    /// The debugger steps over these methods instead of into them, and the designer category makes
    /// the class open as code rather than on a design surface.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MappingServicesSoap", Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class MappingServices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Each operation whose SoapHeaderAttribute names this field sends its current value as a
        /// SOAP header when the request is made. Setting it once on an instance therefore affects
        /// all later calls, and renaming the field without changing those attribute strings breaks
        /// the binding.
        /// </summary>
        public SecurityHeader SecurityHeaderValue;

        public MappingServices() {
            // This is only a default: code that targets another server sets Url after construction
            // and before the first call.
            this.Url = "http://localhost/MapPointServicesV2_0/MappingServices.asmx";
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvolia.com/2003/08/Belmevelservices/FindNearbyLocations", RequestNamespace="http://www.talvolia.com/2003/08/Belmevelservices", ResponseNamespace="http://www.talvolia.com/2003/08/Belmevelservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public LocationResult_s FindNearbyLocations(string address, string city, string zip, string stateAbbrv, int imageToRenderHeight, int imageToRenderWidth, string requestedDate, double zoom, double panX, double panY, double radius, int startIndex, string clientVersion, string clientId) {
            // Invoke looks up the SOAP metadata of the method named by the string, writes each
            // array entry as its own body element (Bare, Literal), posts the request and blocks
            // for the reply. The array order must match the parameter list, and a SOAP fault from
            // the server surfaces as a SoapException.
            object[] results = this.Invoke("FindNearbyLocations", new object[] {
                        address,
                        city,
                        zip,
                        stateAbbrv,
                        imageToRenderHeight,
                        imageToRenderWidth,
                        requestedDate,
                        zoom,
                        panX,
                        panY,
                        radius,
                        startIndex,
                        clientVersion,
                        clientId});
            // The method has no ref or out parameters, so the deserialized return value is the
            // only entry in results.
            return ((LocationResult_s)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The callback runs when it finishes, and
        /// asyncState comes back unchanged as IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginFindNearbyLocations(string address, string city, string zip, string stateAbbrv, int imageToRenderHeight, int imageToRenderWidth, string requestedDate, double zoom, double panX, double panY, double radius, int startIndex, string clientVersion, string clientId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindNearbyLocations", new object[] {
                        address,
                        city,
                        zip,
                        stateAbbrv,
                        imageToRenderHeight,
                        imageToRenderWidth,
                        requestedDate,
                        zoom,
                        panX,
                        panY,
                        radius,
                        startIndex,
                        clientVersion,
                        clientId}, callback, asyncState);
        }
        
        public LocationResult_s EndFindNearbyLocations(System.IAsyncResult asyncResult) {
            // Blocks until the request started by BeginFindNearbyLocations completes and rethrows
            // any error it hit. The IAsyncResult passed in must be the one that Begin call
            // returned.
            object[] results = this.EndInvoke(asyncResult);
            return ((LocationResult_s)(results[0]));
        }
        
        /// <summary>
        /// Takes both ends as coordinates, unlike GetPointToPointDrivingDirections, which takes
        /// addresses; both replies deserialize to Route_s.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvolia.com/2003/08/Belmevelservices/GetDrivingDirections", RequestNamespace="http://www.talvolia.com/2003/08/Belmevelservices", ResponseNamespace="http://www.talvolia.com/2003/08/Belmevelservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public Route_s GetDrivingDirections(
                    double startLatitude,
                    double startLongitude,
                    double endLatitude,
                    double endLongitude,
                    int mapHeight,
                    int mapWidth,
                    double zoom,
                    string clientVersion,
                    string clientId) {
            // The same ordering rule holds: the nine values go out in this order as nine separate
            // body elements.
            object[] results = this.Invoke("GetDrivingDirections", new object[] {
                        startLatitude,
                        startLongitude,
                        endLatitude,
                        endLongitude,
                        mapHeight,
                        mapWidth,
                        zoom,
                        clientVersion,
                        clientId});
            return ((Route_s)(results[0]));
        }
        
        /// <summary>
        /// Shares the metadata, header and argument order of GetDrivingDirections, because
        /// BeginInvoke resolves the operation by the same name.
        /// </summary>
        public System.IAsyncResult BeginGetDrivingDirections(double startLatitude, double startLongitude, double endLatitude, double endLongitude, int mapHeight, int mapWidth, double zoom, string clientVersion, string clientId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDrivingDirections", new object[] {
                        startLatitude,
                        startLongitude,
                        endLatitude,
                        endLongitude,
                        mapHeight,
                        mapWidth,
                        zoom,
                        clientVersion,
                        clientId}, callback, asyncState);
        }
        
        /// <summary>
        /// Call only with the IAsyncResult from BeginGetDrivingDirections; a fault raised during
        /// the request is thrown here.
        /// </summary>
        public Route_s EndGetDrivingDirections(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Route_s)(results[0]));
        }

        /// <summary>
        /// Each SearchAddress_s is serialized as a nested element holding its four strings, and a
        /// null string field is left out of the XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvolia.com/2003/08/Belmevelservices/GetPointToPointDrivingDirections", RequestNamespace="http://www.talvolia.com/2003/08/Belmevelservices", ResponseNamespace="http://www.talvolia.com/2003/08/Belmevelservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public Route_s GetPointToPointDrivingDirections(SearchAddress_s sourceAddress,
                    SearchAddress_s destAddress,
                    int mapHeight,
                    int mapWidth,
                    double zoom,
                    string clientVersion,
                    string clientId) {
            // sourceAddress must stay first and destAddress second, since position is the only
            // thing that maps each entry to its parameter.
            object[] results = this.Invoke("GetPointToPointDrivingDirections", new object[] {
                        sourceAddress,
                        destAddress,
                        mapHeight,
                        mapWidth,
                        zoom,
                        clientVersion,
                        clientId});
            return ((Route_s)(results[0]));
        }
        
        /// <summary>
        /// Uses the GetPointToPointDrivingDirections metadata, so changing that method's attributes
        /// also changes this request.
        /// </summary>
        public System.IAsyncResult BeginGetPointToPointDrivingDirections(SearchAddress_s sourceAddress, SearchAddress_s destAddress, int mapHeight, int mapWidth, double zoom, string clientVersion, string clientId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPointToPointDrivingDirections", new object[] {
                        sourceAddress,
                        destAddress,
                        mapHeight,
                        mapWidth,
                        zoom,
                        clientVersion,
                        clientId}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the single result to Route_s just as the blocking call does.
        /// </summary>
        public Route_s EndGetPointToPointDrivingDirections(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Route_s)(results[0]));
        }
        
        /// <summary>
        /// Unlike the other four operations, this one sends no clientVersion or clientId argument,
        /// only image size, pan, zoom and the last center coordinates.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvolia.com/2003/08/Belmevelservices/GetMap", RequestNamespace="http://www.talvolia.com/2003/08/Belmevelservices", ResponseNamespace="http://www.talvolia.com/2003/08/Belmevelservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public Map_s GetMap(int imageHeight, int imageWidth, double panX, double panY, double zoom, double lastCenterLatitude, double lastCenterLongitude) {
            // All seven values are value types, so none can be null, and an unset one goes out as
            // 0.
            object[] results = this.Invoke("GetMap", new object[] {
                        imageHeight,
                        imageWidth,
                        panX,
                        panY,
                        zoom,
                        lastCenterLatitude,
                        lastCenterLongitude});
            return ((Map_s)(results[0]));
        }
        
        /// <summary>
        /// Like the other Begin methods, it returns at once and leaves the reply to EndGetMap.
        /// </summary>
        public System.IAsyncResult BeginGetMap(int imageHeight, int imageWidth, double panX, double panY, double zoom, double lastCenterLatitude, double lastCenterLongitude, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMap", new object[] {
                        imageHeight,
                        imageWidth,
                        panX,
                        panY,
                        zoom,
                        lastCenterLatitude,
                        lastCenterLongitude}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Map_s the server sent for the request started by BeginGetMap.
        /// </summary>
        public Map_s EndGetMap(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Map_s)(results[0]));
        }
        
        /// <summary>
        /// Takes the same fourteen parameters in the same order as FindNearbyLocations, but the
        /// reply is read as Map_s instead of LocationResult_s.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvolia.com/2003/08/Belmevelservices/GetMapTemp", RequestNamespace="http://www.talvolia.com/2003/08/Belmevelservices", ResponseNamespace="http://www.talvolia.com/2003/08/Belmevelservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public Map_s GetMapTemp(string address, string city, string zip, string stateAbbrv, int imageToRenderHeight, int imageToRenderWidth, string requestedDate, double zoom, double panX, double panY, double radius, int startIndex, string clientVersion, string clientId) {
            // Both operations send identical argument lists, so only the operation name selects
            // which result type comes back.
            object[] results = this.Invoke("GetMapTemp", new object[] {
                        address,
                        city,
                        zip,
                        stateAbbrv,
                        imageToRenderHeight,
                        imageToRenderWidth,
                        requestedDate,
                        zoom,
                        panX,
                        panY,
                        radius,
                        startIndex,
                        clientVersion,
                        clientId});
            return ((Map_s)(results[0]));
        }
        
        /// <summary>
        /// Starts GetMapTemp asynchronously with the same argument order as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginGetMapTemp(string address, string city, string zip, string stateAbbrv, int imageToRenderHeight, int imageToRenderWidth, string requestedDate, double zoom, double panX, double panY, double radius, int startIndex, string clientVersion, string clientId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMapTemp", new object[] {
                        address,
                        city,
                        zip,
                        stateAbbrv,
                        imageToRenderHeight,
                        imageToRenderWidth,
                        requestedDate,
                        zoom,
                        panX,
                        panY,
                        radius,
                        startIndex,
                        clientVersion,
                        clientId}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the GetMapTemp request and casts its only result to Map_s.
        /// </summary>
        public Map_s EndGetMapTemp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Map_s)(results[0]));
        }
    }
    
    /// <summary>
    /// Deriving from SoapHeader is what lets an instance travel in the SOAP header rather than the
    /// body. The element is written in the service namespace, and IsNullable=false means no nil
    /// root element is written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices", IsNullable=false)]
    public class SecurityHeader : System.Web.Services.Protocols.SoapHeader {
        
        /// <summary>
        /// A null Ticket is left out of the header XML, not sent as an empty element.
        /// </summary>
        public string Ticket;

        /// <summary>
        /// On the wire this field appears as an element named "e", not ApplicationId. The field can
        /// be renamed safely, but changing the attribute breaks the agreement with the server. If
        /// it is never set, it is sent as 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("e")]
        public int ApplicationId;
    }
    
    /// <summary>
    /// Built by the caller as an input to GetPointToPointDrivingDirections; each of its four
    /// strings is optional in the XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class SearchAddress_s {
        
        public string Address;
        
        public string City;
        
        public string State;
        
        public string Zip;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class RouteSegment_s {
        
        /// <summary>
        /// Each segment can carry its own map, in addition to the RouteMap of the whole route.
        /// </summary>
        public Map_s RouteSegmentMap;
        
        public string Instructions;
        
        public long DriveTime;
        
        public double Distance;
    }
    
    /// <summary>
    /// Returned directly by GetMap and GetMapTemp and nested in Route_s and RouteSegment_s. It can
    /// carry both a URL and raw bytes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class Map_s {
        
        public string URL;

        public double ZoomLevel;

        public int Scale;
        
        public int Width;
        
        public int Height;
        
        public double PanX;
        
        public double PanY;
        
        /// <summary>
        /// Bytes travel as base64 text in the XML, which grows the payload by about a third: 3
        /// bytes become 4 characters, and 300 KB becomes about 400 KB.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Bytes;
    }

    /// <summary>
    /// Both driving-directions operations return this type; the route-wide totals sit beside the
    /// per-segment list.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class Route_s {
        
        public Location_s StartLocation;
        
        public Location_s EndLocation;
        
        public Map_s RouteMap;
        
        /// <summary>
        /// Serialized as a RouteSegments wrapper element that holds one child element per segment,
        /// in order.
        /// </summary>
        public RouteSegment_s[] RouteSegments;
        
        public long DriveTime;
        
        public double DriveDistance;
    }
    
    /// <summary>
    /// Used for the start and end of a route and can also carry business, contact and availability
    /// details.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class Location_s {
        
        /// <summary>
        /// Latitude and Longitude are plain doubles, so if either element is missing from a reply
        /// it reads as 0, which looks the same as a real zero.
        /// </summary>
        public double Latitude;
        
        public double Longitude;
        
        public string AddressLine1;
        
        public string AddressLine2;
        
        public string City;
        
        public string State;
        
        public string PostalCode;
        
        public string PhoneNumber;
        
        public string PhoneExtension;
        
        public string FaxNumber;
        
        public string FaxExtension;
        
        public string Email;
        
        public string Locale;
        
        public string BusinessId;
        
        public string BusinessName;
        
        public string BusinessUrl;
        
        /// <summary>
        /// Like the other int and double fields here, it is never null; if absent, it defaults to
        /// 0.
        /// </summary>
        public int MapNumber;
        
        public string HoursOfOperation;
        
        public double Distance;
        
        public CenterAvailability_s CenterAvailability;
    }
    
    /// <summary>
    /// Hangs off Location_s.CenterAvailability and is null when the reply carries no such element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class CenterAvailability_s {
        
        public PrintLocationHours_s PrintLocationHours;
        
        /// <summary>
        /// Serialized as a wrapper element with one child per entry, next to the single
        /// PrintLocationHours value above.
        /// </summary>
        public PrintLocationHours_s[] OpenTimeForWeek;
        
        public bool Available;
        
        public string Comments;
        
        /// <summary>
        /// An absent element reads as 0 here, and Available as false, so callers cannot tell a
        /// missing value from a sent one.
        /// </summary>
        public int AvailabilityReasonCode;
    }
}
