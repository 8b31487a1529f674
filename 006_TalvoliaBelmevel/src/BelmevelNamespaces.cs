namespace Talvolia.Belmevel
{
	/// <summary>
	/// BelmevelNamespaces is a constants class containing the XML
	/// namespaces used by the Belmevel web services.  The intent of
	/// the class is to allow the Belmevel constants to be reused by
	/// the Belmevel web services .NET code.
	/// </summary>
	public class BelmevelNamespaces
	{
		/// <summary>
		/// Serializers and proxies match the header by this exact string, so changing it breaks the
		/// SOAP header on both ends.
		/// </summary>
		public const string BelmevelAugust2003 = "http://services.example/2003/08/Belmevelservices";
	}
}
