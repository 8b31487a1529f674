/*
 * Applies an XSL stylesheet held in one XmlDocument to another XmlDocument and returns the
 * transformed output as a string. The stylesheet is read through a node reader and loaded fresh on
 * each call. The result is written by a text writer into a StringBuilder.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.IO;
using System.Security.Policy;

namespace Talvolia.Belmevel.Common
{
     public abstract class XmlCommon
     {
          public static string RunXslTransform(XmlDocument xmlData, XmlDocument xslDocument)
          {

               if (xmlData == null)
                    throw new ArgumentNullException("xmlData");
               if (xslDocument == null)
                    throw new ArgumentNullException("xslDocument");

               XmlReader comparerReader = new XmlNodeReader(xslDocument);

               XslTransform myXslTransform = new XslTransform();
               XmlUrlResolver resolver = new XmlUrlResolver();
               Evidence myEvidence = new Evidence();
               myXslTransform.Load(comparerReader, resolver, myEvidence);

               // Create an XsltArgumentList.
               XsltArgumentList xslArgs = new XsltArgumentList();

               // Transform the document and write the output to a string.
               StringBuilder sb = new StringBuilder();
               XmlTextWriter transformedTextWriter = new XmlTextWriter(new StringWriter(sb));

               myXslTransform.Transform(xmlData, xslArgs, transformedTextWriter, resolver);
               // Closing the writer flushes its buffered output into the StringBuilder. Reading sb
               // before this could miss the end of the result.
               transformedTextWriter.Close();

               return sb.ToString();
          }
     }
}
