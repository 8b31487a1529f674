/*
 * Checks that ExceptionHandler.TranslateException turns a SOAP fault built from a known exception
 * back into that exception type, and rethrows any other fault unchanged.
 */
using System.Web.Services.Protocols;
using System.Xml;
using Talvolia.Belmevel.Web.Services;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	public class WebServicesTests
	{
		[Fact]
		public void FaultNamingItsClassIsThrownAsThatException()
		{
			TicketExpiredException sent = new TicketExpiredException();
			// Builds the fault from the exception's own Message, Code and Detail.
			SoapException received = new SoapException(sent.Message, sent.Code, "", sent.Detail);

			TicketExpiredException thrown = Assert.Throws<TicketExpiredException>(() => ExceptionHandler.TranslateException(received));
			Assert.Equal("Security ticket has expired.", thrown.Details);
		}

		[Fact]
		public void FaultWithoutAKnownClassIsRethrownAsIs()
		{
			// An empty detail element names no exception class, so the test expects the same fault
			// object back.
			XmlNode detail = new XmlDocument().CreateNode(XmlNodeType.Element, "detail", "");
			SoapException received = new SoapException("server down", SoapException.ServerFaultCode, "", detail);

			Assert.Same(received, Assert.Throws<SoapException>(() => ExceptionHandler.TranslateException(received)));
		}
	}
}
