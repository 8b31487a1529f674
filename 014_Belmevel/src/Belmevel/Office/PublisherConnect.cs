/*
 * Implements the Publisher add-in. It prints the way PowerPointConnect does: it switches the
 * active document's ActivePrinter and restores the saved value in a finally block. Its removal
 * overrides only delete controls, and UninstallAddInButtons saves once through SaveWorkspace after
 * both removals. UninstallAddInButtons and InstallAddInButtons each start their own Publisher
 * instance in the shared applicationObject field, change the add-in's controls there, and quit it
 * with a named SaveChanges argument.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Office.Core;
using Extensibility;

namespace Belmevel.Office
{
	/// <summary>
	/// The Publisher Connect add-in
	/// </summary>
	[Guid("4247728C-D0A4-4dae-BE48-82E88AD41C41"),
		ProgId("Belmevel.PublisherConnect")]
	public class PublisherConnect: OfficeIntegratorBase, IDTExtensibility2
	{
		#region Constructor
		public PublisherConnect(): base(APPLICATION.PUBLISHER)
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
			return "Belmevel.PublisherConnect";
		}	//	end of GetProgID() method

		/// <summary>
		/// No try guards the lookups or the first ActivePrinter set, so with no document open a
		/// NullReferenceException reaches the caller before anything changes. Once the configured
		/// printer has been set, the finally block puts the saved name back.
		/// </summary>
		public override void DoPrintJob()
		{
			Trace.WriteLine("PublisherConnect.DoPrintJob");
			IntegrationConfiguration integrationConfiguration = new IntegrationConfiguration();
			
			object activeDocument = this.applicationObject.GetType().InvokeMember("ActiveDocument",
				BindingFlags.GetProperty,
				null,
				this.applicationObject,
				null);

			string currentPrintJobName = (string)activeDocument.GetType().InvokeMember("ActivePrinter",
				BindingFlags.GetProperty, 
				null, 
				activeDocument, 
				null);
            
			activeDocument.GetType().InvokeMember("ActivePrinter", 
				BindingFlags.SetProperty, 
				null, 
				activeDocument, 
				new Object[] {integrationConfiguration.BelmevelPrinterDriverName});
			try
			{
				activeDocument.GetType().InvokeMember("PrintOut",
													BindingFlags.InvokeMethod,
													null,
													activeDocument,
													null);
			}
			finally
			{
				// Runs even if PrintOut throws, so the document gets its own printer back.
				activeDocument.GetType().InvokeMember("ActivePrinter", 
					BindingFlags.SetProperty, 
					null, 
					activeDocument, 
					new Object[] {currentPrintJobName});
			}
		}	//	end of DoPrintJob() method
		
		/// <summary>
		/// Late-binds CustomizationContext on the application and calls its Save. A failure in
		/// either step is traced, not thrown.
		/// </summary>
		private void SaveWorkspace()
		{
			Trace.WriteLine("PublisherConnect.SaveWorkspace");
			try
			{
				object workspace = this.applicationObject.GetType().InvokeMember("CustomizationContext",
															BindingFlags.GetProperty,
															null,
															this.applicationObject,
															null);
				workspace.GetType().InvokeMember("Save",
											BindingFlags.InvokeMethod,
											null,
											workspace,
											null);
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in PublisherConnect.SaveWorkspace " + e.ToString());
			}
		}	//	end of SaveWorkspace() method

		/// <summary>
		/// Unlike the Excel and PowerPoint versions, this does not save afterwards.
		/// UninstallAddInButtons calls SaveWorkspace itself once both removals are done.
		/// </summary>
		protected override void RemoveToolBarItem(CommandBar commandBar, string caption)
		{
			Trace.WriteLine("PublisherConnect.RemoveToolBarItem");
			try
			{
				object oMissing = Missing.Value;
				CommandBarControl targetControl = commandBar.Controls[caption];
				if (targetControl != null)
				{
					targetControl.Delete(Missing.Value);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in PublisherConnect.RemoveToolBarItem " + e.ToString());
			}
		}	//	end of RemoveToolBarItem() method

		/// <summary>
		/// Finds the File-menu popup by GetFileMenuName, then the caption within it. A non-popup
		/// control or any COM failure is traced, and nothing is saved here.
		/// </summary>
		protected override void RemoveMenuBarItem(CommandBar commandBar, string caption)
		{
			Trace.WriteLine("PublisherConnect.RemoveMenuBarItem");
			try
			{
				object oMissing = Missing.Value;
				CommandBarPopup fileMenu = (CommandBarPopup)commandBar.Controls[this.GetFileMenuName()];
				CommandBarControl targetControl = fileMenu.Controls[caption];
				if (targetControl != null)
				{
					targetControl.Delete(Missing.Value);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in PublisherConnect.RemoveMenuBarItem " + e.ToString());
			}
		}	//	end of RemoveMenuBarItem() method

		#endregion Overridden Methods

		#region Public Methods
		/// <summary>
		/// Replaces applicationObject with a new Publisher instance, so the inherited
		/// GetCommandBars reads that instance's bars. The toolbar and menu removals sit in separate
		/// try blocks. A failed bar lookup, or a null commandBars, therefore does not stop the
		/// other removal, the save or the Quit.
		/// </summary>
		public void UninstallAddInButtons()
		{
			Trace.WriteLine("PublisherConnect.UninstallAddInButtons");
			try
			{
				Type appType = Type.GetTypeFromProgID("Publisher.Application");
				this.applicationObject = Activator.CreateInstance(appType);
				object oMissing = Missing.Value;
				CommandBars commandBars = (CommandBars)this.GetCommandBars();
	
				CommandBar toolbar;
				try
				{
					toolbar = commandBars[GetStandardToolbarName()];
					this.RemoveToolBarItem(toolbar, BUTTON_CAPTION);
				}
				catch (Exception e)
				{
					Trace.WriteLine("Exception in PublisherConnect.UninstallAddInButtons[removeToolBar] " + e.ToString());
				}

				CommandBar fileMenu;
				try
				{
					fileMenu = commandBars[GetStandardMenuBarName()];
					this.RemoveMenuBarItem(fileMenu, BUTTON_FILE_MENU_CAPTION);
				}
				catch (Exception e)
				{
					Trace.WriteLine("Exception in PublisherConnect.UninstallAddInButtons[removeFileMenuButton] " + e.ToString());
				}

				// Saves once after both removals, because the removal overrides in this class do
				// not save.
				this.SaveWorkspace();
			
				// This InvokeMember overload takes parameter names, and the names array binds the
				// single argument to Quit's SaveChanges parameter.
				this.applicationObject.GetType().InvokeMember("Quit",
																BindingFlags.InvokeMethod,
																null,
																this.applicationObject,
																new Object[] {UInt32.MaxValue},
																null,
																null,
																new String[] {"SaveChanges"});
				Marshal.ReleaseComObject(this.applicationObject);
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in PublisherConnect.UninstallAddInButtons[closeWorkspace] " + e.ToString());
			}

		}	//	end of UninstallAddInButtons() method

		/// <summary>
		/// Mirrors the uninstall path. It starts a Publisher instance, calls the base's
		/// GenericAddFileMenuNoEvent and then AddToolbarNoEvent on it, and quits with the same
		/// named SaveChanges argument. If Publisher.Application is not registered,
		/// GetTypeFromProgID returns null and CreateInstance throws; that failure, like any other
		/// here, skips the rest and is traced.
		/// </summary>
		public void InstallAddInButtons()
		{
			Trace.WriteLine("PublisherConnect.InstallAddInButtons");
			try
			{
				Type appType = Type.GetTypeFromProgID("Publisher.Application");
				this.applicationObject = Activator.CreateInstance(appType);

				this.GenericAddFileMenuNoEvent();
				this.AddToolbarNoEvent();
				this.applicationObject.GetType().InvokeMember("Quit",
																BindingFlags.InvokeMethod,
																null,
																this.applicationObject,
																new Object[] {UInt32.MaxValue},
																null,
																null,
																new String[] {"SaveChanges"});
				Marshal.ReleaseComObject(this.applicationObject);
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception in PublisherConnect.InstallAddInButtons " + e.ToString());
			}
		}	//	end of InstallAddInButtons() method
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
