/*
 * Builds the HTML thank-you page for a placed order by running its summary XML through an embedded
 * XSL stylesheet.
 */
using System.Xml;

using Talvolia.Belmevel.BO.Classes.Resources;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Common;

namespace Talvolia.Belmevel.GUI.ThankYou
{
	/// <summary>
	/// Summary description for ThankYouPage.
	/// </summary>
	public class ThankYouPage
	{
		private IOrder _placedOrder;
		private string _htmlOutputString = null;

		public ThankYouPage(IOrder placedOrder)
		{
			if(placedOrder == null)
			{
				throw new System.ArgumentNullException("placedOrder");
			}
			_placedOrder = placedOrder;
		}


		#region GenerateHTML
		public string GenerateHTML()
		{
			// Only the first call runs the transform; later calls return the cached HTML, even if
			// the order has changed.
			if (_htmlOutputString == null)
			{
				XmlDocument orderSummaryXml = OrderSummary.GetSummaryData(_placedOrder);
				XmlDocument xslFile = Belmevel.BO.Classes.Resources.ResourceManager.GetEmbeddedXmlFile(GetType(), "ThankYouPage.xsl");

				_htmlOutputString = XmlCommon.RunXslTransform(orderSummaryXml, xslFile);
			}

			return _htmlOutputString;
		}
		#endregion
	}
}
