/*
 * Implements the Project add-in. DoPrintJob selects the configured printer through the
 * application's FilePrintSetup and then calls ReportPrint, both by late binding on the application
 * object. Besides that, the class gives OfficeIntegratorBase Project's bar names and ProgID and
 * forwards IDTExtensibility2 events to it. It does not override the control-removal methods.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Office.Core;
using Extensibility;
namespace Belmevel.Office
{
	/// <summary>
	/// The Project Connect add-in
	/// </summary>
	[Guid("43A107A4-FE7D-4397-BBB7-3EC5B69881FF"),
		ProgId("Belmevel.ProjectConnect")]
	public class ProjectConnect: OfficeIntegratorBase, IDTExtensibility2
	{
		#region Constructor
		public ProjectConnect(): base(APPLICATION.PROJECT)
		{
		}
		#endregion Constructor

		#region Overridden Methods

		protected override string GetStandardToolbarName()
		{
			return "Standard";
		}	//	end of GetStandardToolbarName() method

		protected override string GetStandardMenuBarName()
		{
			return "Menu Bar";
		}	//	end of GetStandardMenuBarName() method

		protected override string GetProgID()
		{
			return "Belmevel.ProjectConnect";
		}	//	end of GetProgID() method

		/// <summary>
		/// The printer is chosen on the application, not on a document, and nothing here sets the
		/// earlier printer back afterwards. There is no try block, so any exception from
		/// FilePrintSetup or ReportPrint, or from reading the configuration, reaches the caller.
		/// </summary>
		public override void DoPrintJob()
		{
			Trace.WriteLine("ProjectConnect.DoPrintJob");
			IntegrationConfiguration integrationConfiguration = new IntegrationConfiguration();
			this.applicationObject.GetType().InvokeMember("FilePrintSetup",
																	BindingFlags.InvokeMethod,
																	null,
																	this.applicationObject,
																	new Object[] {integrationConfiguration.BelmevelPrinterDriverName});
			this.applicationObject.GetType().InvokeMember("ReportPrint",
																	BindingFlags.InvokeMethod,
																	null,
																	this.applicationObject,
																	null);
		}	//	end of DoPrintJob() method

		#endregion Overridden Methods

		#region Add-in Events
		/// <summary>
		/// Each explicit IDTExtensibility2 member forwards the host's arguments, including ref
		/// custom, unchanged to the base method of the same name.
		/// </summary>
		void IDTExtensibility2.OnConnection(object Application, 
											ext_ConnectMode ConnectMode, 
											object AddInInst, 
											ref Array custom)
		{
			this.OnConnection(Application, 
										ConnectMode, 
										AddInInst, 
										ref custom);
		}

		void IDTExtensibility2.OnDisconnection(ext_DisconnectMode RemoveMode, 
													ref Array custom)
		{
			this.OnDisconnection(RemoveMode, 
										ref custom);
		}

		void IDTExtensibility2.OnAddInsUpdate(ref Array custom)
		{
			this.OnAddInsUpdate(ref custom);
		}

		void IDTExtensibility2.OnStartupComplete(ref Array custom)
		{
			this.OnStartupComplete(ref custom);
		}

		void IDTExtensibility2.OnBeginShutdown(ref Array custom)
		{
			this.OnBeginShutdown(ref custom);
		}

		#endregion Add-in Events
	}
}
