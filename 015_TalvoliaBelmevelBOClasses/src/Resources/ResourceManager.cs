/*
 * Loads XML documents stored as manifest resources. Names are resolved against the namespace of a
 * given type inside that type's assembly, and GetLocalXmlResourceFile uses this class's own
 * namespace.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;

namespace Talvolia.Belmevel.BO.Classes.Resources
{
	/// <summary>
	/// Summary description for ResourceManager.
	/// </summary>
	public abstract class ResourceManager
	{

		public static XmlDocument GetEmbeddedXmlFile(Type sameLocationType, string fileName)
		{
			if(sameLocationType == null)
				throw new ArgumentNullException("sameLocationType");
			// An empty name is rejected the same way as null.
			if(fileName == null || fileName == string.Empty)
				throw new ArgumentNullException("fileName");

			Stream strResource = sameLocationType.Assembly.GetManifestResourceStream(sameLocationType, fileName);

			if(strResource != null)
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, loading does not fetch external DTDs or entities.
				doc.XmlResolver = null;
				try
				{
					doc.Load(strResource);
				}
				catch(Exception x)
				{
					// Parse failures are rethrown with the full resource name and assembly,
					// keeping the original error as the inner exception.
					throw new Exception("Failed to parse embedded resource file '" + sameLocationType.Namespace + "." + fileName + "' " +
						"from the " + sameLocationType.Assembly.GetName().Name + " assembly as an " +
						doc.GetType().Name + " object.", x);
				}
				return doc;
			}
			else
				throw new Exception("Specified file name '" + fileName + "' could not be found as an embedded resource in the "
							+ sameLocationType.Namespace + " namespace.");
		}

		public static XmlDocument GetLocalXmlResourceFile(string fileName)
		{
			// Looks the file up as Talvolia.Belmevel.BO.Classes.Resources.<fileName> in this
			// assembly.
			return GetEmbeddedXmlFile(typeof(ResourceManager), fileName);
		}

	}
}
