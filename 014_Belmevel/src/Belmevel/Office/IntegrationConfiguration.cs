/*
 * Loads two appSettings values, FPKPrinter and FPKPrinterPort, from FPKMain.exe.config in the
 * directory of the running assembly and exposes them read-only. The constructor rereads the file
 * for each new instance, so a caller that builds one per print job sees the file as it is at that
 * moment.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Belmevel.Office
{
	public class IntegrationConfiguration
	{
		private string _BelmevelPrinterDriverName;
		private string _BelmevelPrinterPortName;

		#region Private Methods
		/// <summary>
		/// Both keys must be present. SelectSingleNode returns null for a missing key, or a key
		/// without a value attribute, and the following line then throws NullReferenceException out
		/// of the constructor. Load likewise throws for a missing or malformed file.
		/// </summary>
		private void GetConfigurationValues()
		{
			XmlDocument xmlDoc = new XmlDocument(); 
			// With no resolver, Load does not fetch external DTDs or entities that the file refers
			// to.
			xmlDoc.XmlResolver = null;
			string xPath       = "appSettings/add[@key=\"FPKPrinter\"]";
			
			// Example: C:\App\Belmevel.Office.dll gives C:\App\FPKMain.exe.config.
			string configFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "FPKMain.exe.config");
			xmlDoc.Load(configFile);

			XmlNode Node = xmlDoc.DocumentElement.SelectSingleNode(xPath);
			this._BelmevelPrinterDriverName = Node.Attributes["value"].InnerText;

			XmlNode Node2 = xmlDoc.DocumentElement.SelectSingleNode("appSettings/add[@key=\"FPKPrinterPort\"]");
			this._BelmevelPrinterPortName = Node2.Attributes["value"].InnerText;
		}	//	end of GetConfigurationValues() method

		#endregion Private Methods

		#region Public Methods
		public IntegrationConfiguration()
		{
			this.GetConfigurationValues();

		}	//	end of class Constructor
		#endregion Public Methods

		#region Public Properties
		public string BelmevelPrinterDriverName
		{
			get {return this._BelmevelPrinterDriverName;}
		}	//	end of BelmevelPrinterDriverName Property

		public string BelmevelPrinterPortName
		{
			get {return this._BelmevelPrinterPortName;}
		}	//	end of BelmevelPrinterPortName Property

		#endregion Public Properties
	}	//	end of class IntegrationConfiguration

}
