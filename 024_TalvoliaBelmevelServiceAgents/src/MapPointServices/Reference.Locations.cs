/*
 * Defines two XML-serializable data shapes in the service's XML namespace that carry location data
 * between this client and the web service: an opening-hours record described by fields such as
 * branch, day of week and start and end minutes, and a search result that bundles a source
 * location, a map, nearby locations and counters. Neither class has XML attribute markers on its
 * fields, so XmlSerializer writes every field as a child element.
 */
namespace Talvolia.Belmevel.ServiceAgents.MapPointServices {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class PrintLocationHours_s {
        
        public int OpenStatus;
        
        public string BranchId;
        
        public int DayOfWeek;
        
        /// <summary>
        /// DateTime is a value type, so XmlSerializer always writes this field; an unset value goes
        /// out as DateTime.MinValue rather than being left out.
        /// </summary>
        public System.DateTime DateApplied;
        
        public int StartTimeInMinutes;
        
        public int EndTimeInMinutes;
        
        public string Comment;
        
        public string TimezoneId;
        
        public System.DateTime EffectiveStartDate;
        
        public System.DateTime EffectiveEndDate;
        
        public string HoursType;
        
        public string ScheduleType;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/2003/08/Belmevelservices")]
    public class LocationResult_s {
        
        public Location_s SourceLocation;
        
        public Map_s ResultsMap;
        
        /// <summary>
        /// A null array is left out of the XML, while an empty array is written as an element with
        /// no entries.
        /// </summary>
        public Location_s[] NearbyLocations;
        
        public int TotalNumberOfLocations;
        
        public int NumberOfLocations;
        
        public int SearchRadius;
        
        public int IndexOfResults;
    }
}
