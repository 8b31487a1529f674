/*
 * Serializes an object to XML text and hands it to Diagnostics to be written to a debug file. The
 * PersistWhenDebug overloads act only when Diagnostics.InDiagnosticMode is set, while the
 * PersistForDebug overloads act unconditionally. Every path ends in the three-argument
 * PersistForDebug. Before that, a context Type is reduced to its Name, and when no subject type is
 * given, the object's runtime type is used. Failures inside that method, including a null object,
 * are caught and written to Trace, so the serialization and persistence steps never throw to the
 * caller.
 */
namespace Talvolia.Belmevel.ServiceAgents {
	using System;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Text;
    using System.Reflection;
    using Talvolia.Belmevel.Common;
    using Talvolia.Belmevel.Serialization;

	internal abstract class DiagnosticUtils {

        public static void PersistWhenDebug(object businessObject, string contextID, Type subjectType) {
            if (Diagnostics.InDiagnosticMode) {
                PersistForDebug(businessObject, contextID, subjectType);
            }
        }

        public static void PersistWhenDebug(object businessObject, Type contextType, Type subjectType) {
            if (Diagnostics.InDiagnosticMode) {
                PersistForDebug(businessObject, contextType, subjectType);
            }
        }

        public static void PersistWhenDebug(object businessObject, Type contextType) {
            if (Diagnostics.InDiagnosticMode) {
                // Only the context name is passed on, so the subject type becomes the object's
                // runtime type through the two-argument PersistForDebug.
                PersistForDebug(businessObject, (contextType != null) ? contextType.Name : null);
            }
        }

        public static void PersistWhenDebug(object businessObject, string contextID) {
            // Unlike the other overloads, a null object returns here silently instead of reaching
            // the null check and leaving a trace message.
            if (businessObject != null && Diagnostics.InDiagnosticMode) {
                Type subjectType = (businessObject!=null ? businessObject.GetType() : null);
                PersistForDebug(businessObject, contextID, subjectType);
            }
        }

        public static void PersistForDebug(object businessObject, Type contextType, Type subjectType) {
            PersistForDebug(businessObject, (contextType != null) ? contextType.Name : null, subjectType);
        }

        public static void PersistForDebug(object businessObject, string contextID) {
            Type subjectType = (businessObject!=null ? businessObject.GetType() : null);
            PersistForDebug(businessObject, contextID, subjectType);
        }
 
        public static void PersistForDebug(object businessObject, string contextID, Type subjectType) {
            try {
                // Ensure we have an object to persist...
                if (businessObject == null) {
                    throw new ArgumentNullException("businessObject");
                }

                // Serialize the business object to xml...
                string serializedData;
                // Inherit is true, so an attribute on a base class counts. A type carrying both
                // attributes takes this framework-serializer branch because it is tested first.
                if (businessObject.GetType().IsDefined(typeof(System.Xml.Serialization.XmlTypeAttribute), true)) {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(businessObject.GetType());
                    StringBuilder sb = new StringBuilder();
                    StringWriter sw = new StringWriter(sb);
                    XmlTextWriter writer = new XmlTextWriter(sw);
                    serializer.Serialize(writer, businessObject);
                    // Closing the writer flushes its buffered output into sb; reading sb before
                    // this could return incomplete XML.
                    writer.Close();
                    serializedData = sb.ToString();
                } else if (businessObject.GetType().IsDefined(typeof(XmlSerializableAttribute), true)) {
                    // Use our serializer...
                    Talvolia.Belmevel.Serialization.XmlSerializer serializer = new Talvolia.Belmevel.Serialization.XmlSerializer();
                    ISerializedData data = serializer.Serialize(businessObject);
                    serializedData = data.ToString();

                } else {
                    // This exception is caught by the handler below, so an unsupported type yields
                    // only a trace line.
                    throw new Exception("No serialization method could be determined for type '" + businessObject.GetType().FullName + ".");
                }

                // Persist the serialized object...
                string fileName = Diagnostics.GetDebugFileName(contextID, subjectType);
                Diagnostics.DefaultInstance.PersistForDebug(serializedData, fileName);

            } catch (Exception ex) {
                // Only the exception type and message reach the trace; the stack trace is not
                // recorded.
                Trace.WriteLine("Failed to persist business object as xml for diagnostics:  " + ex.GetType().FullName + " - " + ex.Message);
            }
        }
    }
}
