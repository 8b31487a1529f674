/*
 * Serializes a business object to XML and hands it to the diagnostics store as a debug file. The
 * PersistWhenDebug overloads do this only while Diagnostics.InDiagnosticMode is set, and each
 * forwards to the three-argument PersistForDebug. That method picks a serializer from the object's
 * attributes, builds a file name from the context and subject type, and writes the XML.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes
{
	public abstract class DiagnosticUtils
	{
		/// <summary>
		/// All overloads end in PersistForDebug(object, string, Type), which reports every failure
		/// through Trace instead of throwing.
		/// </summary>
		public static void PersistWhenDebug(object businessObject, string contextID, Type subjectType)
		{
			if(Diagnostics.InDiagnosticMode)
			{
				DiagnosticUtils.PersistForDebug(businessObject, contextID, subjectType);
			}
		}

		public static void PersistWhenDebug(object businessObject, Type contextType, Type subjectType)
		{
			if(Diagnostics.InDiagnosticMode)
			{
				DiagnosticUtils.PersistForDebug(businessObject, contextType, subjectType);
			}
		}

		public static void PersistWhenDebug(object businessObject, Type contextType)
		{
			if(Diagnostics.InDiagnosticMode)
			{
				// This overload passes only the context name, so the subject type comes from the
				// object's runtime type, or is null for a null object.
				DiagnosticUtils.PersistForDebug(businessObject, contextType != null ? contextType.Name : null);
			}
		}

		public static void PersistWhenDebug(object businessObject, string contextID)
		{
			// Only this overload skips a null object itself; the others let PersistForDebug reject
			// it and trace the error.
			if(businessObject != null && Diagnostics.InDiagnosticMode)
			{
				DiagnosticUtils.PersistForDebug(businessObject, contextID, businessObject.GetType());
			}
		}

		public static void PersistForDebug(object businessObject, Type contextType, Type subjectType)
		{
			DiagnosticUtils.PersistForDebug(businessObject, contextType != null ? contextType.Name : null, subjectType);
		}

		public static void PersistForDebug(object businessObject, string contextID)
		{
			DiagnosticUtils.PersistForDebug(businessObject, contextID, businessObject != null ? businessObject.GetType() : null);
		}

		public static void PersistForDebug(object businessObject, string contextID, Type subjectType)
		{
			try
			{
				// Thrown inside the try, so a null object ends as a trace line, not an exception
				// to the caller.
				if(businessObject == null)
					throw new ArgumentNullException("businessObject");

				string xml;

				// XmlTypeAttribute is checked first, so a type carrying both attributes goes
				// through the framework XmlSerializer.
				if(businessObject.GetType().IsDefined(typeof(XmlTypeAttribute), true))
				{
					System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(businessObject.GetType());
					StringBuilder sb = new StringBuilder();
					System.IO.StringWriter sw = new System.IO.StringWriter(sb);
					System.Xml.XmlTextWriter xtw = new System.Xml.XmlTextWriter(sw);
					serializer.Serialize(xtw, businessObject);
					xtw.Close();
					xml = (string)sb.ToString();
				}
				else if(businessObject.GetType().IsDefined(typeof(XmlSerializableAttribute), true))
				{
					Talvolia.Belmevel.Serialization.XmlSerializer serializer = new Talvolia.Belmevel.Serialization.XmlSerializer();
					ISerializedData data = serializer.Serialize(businessObject);
					xml = data.ToString();	
				}
				else
				{
					throw new Exception("No serialization method could be determined for type '" + businessObject.GetType().FullName + ".");
				}

				// Reached only when one of the two branches has produced xml.
				string debugFileName = Diagnostics.GetDebugFileName(contextID, subjectType);
				Diagnostics.DefaultInstance.PersistForDebug(xml, debugFileName);
			}
			catch(Exception ex)
			{
				// Any failure ends here, from a missing serializer to a write error, so
				// diagnostics never break the calling code.
				System.Diagnostics.Trace.WriteLine("Failed to persist business object as xml for diagnostics:  " + ex.GetType().FullName + " - " + ex.Message);
			}
		}
	}
}
