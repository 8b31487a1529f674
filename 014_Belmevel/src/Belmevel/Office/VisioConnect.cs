using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Extensibility;
using Microsoft.Office.Core;

namespace Belmevel.Office {
	#region VisioConnect

	/// <summary>
	/// Microsoft Visio Integration with Evnezo's.
	/// </summary>
	[GuidAttribute("C099AF54-3C0E-48b2-B3D1-220764B66A0C"),
	 ProgId("Belmevel.VisioConnect")]
	public class VisioConnect : OfficeIntegratorBase, IDTExtensibility2 {
		#region Constructor

		/// <summary>
		/// The only constructor, which calls up to the base class and sets the Office
		/// application type.
		/// </summary>
		public VisioConnect() : base( APPLICATION.VISIO ) {
		}

		#endregion Constructor

		#region Common methods

		/// <summary>
		/// Returns the name of the standard menubar in Visio.
		/// </summary>
		/// <returns>The name of the standard menubar in Visio.</returns>
		protected override string GetStandardMenuBarName() {
			return "Menu Bar";
		}

		/// <summary>
		/// Returns the name of the standard toolbar in Visio.
		/// </summary>
		/// <returns>The name of the standard toolbar in Visio.</returns>
		protected override string GetStandardToolbarName() {
			return "Standard";
		}

		/// <summary>
		/// Returns our add-in id string, "Belmevel.VisioConnect".
		/// </summary>
		/// <returns>Our add-in id string, "Belmevel.VisioConnect".</returns>
		protected override string GetProgID() {
			return "Belmevel.VisioConnect";
		}

		#endregion Common methods

		#region Swtich Printer Methods

		/// <summary>
		/// Switches to the Evnezo's printer driver at runtime, without modifying the
		/// current printer.  Prints the document and then returns the printer back
		/// to the default printer driver.
		/// </summary>
		public override void DoPrintJob() {
			Trace.WriteLine( "VisionConnect.DoPrintJob" );

			// Visio reports its version as a string, and only the exact value "6.0" takes the
			// PrinterControl path; every other version switches the printer through the
			// application's ActivePrinter property instead.
			string ver = (string)applicationObject.GetType().InvokeMember( "Version",
				BindingFlags.GetProperty, null, applicationObject, null );
			if (ver == "6.0")
			{
				PrinterControl  m_printerControl = new PrinterControl();
				// Printing happens between the switch and the restore; the restore sits in a finally
				// block so the default driver returns even when Print throws.
				m_printerControl.SwitchToTalvoliaDriver();
				try {
					object docVisio = applicationObject.GetType().InvokeMember(
						"ActiveDocument", BindingFlags.GetProperty, null,
						applicationObject, null );
					docVisio.GetType().InvokeMember( "Print", BindingFlags.InvokeMethod, null,
						docVisio, null );
				} finally {
					m_printerControl.ReturnToDefaultDriver();
				}
			}
			else
			{
				IntegrationConfiguration m_groupPreferences = new IntegrationConfiguration();

				string nameEvnezoDriver = m_groupPreferences.BelmevelPrinterDriverName;
				// The current ActivePrinter is read before it is changed, because this saved name
				// is the only way the original printer is put back after the job.
				string nameDefaultPrinter = (string)applicationObject.GetType().InvokeMember( "ActivePrinter",
					BindingFlags.GetProperty, null, applicationObject, null );
				// Setting ActivePrinter changes the printer for this Visio session only, not the
				// Windows default printer.
				applicationObject.GetType().InvokeMember( "ActivePrinter",
					BindingFlags.SetProperty, null, applicationObject, new Object[] { nameEvnezoDriver } );

				try {
					object docVisio = applicationObject.GetType().InvokeMember(
						"ActiveDocument", BindingFlags.GetProperty, null,
						applicationObject, null );
					docVisio.GetType().InvokeMember( "Print", BindingFlags.InvokeMethod, null,
						docVisio, null );
				} finally {
					// Restores the printer saved above; this runs in a finally block, so even a
					// failed print returns the Visio session to its original printer.
					applicationObject.GetType().InvokeMember( "ActivePrinter",
						BindingFlags.SetProperty, null, applicationObject, new Object[] { nameDefaultPrinter } );
				}
			}

		}

		#endregion

		#region Explicit IDTExtensibility2 implementation
		// Just re-map all the methods from our IDTExtensibility2 to our base class
		// methods


		/// <summary>
		/// See IDTExtensibility2.OnConnection.
		/// </summary>
		/// <param name="Application">See IDTExtensibility2.OnConnection.</param>
		/// <param name="ConnectMode">See IDTExtensibility2.OnConnection.</param>
		/// <param name="AddInInst">See IDTExtensibility2.OnConnection.</param>
		/// <param name="custom">See IDTExtensibility2.OnConnection.</param>
		void IDTExtensibility2.OnConnection( object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom ) {
			// Each IDTExtensibility2 member is implemented explicitly and forwards to the base
			// class method with the same arguments, so the host's calls reach the shared
			// integration logic.
			this.OnConnection( Application, ConnectMode, AddInInst, ref custom );
		}

		/// <summary>
		/// See IDTExtensibility2.OnDisconnection.
		/// </summary>
		/// <param name="RemoveMode">See IDTExtensibility2.OnDisconnection.</param>
		/// <param name="custom">See IDTExtensibility2.OnDisconnection.</param>
		void IDTExtensibility2.OnDisconnection( ext_DisconnectMode RemoveMode, ref Array custom ) {
			this.OnDisconnection( RemoveMode, ref custom );
		}

		/// <summary>
		/// See IDTExtensibility2.OnAddInsUpdate.
		/// </summary>
		/// <param name="custom">See IDTExtensibility2.OnAddInsUpdate.</param>
		void IDTExtensibility2.OnAddInsUpdate( ref Array custom ) {
			this.OnAddInsUpdate( ref custom );
		}

		/// <summary>
		/// See IDTExtensibility2.OnStartupComplete.
		/// </summary>
		/// <param name="custom">See IDTExtensibility2.OnStartupComplete.</param>
		void IDTExtensibility2.OnStartupComplete( ref Array custom ) {
			this.OnStartupComplete( ref custom );
		}

		/// <summary>
		/// See IDTExtensibility2.OnBeginShutdown.
		/// </summary>
		/// <param name="custom">See IDTExtensibility2.OnBeginShutdown.</param>
		void IDTExtensibility2.OnBeginShutdown( ref Array custom ) {
			this.OnBeginShutdown( ref custom );
		}
		#endregion Explicit IDTExtensibility2 implementation


		#region RemoveToolbar and Helper Methods

		/// <summary>
		/// Called after we remove the Evnezo's print menu from Visio.  Visio has no
		/// workspace to save, so this only writes a trace message.
		/// </summary>
		private void SaveWorkspace() {
			Trace.WriteLine( "VisionConnect.SaveWorkspace" );
		}

		#endregion RemoveToolbar and Helper Methods

		#region RemoveToolbarItem implementation

		/// <summary>
		/// Removes the specified toolbarcontrol from the specified commandbar, using
		/// the caption name to determine which item we should remove.  This method
		/// removes both the Print To Evnezo's GUI elements for Visio.
		/// </summary>
		/// <param name="commandBar">The commandbar which includes the items Print To
		/// Evnezo's that we would like to remove.</param>
		/// <param name="caption">The caption name, which is 'Team > Print To Evnezo's'
		/// and 'Print To Evnezo's'.</param>
		protected override void RemoveToolBarItem( CommandBar commandBar, string caption ) {
			Trace.WriteLine( "VisionConnect.RemoveToolBarItem" );
			try {
				object missing = Missing.Value;

				// A missing caption yields null here, or an exception that the catch below logs,
				// so removing an item that was never added is harmless.
				CommandBarControl buttonRemove = commandBar.Controls[caption] as
					CommandBarControl;

				if( null != buttonRemove ) {
					buttonRemove.Delete( missing );
					// The workspace call runs only after a control was actually deleted.
					SaveWorkspace();
				}
			} catch( System.Exception e ) {
				Trace.WriteLine( "Exception in VisionConnect.RemoveToolBarItem " + e.ToString() );
			}
		}

		#endregion RemoveToolbarItem implementation


		#region RemoveMenuBarItem implementation

		/// <summary>
		/// Removes the specified toolbarcontrol from the specified commandbar, using
		/// the caption name to determine which item we should remove.  This method
		/// removes both the Print To Evnezo's GUI elements for Visio.
		/// </summary>
		/// <param name="commandBar">The commandbar which includes the items Print To
		/// Evnezo's that we would like to remove.</param>
		/// <param name="caption">The caption name, which is 'Team > Print To Evnezo's'
		/// and 'Print To Evnezo's'.</param>
		protected override void RemoveMenuBarItem( CommandBar commandBar, string caption ) {
			Trace.WriteLine( "VisionConnect.RemoveMenuBarItem" );
			try {
				object missing = Missing.Value;

				// The item lives inside the File popup, not on the bar itself; if that popup is
				// absent, the next line throws and the catch below logs it.
				CommandBarPopup printMenuPopup = commandBar.Controls[GetFileMenuName()] as
					CommandBarPopup;

				CommandBarControl buttonRemove = printMenuPopup.Controls[caption] as
					CommandBarControl;

				if( null != buttonRemove ) {
					buttonRemove.Delete( missing );
					SaveWorkspace();
				}
			} catch( System.Exception e ) {
				Trace.WriteLine( "Exception in VisionConnect.RemoveMenuBarItem " + e.ToString() );
			}
		}

		#endregion RemoveMenuBarItem implementation

	}

	#endregion VisioConnect
}
