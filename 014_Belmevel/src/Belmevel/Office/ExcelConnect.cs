/*
 * Registers a COM add-in for Excel that prints the active workbook to the printer named in the
 * shared configuration file. It also gives OfficeIntegratorBase the Excel-specific bar names,
 * ProgID and control-removal steps. The host calls the explicit IDTExtensibility2 members, and
 * each forwards to the base-class method of the same name. DoPrintJob and both removal methods
 * trace their exceptions inside a catch instead of letting them reach the caller.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Office.Core;
using Extensibility;
using System.Diagnostics;
namespace Belmevel.Office
{
	/// <summary>
	/// The Excel Connect add-in
	/// </summary>
	[Guid("D357584E-FE7F-473f-8F93-DE0A077C15A1"), ProgId("Belmevel.ExcelConnect")]
	public class ExcelConnect: OfficeIntegratorBase, IDTExtensibility2
	{
		#region Constructor
		public ExcelConnect(): base(APPLICATION.EXCEL)
		{
		}
		#endregion Constructor


		#region Overridden Methods

		/// <summary>
		/// Excel names its main menu bar "Worksheet Menu Bar", while the other hosts in this
		/// namespace return "Menu Bar".
		/// </summary>
		protected override string GetStandardMenuBarName()
		{
			return "Worksheet Menu Bar";
		}	//	end of GetStandardMenuBarName() method

		protected override string GetStandardToolbarName()
		{
			return "Standard";
		}	//	end of GetStandardToolbarName() method

		protected override string GetProgID()
		{
			return "Belmevel.ExcelConnect";
		}	//	end of GetProgID() method

		/// <summary>
		/// Reads the printer name afresh from the config file, gets ActiveWorkbook by late binding
		/// and calls Workbook.PrintOut with only ActivePrinter set, so Excel uses its defaults for
		/// the rest. With no workbook open, ActiveWorkbook comes back null and the following
		/// GetType call throws NullReferenceException, which the catch traces. Nothing here reads
		/// or restores the workbook's previous printer.
		/// </summary>
		public override void DoPrintJob()
		{
			Trace.WriteLine("ExcelConnect.DoPrintJob");
			try
			{
				IntegrationConfiguration integrationConfig = new IntegrationConfiguration();

				object activeWorkbook = this.applicationObject.GetType().InvokeMember("ActiveWorkbook",
																			BindingFlags.GetProperty,
																			null,
																			this.applicationObject,
																			null);

				// Workbook.PrintOut's positional order is From, To, Copies, Preview,
				// ActivePrinter, PrintToFile, Collate, PrToFileName, so slot 4 carries the printer
				// name and every other slot is Missing.
				object[] args = new object[8];
				args[0] = oMissing;
				args[1] = oMissing;
				args[2] = oMissing;
				args[3] = oMissing;
				args[4] = integrationConfig.BelmevelPrinterDriverName;
				args[5] = oMissing;
				args[6] = oMissing;
				args[7] = oMissing;
				activeWorkbook.GetType().InvokeMember("PrintOut",
														BindingFlags.InvokeMethod,
														null,
														activeWorkbook,
														args);
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in ExcelConnect.DoPrintJob " + e.ToString());
			}

		}	//	end of DoPrintJob() method
		
		private void SaveWorkspace()
		{
			Trace.WriteLine("ExcelConnect.SaveWorkspace");
		}	//	end of SaveWorkspace() method

		/// <summary>
		/// Looks the control up by caption on the given bar and deletes it. Any COM failure in the
		/// lookup or Delete is traced, not thrown.
		/// </summary>
		protected override void RemoveToolBarItem(CommandBar commandBar, string caption)
		{
			Trace.WriteLine("ExcelConnect.RemoveToolBarItem");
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
				Trace.WriteLine("Exception in ExcelConnect.RemoveToolBarItem " + e.ToString());
			}
		}	//	end of RemoveToolBarItem() method

		/// <summary>
		/// The item sits two levels down: first the popup named by the base's GetFileMenuName on
		/// the given bar, then the caption inside that popup. If that control is not a popup, the
		/// cast throws InvalidCastException, which lands in the catch.
		/// </summary>
		protected override void RemoveMenuBarItem(CommandBar commandBar, string caption)
		{
			Trace.WriteLine("ExcelConnect.RemoveMenuBarItem");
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
				Trace.WriteLine("Exception in ExcelConnect.RemoveMenuBarItem " + e.ToString());
			}
		}	//	end of RemoveMenuBarItem() method

		#endregion Overridden Methods

		#region Add-in Events
		/// <summary>
		/// The COM host calls these explicit interface members. Each passes its arguments,
		/// including the ref custom array, unchanged to the base-class method of the same name, so
		/// any change the base makes to custom reaches the host.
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
