using System;
using System.Xml;

using Talvolia.Belmevel.BO.Classes.Resources;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Exceptions;

namespace Talvolia.Belmevel.GUI.UserInterface.ThankYou
{
	/// <summary>
	/// Renders the order summary as HTML for display, saving or printing; one instance serves one
	/// placed order.
	/// </summary>
	public class ThankYouPage
	{
		#region Private members
		IOrder _placedOrder;
		string _htmlOutputString = null;
		#endregion

		#region Constructor
		public ThankYouPage(IOrder placedOrder)
		{
			if (placedOrder == null)
			{
				throw new ArgumentNullException("placedOrder");
			}
			// The stored order is never read again: GenerateHTML always summarizes the active
			// order, so this only rejects a null argument.
			_placedOrder =  placedOrder;
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Generate HTML to print on the "Thank You" page, or save as a file.
		/// </summary>
		/// <returns>String containing HTML output.</returns>
		public string GenerateHTML() 
		{
			// cache html output so we don't need to do this transform more than needed
			if (_htmlOutputString == null)
			{
				// get order summary xml
				XmlDocument summaryNode = OrderSummary.SummarizeActiveOrder();

				// get transform file
				XmlDocument xslt = ResourceManager.GetEmbeddedXmlFile(this.GetType(),"ThankYouPage_v2.xsl");

				// Computed once per instance; later calls return this cached string even if the
				// active order has changed since.
				_htmlOutputString = XmlCommon.RunXslTransform(summaryNode, xslt);
			}
			return _htmlOutputString;
		}
		#endregion
	}
}
