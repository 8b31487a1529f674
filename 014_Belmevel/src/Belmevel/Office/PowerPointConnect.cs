/*
 * Implements the PowerPoint add-in. DoPrintJob prints the active presentation to the printer named
 * in IntegrationConfiguration by temporarily changing the presentation's
 * PrintOptions.ActivePrinter, instead of the system default printer as OutlookConnect does. The
 * other overrides give the base PowerPoint's bar names and ProgID, and delete the add-in's toolbar
 * button or File-menu item by caption. The explicit IDTExtensibility2 members forward host events
 * to the base.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;

using Microsoft.Office.Core;
using Extensibility;

namespace Belmevel.Office
{
	/// <summary>
	/// The PowerPoint Connect add-in
	/// </summary>
	[Guid("8C864511-779D-4003-951E-B765CB28BF88"),
		ProgId("Belmevel.PowerPointConnect")]
	public class PowerPointConnect: OfficeIntegratorBase, IDTExtensibility2
	{
		#region Constructor
		public PowerPointConnect(): base(APPLICATION.POWERPOINT)
		{
		}
		#endregion Constructor

		#region Overridden Methods

		protected override string GetStandardMenuBarName()
		{
			return "Menu Bar";
		}	//	end of GetStandardMenuBarName() method

		protected override string GetStandardToolbarName()
		{
			return "Standard";
		}	//	end of GetStandardToolbarName() method

		protected override string GetProgID()
		{
			return "Belmevel.PowerPointConnect";
		}	//	end of GetProgID() method

		/// <summary>
		/// Sets the print-shop printer on the presentation's print options, prints, and puts the
		/// previous printer back.
		/// </summary>
		public override void DoPrintJob()
		{
			Trace.WriteLine("PowerPointConnect.DoPrintJob");
			IntegrationConfiguration integrationConfiguration = new IntegrationConfiguration();
			
			// No try covers these lookups or the first ActivePrinter set. With no presentation
			// open, the null result makes the next call throw NullReferenceException to the
			// caller, and the printer has not been changed yet.
			object activePresentation = this.applicationObject.GetType().InvokeMember("ActivePresentation",
				BindingFlags.GetProperty,
				null,
				this.applicationObject,
				null);

			object printOptions = activePresentation.GetType(). InvokeMember("PrintOptions", 
				BindingFlags.GetProperty, 
				null, 
				activePresentation,
				null);

			// Read before the switch so the finally block can write back this exact value.
			// Example: a presentation set to "Printer A" prints to the configured name, then reads
			// "Printer A" again.
			string currentPrintJobName = (string)printOptions.GetType().InvokeMember("ActivePrinter",
				BindingFlags.GetProperty, 
				null, 
				printOptions, 
				null);
            
			printOptions.GetType().InvokeMember("ActivePrinter", 
				BindingFlags.SetProperty, 
				null, 
				printOptions, 
				new Object[] {integrationConfiguration.BelmevelPrinterDriverName});


			try
			{
				// A null argument array calls PrintOut with every optional parameter left at its
				// default.
				activePresentation.GetType().InvokeMember("PrintOut",
													BindingFlags.InvokeMethod,
													null,
													activePresentation,
													null);
			}
			finally
			{
				// Runs even if PrintOut throws, so the presentation gets its own printer back.
				printOptions.GetType().InvokeMember("ActivePrinter", 
					BindingFlags.SetProperty, 
					null, 
					printOptions, 
					new Object[] {currentPrintJobName});
			}
		}	//	end of DoPrintJob() method
		
		private void SaveWorkspace()
		{
			Trace.WriteLine("PowerPointConnect.SaveWorkspace");
		}	//	end of SaveWorkspace() method

		/// <summary>
		/// Deletes the control with the given caption from commandBar. Any failure in the lookup or
		/// Delete is traced and swallowed.
		/// </summary>
		protected override void RemoveToolBarItem(CommandBar commandBar, string caption)
		{
			Trace.WriteLine("PowerPointConnect.RemoveToolBarItem");
			try
			{
				object oMissing = Missing.Value;
				CommandBarControl targetControl = commandBar.Controls[caption];
				if (targetControl != null)
				{
					targetControl.Delete(Missing.Value);
					this.SaveWorkspace();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in PowerPointConnect.RemoveToolBarItem " + e.ToString());
			}
		}	//	end of RemoveToolBarItem() method

		/// <summary>
		/// Finds the File-menu popup by GetFileMenuName, then the caption within it. A non-popup
		/// control makes the cast throw InvalidCastException into the catch.
		/// </summary>
		protected override void RemoveMenuBarItem(CommandBar commandBar, string caption)
		{
			Trace.WriteLine("PowerPointConnect.RemoveMenuBarItem");
			try
			{
				object oMissing = Missing.Value;
				CommandBarPopup fileMenu = (CommandBarPopup)commandBar.Controls[this.GetFileMenuName()];
				CommandBarControl targetControl = fileMenu.Controls[caption];
				if (targetControl != null)
				{
					targetControl.Delete(Missing.Value);
					this.SaveWorkspace();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in PowerPointConnect.RemoveMenuBarItem " + e.ToString());
			}
		}	//	end of RemoveMenuBarItem() method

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
