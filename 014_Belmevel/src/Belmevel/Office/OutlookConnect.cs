/*
 * Implements the Outlook add-in, which prints differently from the other hosts here. DoPrintJob
 * swaps the Windows default printer through PrinterControl, triggers printing through the base's
 * ClickToolbarPrintButton, then swaps the default back. GetCommandBars is overridden to read the
 * bars from the active explorer window, reached through the application object.
 * UninstallAddInButtons starts its own Outlook instance, deletes the add-in's toolbar button and
 * File-menu item there, then quits that instance.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Office.Core;
using Extensibility;
using Microsoft.MCS.Components;
using System.Diagnostics;

namespace Belmevel.Office
{
	/// <summary>
	/// The Outlook Connect add-in
	/// </summary>
	[Guid("220480FC-8529-40a3-B057-0687794B2F16"),
		ProgId("Belmevel.OutlookConnect")]
	public class OutlookConnect: OfficeIntegratorBase, IDTExtensibility2
	{
		#region Constructor
		public OutlookConnect(): base(APPLICATION.OUTLOOK)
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
		
		/// <summary>
		/// The printer switch happens before the try, and ReturnToDefaultDriver runs after the
		/// catch, so the earlier default is restored even when the click throws. The restore uses
		/// the default name captured when printerControl was constructed, before the switch.
		/// </summary>
		public override void DoPrintJob()
		{
			Trace.WriteLine("OutlookConnect.DoPrintJob");
			PrinterControl printerControl = new PrinterControl();
			printerControl.SwitchToTalvoliaDriver();
			try
			{
				this.ClickToolbarPrintButton();
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in OutlookConnect.DoPrintJob " + e.ToString());
				//This has to use try and catch because the 
				//Calendar PrintOut Command causes an Exception
			}
			printerControl.ReturnToDefaultDriver();
		}	//	end of DoPrintJob() method

		/// <summary>
		/// Returns null instead of throwing in two cases: when ActiveExplorer is null, and when any
		/// late-bound call fails. The explorer reference is released once its CommandBars have been
		/// read, and the bars object itself goes to the caller.
		/// </summary>
		protected override object GetCommandBars()
		{
			Trace.WriteLine("OutlookConnect.GetCommandBars");
			object commandBars;

			try
			{
				object targetObject = this.applicationObject.GetType().InvokeMember("ActiveExplorer",
																			BindingFlags.GetProperty,
																			null,
																			this.applicationObject,
																			null);
				if (targetObject != null)
				{
					commandBars = (CommandBars)targetObject.GetType().InvokeMember("CommandBars",
																						BindingFlags.GetProperty,
																						null,
																						targetObject,
																						null);
					Marshal.ReleaseComObject(targetObject);
				}
				else
				{
					commandBars = null;
				}

				return commandBars;
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in OutlookConnect.GetCommandBars " + e.ToString());
			
				MCSDebug.WriteError("An error occured getting the CommandBar.\nError: {0}\nStack {1}\n", e.Message, e.StackTrace);
				return null;
			}
		}	// end of GetCommandBars() method

		#endregion Overridden Methods

		#region Public Methods
		/// <summary>
		/// Replaces the shared applicationObject field with a new Outlook instance, so
		/// GetCommandBars reads that instance's explorer. Each removal sits in a nested pair of try
		/// blocks: the inner catch covers the control lookup and Delete, and the outer one covers
		/// the bar lookup, including a null commandBars. A failure in one removal therefore does
		/// not skip the other removal or the Quit.
		/// </summary>
		public void UninstallAddInButtons()
		{
			Trace.WriteLine("OutlookConnect.UninstallAddInButtons");
			try
			{
				Type appType = Type.GetTypeFromProgID("Outlook.Application");
				this.applicationObject = Activator.CreateInstance(appType);
				object oMissing = Missing.Value;
				CommandBars commandBars = (CommandBars)this.GetCommandBars();
				try
				{
					CommandBar toolbar = commandBars[GetStandardToolbarName()];
					try
					{
						CommandBarControl removeToolbarButton = toolbar.Controls[BUTTON_CAPTION];
						removeToolbarButton.Delete(oMissing);
					}
					catch (Exception e)
					{
						Trace.WriteLine("Exception in OutlookConnect.UninstallAddInButtons[removeToolbarButton] " + e.ToString());
					}
				}
				catch (Exception e)
				{
					Trace.WriteLine("Exception in OutlookConnect.UninstallAddInButtons[getCommandBars1] " + e.ToString());
				}

				try
				{
					CommandBar fileMenu = commandBars[GetStandardMenuBarName()];
					try
					{
						// The cast to CommandBarPopup throws into the inner catch if the control
						// named by GetFileMenuName is not a popup.
						CommandBarControl removeFileMenuButton = ((CommandBarPopup)fileMenu.Controls[GetFileMenuName()]).Controls[BUTTON_FILE_MENU_CAPTION];
						removeFileMenuButton.Delete(oMissing);
					}
					catch (Exception e)
					{
						Trace.WriteLine("Exception in OutlookConnect.UninstallAddInButtons[removeFileMenu] " + e.ToString());
					}
				}
				catch (Exception e)
				{
					Trace.WriteLine("Exception in OutlookConnect.UninstallAddInButtons[getCommandBars2] " + e.ToString());
				}
		
				// An exception from creating the instance or from Quit skips the remaining steps
				// and is traced under the quitOutlook tag.
				this.applicationObject.GetType().InvokeMember("Quit",
																BindingFlags.InvokeMethod,
																null,
																this.applicationObject,
																null);
				Marshal.ReleaseComObject(this.applicationObject);
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in OutlookConnect.UninstallAddInButtons[quitOutlook] " + e.ToString());
			}

		}	//	end of UninstallAddInButtons() method
		#endregion Public Methods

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
