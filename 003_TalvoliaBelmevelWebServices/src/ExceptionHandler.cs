/*
 * Rebuilds and throws the typed exception named in the ExceptionClass node that the base class
 * writes into a fault's detail. On any failure it throws the received fault instead, so it never
 * returns normally.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	// ExceptionHandler: Rebuilds the typed belmevel exception named in a soap fault's detail and throws it.
	public class ExceptionHandler
	{
		public static void TranslateException(SoapException soapException)
		{
			SoapException translatedException = soapException;
			try
			{
				XmlNamespaceManager namespaceManager = new XmlNamespaceManager(soapException.Detail.OwnerDocument.NameTable);
				// A missing Detail or node raises NullReferenceException, and an unresolvable name
				// makes Type.GetType throw; the catch turns either into rethrowing the original.
				XmlNode exceptionClassNode = soapException.Detail.SelectSingleNode("//ExceptionClass", namespaceManager);
				string exceptionClassName = exceptionClassNode.InnerText;
				Type exceptionType = Type.GetType(exceptionClassName, true);
				if (!typeof(BelmevelSoapExceptionBase).IsAssignableFrom(exceptionType))
				{
					throw soapException;
				}
				object[] constructorArgs = new object[] { soapException };
				translatedException = Activator.CreateInstance(exceptionType, constructorArgs) as SoapException;
				if (translatedException == null)
				{
					throw soapException;
				}
			}
			catch (Exception)
			{
				throw soapException;
			}
			// Kept outside the try so the catch cannot swap the translated exception back for the
			// original.
			throw translatedException;
		}

		public ExceptionHandler()
		{
		}
	}
}
