using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Extensibility;
using Microsoft.Office.Core;

namespace Belmevel.Office {
	/// <summary>
	/// Microsoft Word Integration with Evnezo's.
	/// </summary>
	[ProgId("Belmevel.WordConnect"),
	GuidAttribute("61AD95F9-B989-468b-8970-3119477C1C41")]
	public class WordConnect : OfficeIntegratorBase, IDTExtensibility2 {
	    #region Constructor

		/// <summary>
		/// The only constructor, which calls up to the base class and sets the Office
		/// application type.
		/// </summary>
		public WordConnect() : base( APPLICATION.WORD ) {
		}

		#endregion Constructor

		#region Common methods

		/// <summary>
		/// Returns the name of the standard menubar in Word.
		/// </summary>
		/// <returns>The name of the standard menubar in Word.</returns>
		protected override string GetStandardMenuBarName() {
			return "Menu Bar";
		}

		/// <summary>
		/// Returns the name of the standard toolbar in Word.
		/// </summary>
		/// <returns>The name of the standard toolbar in Word.</returns>
		protected override string GetStandardToolbarName() {
			return "Standard";
		}

		/// <summary>
		/// Returns our add-in id string, "Belmevel.WordConnect".
		/// </summary>
		/// <returns>Our add-in id string, "Belmevel.WordConnect".</returns>
		protected override string GetProgID() {
			return "Belmevel.WordConnect";
		}

		#endregion Common methods

		#region SwitchPrinter methods

		/// <summary>
		/// Switches the default printer to that of Evnezo's.  The Word version uses
		/// the WordBasic method FilePrintSetup to switch the printer without
		/// modifying the Windows default printer.  This method calls the
		/// FilePrintSetup method and passes it the naem of the printer.
		/// </summary>
		protected void SetPrinter() {
			Trace.WriteLine( "WordConnect.SetPrinter" );
			IntegrationConfiguration m_groupPreferences = new IntegrationConfiguration();

			object WordBasic = applicationObject.GetType().InvokeMember(
				"WordBasic",
				BindingFlags.GetProperty,
				null,
				applicationObject,
				null
			);

			// The device name is built as "<driver> on <port>", for example "PrintDrv on LPT1:"
			// from a driver name of "PrintDrv" and a port name of "LPT1:".
			string printerDeviceName =
				m_groupPreferences.BelmevelPrinterDriverName + " on " +
				m_groupPreferences.BelmevelPrinterPortName;

			// Named arguments are used, so the values map by name to Printer and
			// DoNotSetAsSysDefault; the 1 asks Word to leave the Windows default printer
			// unchanged.
			WordBasic.GetType().InvokeMember(
				"FilePrintSetup",
				BindingFlags.InvokeMethod,
				null,
				WordBasic,
				new Object[] {printerDeviceName, 1},
				null, null,
				new string[] {"Printer", "DoNotSetAsSysDefault"}
			);
		}

		/// <summary>
		/// Switches the default printer to the Evnezo's printer driver at runtime,
		/// without modifying the current printer, and prints the document.
		/// 
		/// This method is invoked by clicking the PrintPriraVikTalvolia menu or toolbar
		/// option, added to the user interface of the Word application.
		/// </summary>
		public override void DoPrintJob() {
			Trace.WriteLine( "WordConnect.DoPrintJob" );
			// switch default printer to target printer
			SetPrinter();

			// get the active document
			object docWord = applicationObject.GetType().InvokeMember(
				"ActiveDocument",
				BindingFlags.GetProperty,
				null,
				applicationObject,
				null
			);

			// do print job
			docWord.GetType().InvokeMember( "PrintOut",
				BindingFlags.InvokeMethod,
				null,
				docWord,
				null
			);
		}

		#endregion SwitchPrinter methods

		#region RemoveToolbar and Helper Methods

		/// <summary>
		/// Saves the current customization context so that changes to the
		/// command bars persist.
		/// </summary>
		private void SaveWorkspace() {
			Trace.WriteLine( "WordConnect.SaveWorkspace" );
			try {
				// CustomizationContext is the template or document where command bar changes are
				// stored; saving it makes the removals persist after Word quits.
				object customizationContext =
					applicationObject.GetType().InvokeMember(
						"CustomizationContext",
						BindingFlags.GetProperty,
						null,
						applicationObject,
						null
					);

				customizationContext.GetType().InvokeMember( "Save",
					BindingFlags.InvokeMethod,
					null,
					customizationContext,
					null );
			} catch( System.Exception e ) {
				// A save failure is only logged, so the removals may then be lost when Word quits
				// without saving.
				Trace.WriteLine( "Exception in WordConnect.SaveWorkspace " + e.ToString() );
			}
		}

		#endregion RemoveToolbar and Helper Methods

		#region RemoveToolbarItem implementation

		/// <summary>
		/// This method overrides the base classes RemoveToolbarItem, in order to
		/// stop a single 'Print To Evnezo's' button from appearing in MS Word XP/2002
		/// toolbar when we are uninstalling Evnezo's.  This causes the second call to
		/// this method to remove the first button, but never remove the second.  We
		/// found this to be true only in Word XP and 2002.
		/// 
		/// We have changed this method to do nothing.  Our new method
		/// ReallyRemoveToolBarItem does the actual removal of the item from the
		/// toolbar and is called by the UninstallAddInButtons method.  We suspect
		/// that it is the UI event handler that is causing the call to this method,
		/// to produce this softball glitch in the removal of the buttons.
		/// </summary>
		/// <param name="commandBar">The commandbar which includes the items Print To
		/// Evnezo's that we would like to remove.</param>
		/// <param name="caption">The caption name, which is 'Team > Print To Evnezo's'
		/// and 'Print To Evnezo's'.</param>
		protected override void RemoveToolBarItem( CommandBar commandBar, string caption ) {
		}

		/// <summary>
		/// This method removes the PrintPriraVikTalvolia toolbar item shown on the
		/// standard toolbar, and also removes the Team menubar popup menu option.
		/// We switched this from the RemoveToolbarItem method.
		/// </summary>
		/// <param name="commandBar">The shared commandbar collection, standard menubar
		/// for word</param>
		/// <param name="caption">The text displayed on the menu item</param>
		protected void ReallyRemoveToolBarItem( CommandBar commandBar, string caption ) {
			Trace.WriteLine( "WordConnect.ReallyRemoveToolBarItem" );
			try {
				object missing = Missing.Value;

				// If no control has this caption, the lookup yields null or throws, and either way
				// nothing is deleted and the call returns normally.
				CommandBarControl buttonRemove = commandBar.Controls[caption] as
					CommandBarControl;

				if( null != buttonRemove ) {
					buttonRemove.Delete( missing );
				}
			} catch( System.Exception e ) {
				Trace.WriteLine( "Exception in WordConnect.ReallyRemoveToolBarItem " + e.ToString() );
			}
		}

		#endregion RemoveToolbarItem implementation


		#region RemoveMenuBarItem implementation

		/// <summary>
		/// Removes the specified toolbarcontrol from the specified commandbar, using
		/// the caption name to determine which item we should remove.  This method
		/// removes both the Print To Evnezo's GUI elements for Word.
		/// 
		/// This method overrides the base classes RemoveMenuBarItem, in order to stop
		/// a single 'Print To Evnezo's' item from appearing in MS Word XP/2002
		/// menubar when we are uninstalling Evnezo's.  This causes the second call to
		/// this method to remove the first button, but never remove the second.  We
		/// found this to be true only in Word XP and 2002.
		/// 
		/// We have changed this method to do nothing.  Our new method
		/// ReallyRemoveMenuBarItem does the actual removal of the item from the
		/// menubar and is called by the UninstallAddInButtons method.  We suspect
		/// that it is the UI event handler that is causing the call to this method,
		/// to produce this softball glitch in the removal of the buttons.
		/// </summary>
		/// <param name="commandBar">The commandbar which includes the items Print To
		/// Evnezo's that we would like to remove.</param>
		/// <param name="caption">The caption name, which is 'Team > Print To Evnezo's'
		/// and 'Print To Evnezo's'.</param>
		protected override void RemoveMenuBarItem( CommandBar commandBar, string caption ) {
		}

		/// <summary>
		/// This method removes the PrintPriraVikTalvolia toolbar item shown on the
		/// standard toolbar, and also removes the Team menubar popup menu option.
		/// We switched this from the RemoveMenuBarItem method.
		/// </summary>
		/// <param name="commandBar">The shared commandbar collection, standard menubar
		/// for word</param>
		/// <param name="caption">The text displayed on the menu item</param>
		protected void ReallyRemoveMenuBarItem( CommandBar commandBar, string caption ) {
			Trace.WriteLine( "WordConnect.ReallyRemoveMenuBarItem" );
			try {
				object missing = Missing.Value;

				// The caption is searched inside the File popup of the given bar, so the
				// commandBar passed here must be the menu bar, not a toolbar.
				CommandBarPopup printMenuPopup = commandBar.Controls[GetFileMenuName()] as
					CommandBarPopup;

				CommandBarControl buttonRemove = printMenuPopup.Controls[caption] as
					CommandBarControl;

				if( null != buttonRemove ) {
					buttonRemove.Delete( missing );
				}
			} catch( System.Exception e ) {
				Trace.WriteLine( "Exception in WordConnect.ReallyRemoveMenuBarItem " + e.ToString() );
			}
		}

	    #endregion RemoveMenuBarItem implementation


		/// <summary>
		/// This is a public method that encapsulates the method to remove the Word
		/// toolbar and menubar items. This method was separated from the base
		/// classes to take care of glitches we had found in Word 2002 and XP when
		/// the UI event handlers were calling the OnDisconnect method which removed
		/// the items twice!.  We found this to be occuring only in Word XP and 2002.
		/// </summary>
		public void UninstallAddInButtons() {
			Trace.WriteLine( "WordConnect.UninstallAddInButtons" );
			try {
				// A new Word instance is started outside any user session so that the buttons can
				// be removed while Word is not running; applicationObject is replaced with this
				// instance.
				Type officeType = Type.GetTypeFromProgID( "Word.Application" );
				applicationObject = Activator.CreateInstance( officeType );

				object missing = Missing.Value;

				// remove UI instances
				CommandBars commandBars = (CommandBars)GetCommandBars();
				Microsoft.Office.Core.CommandBar standardToolbar;

				// The toolbar and the menu are removed in separate try blocks, so a failure on one
				// still lets the other be removed and the workspace be saved.
				try {
					standardToolbar = commandBars[GetStandardToolbarName()];
					ReallyRemoveToolBarItem( standardToolbar,
						"File, Print PriraVik Evnezo's" );
				} catch( System.Exception e ) {
					Trace.WriteLine( "Exception in WordConnect.UninstallAddInButtons[removeToolBar] " +
						e.ToString() );
				}

				Microsoft.Office.Core.CommandBar standardMenubar;

				try {
					standardMenubar = commandBars[GetStandardMenuBarName()];
					ReallyRemoveMenuBarItem( standardMenubar,
						"File, Print PriraVik Evnezo's" );
				} catch( System.Exception e ) {
					Trace.WriteLine( "Exception in WordConnect.UninstallAddInButtons[removeFileMenuButton] " +
						e.ToString() );
				}
				// Saving happens once after both removals, since ReallyRemove methods do not save
				// on their own, unlike the Visio removal methods.
				SaveWorkspace();

				// Quit is called with the named SaveChanges argument set to the given value, and
				// the instance is released afterwards; an exception earlier in this block skips
				// both steps.
				applicationObject.GetType().InvokeMember(
					"Quit",
					BindingFlags.InvokeMethod,
					null,
					applicationObject,
					new Object[] { 0xFFFFFFFF },
					null,
					null,
					new string[] { "SaveChanges" }
				);

				// Releasing the COM reference lets the started Word process end instead of staying
				// alive after this method returns.
				Marshal.ReleaseComObject( applicationObject );
			} catch( System.Exception e ) {
				Trace.WriteLine( "Exception in WordConnect.UninstallAddInButtons[closeWorkspace] " +
					e.ToString() );
			}

		}

		/// <summary>
		/// Installs the additional toolbar button and menu button.
		/// </summary>
		public void InstallAddInButtons() {
			Trace.WriteLine( "WordConnect.InstallAddInButtons" );
			try {
				// Like uninstall, this starts a new Word instance and replaces applicationObject,
				// so it must not be called while the add-in is connected to a live session.
				Type officeType = Type.GetTypeFromProgID( "Word.Application" );
				applicationObject = Activator.CreateInstance( officeType );

				// The NoEvent variants add the controls without connecting click handlers, because
				// this Word instance quits right after and no handler could ever run.
				GenericAddFileMenuNoEvent();
				AddToolbarNoEvent();

				// Quit uses the same named SaveChanges argument as in UninstallAddInButtons;
				// unlike uninstall, SaveWorkspace is not called here first.
				applicationObject.GetType().InvokeMember(
					"Quit",
					BindingFlags.InvokeMethod,
					null,
					applicationObject,
					new Object[] { 0xFFFFFFFF },
					null,
					null,
					new string[] { "SaveChanges" }
				);

				Marshal.ReleaseComObject( applicationObject );
			} catch( System.Exception e ) {
				Trace.WriteLine( "Exception in WordConnect.InstallAddInButtons " + e.ToString() );
			}
		}


		#region Explicit IDTExtensibility2 implementation

		// Just remap all the methods from our IDTExtensibility2 to our base class methods

		/// <summary>
		/// See IDTExtensibility2.OnConnection.
		/// </summary>
		/// <param name="Application">See IDTExtensibility2.OnConnection.</param>
		/// <param name="ConnectMode">See IDTExtensibility2.OnConnection.</param>
		/// <param name="AddInInst">See IDTExtensibility2.OnConnection.</param>
		/// <param name="custom">See IDTExtensibility2.OnConnection.</param>
		void IDTExtensibility2.OnConnection( object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom ) {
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

	}
}
