namespace Belmevel.Office
{
	using System;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using Extensibility;
	using Microsoft.Office.Core;

	/// <summary>
	///   The object for implementing an Add-in.
	///   
	///   Adds a print button to the File menu and the Standard toolbar of Microsoft Publisher
	///   that prints the active document on the configured Belmevel printer.
	/// </summary>
	[GuidAttribute("4247728C-D0A4-4dae-BE48-82E88AD41C41"), ProgIdAttribute("Belmevel.PublisherConnect")]
	public partial class Connect : Object, Extensibility.IDTExtensibility2
	{
		public enum APPLICATION {NONE=0, WORD, EXCEL, OUTLOOK, POWERPOINT, ACCESS, VISIO, PROJECT, PUBLISHER}

		/// <summary>
		/// Names for the buttons associated with this Add-in
		/// </summary>
	    protected const string BUTTON_NAME           = "FPK_BUTTON";
        /// <summary>
        /// The captions act as the identity of the add-in's controls for lookup and removal, not
        /// just as display text.
        /// </summary>
        protected const string BUTTON_CAPTION        = "File, Print PriraVik Evnezo's";
	    protected const string BUTTON_FILE_MENU_NAME = "FPK_MENU_BUTTON";
        protected const string BUTTON_FILE_MENU_CAPTION = "File, Print PriraVik Evnezo's";

		/// <summary>
		/// These properties are associated with the Application and CommandButtons objects
		/// </summary>
		protected APPLICATION               	_CurrentApplication;
		protected System.Object 				oMissing;
		protected Microsoft.Office.Core.CommandBarButton	MyButton;
		protected Microsoft.Office.Core.CommandBarButton	MenuItem;

		/// <summary>
		/// Office Application Object
		/// </summary>
		private System.Object					applicationObject  = null;

		/// <summary>
		/// Add-in Object
		/// </summary>
		private	System.Object					addInInstance = null;

		/// <summary>
		/// Belmevel Printer Stuff
		/// </summary>
		private string				_BelmevelPrinterDriverName;
		private string				_BelmevelPrinterPortName;

		private string				_ButtonResourceName = "Belmevel.Office.Resources.Splat_white_4_16x16_205c.bmp";

		/// <summary>
		/// Building our Connect object
		/// </summary>
		public Connect()
		{
			// The host is fixed as Publisher, and the per-application position rules below branch
			// on this value.
			_CurrentApplication = Connect.APPLICATION.PUBLISHER;
			applicationObject = null;
			addInInstance     = null;
			MyButton          = null;
			MenuItem          = null;
			// Missing.Value stands in for optional COM parameters that are left out.
			oMissing          = System.Reflection.Missing.Value;
		}

		/// <summary>
		///Implements the OnConnection method of the IDTExtensibility2 interface.
		///Receives notification that the Add-in is being loaded.
		/// </summary>
		/// <param term='application'>
		///Root object of the host application.
		///</param>
		/// <param term='connectMode'>
		///Describes how the Add-in is being loaded.
		///</param>
		/// <param term='addInInst'>
		///Object representing this Add-in.
		///</param>
		/// <param term='custom'>
		///Array of parameters that are host application specific.
		///</param>
		public void OnConnection(System.Object application, Extensibility.ext_ConnectMode connectMode, System.Object addInInst, ref System.Array custom)
		{
			applicationObject	= application;
			addInInstance		= addInInst;

			// When the host loads the add-in at any time other than startup, the host does not
			// raise OnStartupComplete, so the buttons are added here straight away.
			if(connectMode != Extensibility.ext_ConnectMode.ext_cm_Startup)
			{
				OnStartupComplete(ref custom);
			}
		}
		/// <summary>
		///Implements the OnDisconnection method of the IDTExtensibility2 interface.
		///Receives notification that the Add-in is being unloaded.
		/// </summary>
		/// <param term='disconnectMode'>
		///Describes how the Add-in is being unloaded.
		///</param>
		/// <param term='custom'>
		///Array of parameters that are host application specific.
		///</param>
		public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
		{
			if(disconnectMode == Extensibility.ext_DisconnectMode.ext_dm_HostShutdown)
			{
				OnBeginShutdown(ref custom);
			}
			
			// Cleared on every disconnect. Calls that use applicationObject after this point have
			// no host object.
			applicationObject = null;
		}

		/// <summary>
		///Implements the OnAddInsUpdate method of the IDTExtensibility2 interface.
		///Receives notification that the collection of Add-ins has changed.
		/// </summary>
		/// <param term='custom'>
		///Array of parameters that are host application specific.
		///</param>
		public void OnAddInsUpdate(ref System.Array custom)
		{
		}

		/// <summary>
		///Implements the OnStartupComplete method of the IDTExtensibility2 interface.
		///Receives notification that the host application has completed loading.
		///The add-in adds its button to the File menu and to the Standard toolbar.
		/// </summary>
		/// <param term='custom'>
		///Array of parameters that are host application specific.
		///</param>
		public void OnStartupComplete(ref System.Array custom)
		{
			AddFileMenu();
			AddToolbar();
		}

		/// <summary>
		///Implements the OnBeginShutdown method of the IDTExtensibility2 interface.
		///Receives notification that the host application is being unloaded.
		/// </summary>
		/// <param term='custom'>
		///Array of parameters that are host application specific.
		///</param>
		public void OnBeginShutdown(ref System.Array custom)
		{
			System.Object Missing = System.Reflection.Missing.Value;
			Microsoft.Office.Core.CommandBars commandBars = (Microsoft.Office.Core.CommandBars) GetCommandBars();

			try
			{
				// Only a button this instance added or found is removed, and only from the
				// Standard toolbar.
				if (null != MyButton)
				{
					Microsoft.Office.Core.CommandBar standardBar = commandBars[GetStandardToolbarName()];
					RemoveToolBarItem(standardBar,BUTTON_CAPTION);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(MyButton);
				}
				MyButton = null;

				if (null != MenuItem)
				{
					Microsoft.Office.Core.CommandBar standardMenuBar = commandBars[GetStandardMenuBarName()];
					RemoveMenuBarItem(standardMenuBar, BUTTON_FILE_MENU_CAPTION);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(MenuItem);
				}
				MenuItem = null;

				// Release the host application here. OnDisconnection then only clears the
				// reference.
				System.Runtime.InteropServices.Marshal.ReleaseComObject(applicationObject);
				applicationObject = null;
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine ("Exception in OfficeIntegratorBase.OnBeginShutdown " + e.ToString());
			}
		}

		//**************************************************************
		//  Find our Button on the Standard Toolbar
		protected Microsoft.Office.Core.CommandBarButton GetToolbarButton(Microsoft.Office.Core.CommandBar standardBar)
		{
			System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GetToolbarButton");

			try
			{
				foreach (Microsoft.Office.Core.CommandBarControl ctl in standardBar.Controls)
				{
					// Controls are recognised only by exact caption. Changing BUTTON_CAPTION means
					// buttons added under the old caption are no longer found or removed.
					if (BUTTON_CAPTION == ctl.Caption)
						return (Microsoft.Office.Core.CommandBarButton) ctl;
				}
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine ("Exception in OfficeIntegratorBase.GetToolBarButton " + e.ToString());
				return null;
			}
			return null;

		} // GetToolbarButton()

            //**************************************************************
        //  Find our Button on the File Menu
        protected Microsoft.Office.Core.CommandBarButton GetMenuItemControl(Microsoft.Office.Core.CommandBarPopup fileMenu)
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GetMenuItemControl");

            try
            {
                foreach (Microsoft.Office.Core.CommandBarControl ctl in fileMenu.Controls)
                {
                    if (BUTTON_FILE_MENU_CAPTION == ctl.Caption)
                        return (Microsoft.Office.Core.CommandBarButton)ctl;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.MenuItemControl " + e.ToString());
                return null;
            }
            return null;

        } // GetMenuItemControl()

		//**************************************************************
		//  Find the index of the Print Button on the Standard Toolbar
		protected int GetToolbarPrintButtonIndex(Microsoft.Office.Core.CommandBar standardBar)
		{
			System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GetToolbatPrintButtonIndex");

			int index;

			try
			    {
			        foreach (Microsoft.Office.Core.CommandBarControl ctl in standardBar.Controls)
			        {
					    string caption = ctl.Caption;
					    // Ampersands mark keyboard accelerators in captions, so they are stripped
					    // before comparing. The first control whose caption starts with "PRINT",
					    // in any case, counts as the Print button.
					    caption = caption.Replace("&","");
					    if (5 <= caption.Length)
					    {
							if ("PRINT" == caption.Substring(0,5).ToUpper())
						    {
						        index = ctl.Index;
								return index;
						    }
					    }
			        }
			        // If no Print control exists, fall back to index 1.
			        index = 1;
			    }
			    catch(Exception e)
			    {
				    System.Diagnostics.Trace.WriteLine ("Exception in OfficeIntegratorBase.GetToolBarPrintButtonIndex " + e.ToString());
				    index = 1;
			    }

			return index;
		} // GetToolbarPrintButtonIndex()

		//**************************************************************
		//  Find the Print Button on the Standard Toolbar
		protected Microsoft.Office.Core.CommandBarControl GetToolbarPrintButton()
		{
			System.Diagnostics.Trace.WriteLine ("OfficeIntegratorBase.CommandBarControl");

			Microsoft.Office.Core.CommandBars commandBars = (Microsoft.Office.Core.CommandBars) GetCommandBars();
			System.Diagnostics.Trace.Assert(null != commandBars, "Toolbar not found", "Could not find the application's Toolbar.");

			try
			{
				Microsoft.Office.Core.CommandBar standardBar = commandBars[GetStandardToolbarName()];

				foreach (Microsoft.Office.Core.CommandBarControl ctl in standardBar.Controls)
				{
					string caption = ctl.Caption;
					caption = caption.Replace("&","");
					if (5 <= caption.Length)
					{
						if ("PRINT" == caption.Substring(0,5).ToUpper())
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(standardBar);
							System.Runtime.InteropServices.Marshal.ReleaseComObject(commandBars);
							return (Microsoft.Office.Core.CommandBarControl) ctl;
						}
					}
					// Controls that don't match are released as the loop goes. The matching
					// control is returned unreleased, and the caller owns it.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(ctl);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(standardBar);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(commandBars);
				return null;
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine ("Exception in OfficeIntegratorBase.GetToolBarPrintButton " + e.ToString());
				return null;
			}
		} // GetToolbarPrintButton()

		//**************************************************************
		//  Click the Print Button on the Standard Toolbar
		protected void ClickToolbarPrintButton()
		{
			System.Diagnostics.Trace.WriteLine ("OfficeIntegratorBase.ClickToolbarPrintButton");

			Microsoft.Office.Core.CommandBars commandBars = (Microsoft.Office.Core.CommandBars) GetCommandBars();
			System.Diagnostics.Trace.Assert(null != commandBars, "Toolbar not found", "Could not find the application's Toolbar.");

			try
			{
				Microsoft.Office.Core.CommandBar standardBar = commandBars[GetStandardToolbarName()];

				foreach (Microsoft.Office.Core.CommandBarControl ctl in standardBar.Controls)
				{
					string caption = ctl.Caption;
					caption = caption.Replace("&","");
					if (5 <= caption.Length)
					{
						if ("PRINT" == caption.Substring(0,5).ToUpper())
						{
							// The loop does not stop at the first match, so every control whose
							// caption starts with "Print" is executed.
							ctl.Execute();
						}
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(ctl);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(standardBar);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(commandBars);
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine ("Exception in OfficeIntegratorBase.ClickToolbarPrintButton " + e.ToString());
			}
		} // ClickToolbarPrintButton()

		//**************************************************************
		//  Get the File, Print Button on the Standard Menu
		protected Microsoft.Office.Core.CommandBarButton GetFileMenuPrintButton()
		{
			System.Diagnostics.Trace.WriteLine ("OfficeIntegratorBase.GetFileMenuPrintButton");

			Microsoft.Office.Core.CommandBars commandBars = (Microsoft.Office.Core.CommandBars) GetCommandBars();
			System.Diagnostics.Trace.Assert(null != commandBars, "Toolbar not found", "Could not find the application's Toolbar.");

			try
			{
				Microsoft.Office.Core.CommandBar standardMenuBar = commandBars[GetStandardMenuBarName()];

				Microsoft.Office.Core.CommandBarPopup fileMenu = (Microsoft.Office.Core.CommandBarPopup) standardMenuBar.Controls[GetFileMenuName()];
				// The lookup is by the literal caption, accelerator included. A host whose Print
				// item is captioned differently makes the indexer throw, and this method returns
				// null.
				Microsoft.Office.Core.CommandBarButton fileMenuPrint = (Microsoft.Office.Core.CommandBarButton) fileMenu.Controls["&Print..."];

				return fileMenuPrint;
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine ("Exception in OfficeIntegratorBase.GetFileMenuPrintButton " + e.ToString());
				return null;
			}
		} // GetFileMenuPrintButton()

		//**************************************************************
		//  Find the Print button on the File Menu
		protected int GetFileMenuPrintButtonIndex(Microsoft.Office.Core.CommandBarPopup fileMenu)
		{
			System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GetFileMenuPrintButtonIndex");
			try
			{
				// A caption mismatch or a non-button control throws, and the index falls back to
				// 2.
				Microsoft.Office.Core.CommandBarButton fileMenuPrint = (Microsoft.Office.Core.CommandBarButton) fileMenu.Controls["&Print..."];
				return fileMenuPrint.Index;
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine ("Exception in OfficeIntegratorBase.GetFileMenuPrintButtonIndex " + e.ToString());
				return 2;
			}
		} // GetFileMenuPrintButtonIndex()

		//**************************************************************
		//  Get the name of the "File" menu
		protected string GetFileMenuName()
		{
			return "&File";
		} // GetFileMenuName()

		//**************************************************************
		//  Get the CommandBars Object for the host Application
		protected virtual System.Object GetCommandBars()
		{
			System.Diagnostics.Trace.WriteLine ("OfficeIntegratorBase.GetCommandBars");

			try
			{
				// The application is held as a plain object, so CommandBars is read by late
				// binding. A null applicationObject ends in the catch and returns null.
				System.Object commandBars = (Microsoft.Office.Core.CommandBars)(applicationObject.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty, null, applicationObject, null));
				return commandBars;
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine ("Exception in OfficeIntegratorBase.GetCommandBars " + e.ToString());
				return null;
			}
		} // GetCommandBars(void)

		//**************************************************************
		//  Add the Print Button to the Standard Toolbar without invoking an event
		protected void AddToolbarNoEvent()
		{
			System.Diagnostics.Trace.WriteLine ("OfficeIntegratorBase.AddToolbarNoEvent");

			Microsoft.Office.Core.CommandBars commandBars = (Microsoft.Office.Core.CommandBars) GetCommandBars();

			if(null == commandBars)
				return;

			try
			{
				Microsoft.Office.Core.CommandBar standardBar = commandBars[GetStandardToolbarName()];

				// Reuse a button already on the toolbar with our caption so that repeated installs
				// don't add duplicates.
				MyButton = GetToolbarButton(standardBar);
				if (null == MyButton)
				{
				// The new button goes just after the first Print-like control. For example, if
				// Print sits at index 4, the button is added at 5. If no Print control is found,
				// the index falls back to 1, so the button lands at 2.
				int position = GetToolbarPrintButtonIndex(standardBar);
					// _CurrentApplication is always PUBLISHER here, so the increment is always
					// taken.
					if (Connect.APPLICATION.ACCESS != _CurrentApplication && Connect.APPLICATION.POWERPOINT != _CurrentApplication)
					{
						position++;
					}

					MyButton = (Microsoft.Office.Core.CommandBarButton) standardBar.Controls.Add(MsoControlType.msoControlButton, oMissing, oMissing, position, oMissing);
					MyButton.Caption     = BUTTON_CAPTION;
					MyButton.Style       = Microsoft.Office.Core.MsoButtonStyle.msoButtonIconAndCaption;
					MyButton.Tag         = BUTTON_NAME;
					// Office routes a click on a control whose OnAction reads "!<ProgID>" to the
					// COM add-in registered under that ProgID. GetProgID must therefore match the
					// ProgIdAttribute on this class, or clicks reach nothing.
					MyButton.OnAction    = "!<" + GetProgID() + ">";
					MyButton.Visible     = true;
					MyButton.Style       = Microsoft.Office.Core.MsoButtonStyle.msoButtonIconAndCaption;
					// If no icon can be pasted, the button switches to caption only so it is still
					// visible.
					if (!SetButtonFace(MyButton))
					{
						MyButton.Style   = Microsoft.Office.Core.MsoButtonStyle.msoButtonCaption;
						MyButton.Caption = BUTTON_CAPTION;
					}
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(standardBar);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(commandBars);
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine ("Exception in OfficeIntegratorBase.AddToolBarNoEvent " + e.ToString());
			}
		} // AddToolbarNoEvent()

		//**************************************************************
		//  Add the Print Button to the Standard Menu without invoking an event
		protected void GenericAddFileMenuNoEvent()
		{
			System.Diagnostics.Trace.WriteLine ("OfficeIntegratorBase.GenericAddFileMenuNoEvent");

			Microsoft.Office.Core.CommandBars commandBars = (Microsoft.Office.Core.CommandBars) GetCommandBars();

			if(null == commandBars)
				return;

			try
			{
				Microsoft.Office.Core.CommandBar standardMenuBar = commandBars[GetStandardMenuBarName()];

				Microsoft.Office.Core.CommandBarPopup fileMenu = (Microsoft.Office.Core.CommandBarPopup) standardMenuBar.Controls[GetFileMenuName()];

				// Reuse an existing File menu item with our caption so that repeated installs
				// don't add duplicates.
				MenuItem = GetMenuItemControl(fileMenu);
				if (null == MenuItem)
				{
				// The menu item goes one slot above File > Print. For example, if Print is at 3,
				// the item is added at 2. If Print can't be found, the fallback index is 2, so the
				// item lands at 1.
				int position = GetFileMenuPrintButtonIndex(fileMenu);
					// _CurrentApplication is always PUBLISHER here, so the decrement is always
					// taken.
					if (Connect.APPLICATION.ACCESS != _CurrentApplication && Connect.APPLICATION.POWERPOINT != _CurrentApplication && Connect.APPLICATION.OUTLOOK != _CurrentApplication && Connect.APPLICATION.PROJECT != _CurrentApplication)
					{
						position--;
					}

					MenuItem = (Microsoft.Office.Core.CommandBarButton) fileMenu.Controls.Add(MsoControlType.msoControlButton, oMissing, oMissing, position, oMissing);
					MenuItem.Style     = Microsoft.Office.Core.MsoButtonStyle.msoButtonIconAndWrapCaption;
					MenuItem.Caption   = BUTTON_FILE_MENU_CAPTION;
					MenuItem.Tag       = BUTTON_FILE_MENU_NAME;
					MenuItem.OnAction  = "!<" + GetProgID() + ">";
					if (!SetButtonFace(MenuItem))
					{
							MenuItem.Style     = Microsoft.Office.Core.MsoButtonStyle.msoButtonCaption;
							MenuItem.Caption   = BUTTON_FILE_MENU_CAPTION;
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(fileMenu);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(standardMenuBar);
				}
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine ("Exception in OfficeIntegratorBase.GenericAddFileMenuNoEvent " + e.ToString());
			}
		} // GenericAddFileMenuNoEvent() 

		//**************************************************************
		// Add menu bar and controls
		protected void AddFileMenu()
		{
			GenericAddFileMenu();
			return;
		} // AddFileMenu()

		//**************************************************************
		//  Get the name of the Standard toolbar
		protected string GetStandardToolbarName()
		{
			return "Standard";
		} // GetStandardToolbarName()


		//**************************************************************
		//  Get the name of the Menu bar "Standard" Menu
		protected string GetStandardMenuBarName()
		{
			return "Menu Bar";
		} // GetStandardMenuBarName()

		//**************************************************************
		//  Get this program's ProgID
		protected string GetProgID()
		{
			return "Belmevel.PublisherConnect";
		} // GetProgID()

		//**************************************************************
		//  Do the actual Print Job
		public void DoPrintJob()
		{
			Trace.WriteLine ("PublisherConnect.DoPrintJob");

			// get current document
			// And then :
			//		get the current printer
			//		set the current printer to the Belmevel printer
			//		print using the Belmevel printer
			//		set the current printer back to the user stting

			// Get Active Document
			object doc = applicationObject.GetType().InvokeMember("ActiveDocument",
				BindingFlags.GetProperty, null, applicationObject, null);

			// Get Current Printer
			string printer = (string)doc.GetType().InvokeMember("ActivePrinter",
				BindingFlags.GetProperty, null, doc, null);

			// Set Active Printer to our Belmevel Printer //

			doc.GetType().InvokeMember("ActivePrinter",
				BindingFlags.SetProperty, null, doc, new object [] {BelmevelPrinterDriverName });

			// Print The Document //

			try
			{
				doc.GetType().InvokeMember("PrintOut",
					BindingFlags.InvokeMethod, null, doc, null);
			}
			finally
			{
				// Reset User Printer, even if PrintOut throws
				doc.GetType().InvokeMember("ActivePrinter",
					BindingFlags.SetProperty, null, doc, new object [] {printer });
			}
		}

		//**************************************************************
		// Save the Customization Context before the Application Quits
		private void SaveWorkspace()
		{
			Trace.WriteLine ("PublisherConnect.SaveWorkspace");
			try
			{
				object customizationContext = applicationObject.GetType().InvokeMember("CustomizationContext", BindingFlags.GetProperty, null, applicationObject, null);
				customizationContext.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null, customizationContext, null);
			}
			catch(Exception e)
			{
				Trace.WriteLine ("Exception in PublisherConnect.SaveWorkspace " + e.ToString());
			}
		} // SaveWorkspace()

		//**************************************************************
		// Remove a Control from a Toolbar using captions
		protected void RemoveToolBarItem(Microsoft.Office.Core.CommandBar commandBar, string caption)
		{
			Trace.WriteLine ("PublisherConnect.RemoveToolBarItem");
			try
			{
				System.Object Missing = System.Reflection.Missing.Value;
				// The Controls indexer throws rather than returning null when no control has this
				// caption. The catch below absorbs that.
				Microsoft.Office.Core.CommandBarControl control = commandBar.Controls[caption];
				if(null != control)
				control.Delete(Missing);
			}
			catch(Exception e)
			{
				Trace.WriteLine ("Exception in PublisherConnect.RemoveToolBarItem " + e.ToString());
			}
		} // RemoveToolBarItem()

		//**************************************************************
		// Remove a Control from Menu Bar using captions
		protected void RemoveMenuBarItem(Microsoft.Office.Core.CommandBar commandBar, string caption)
		{
			Trace.WriteLine ("PublisherConnect.RemoveMenuBarItem");
			try
			{
				System.Object Missing = System.Reflection.Missing.Value;
	  			// Only the File popup of the given bar is searched for the caption.
	  			Microsoft.Office.Core.CommandBarPopup fileMenu = (Microsoft.Office.Core.CommandBarPopup) commandBar.Controls[GetFileMenuName()];
				Microsoft.Office.Core.CommandBarControl control = fileMenu.Controls[caption];
				if(null != control)
				control.Delete(Missing);
			}
			catch(Exception e)
			{
				Trace.WriteLine ("Exception in PublisherConnect.RemoveMenuBarItem " + e.ToString());
			}
		} // RemoveMenuBarItem()

		//**************************************************************
		public void UninstallAddInButtons()
		{
			Trace.WriteLine ("PublisherConnect.UninstallAddInButtons");
			try
			{
				// Starts a separate Publisher instance through COM. It is not the one this add-in
				// is connected to, and it replaces applicationObject for the rest of this call.
				Type applicationType = Type.GetTypeFromProgID("Publisher.Application");
				applicationObject = Activator.CreateInstance(applicationType);

				System.Object Missing = System.Reflection.Missing.Value;
				Microsoft.Office.Core.CommandBars commandBars = (Microsoft.Office.Core.CommandBars) GetCommandBars();
				//
				// remove toolbar
				//
				try
				{
					Microsoft.Office.Core.CommandBar standardBar = commandBars[GetStandardToolbarName()];
					RemoveToolBarItem(standardBar,BUTTON_CAPTION);
				}
				catch(Exception e)
				{
					Trace.WriteLine ("Exception in PublisherConnect.UninstallAddInButtons[removeToolBar] " + e.ToString());
				}
				//
				// remove Menu Bar //
				//
				try
				{
					Microsoft.Office.Core.CommandBar standardMenuBar = commandBars[GetStandardMenuBarName()];
					RemoveMenuBarItem(standardMenuBar, BUTTON_FILE_MENU_CAPTION);
				}
				catch(Exception e)
				{
					Trace.WriteLine ("Exception in PublisherConnect.UninstallAddInButtons[removeFileMenuButton] " + e.ToString());
				}

				// Save the command bar customization before quitting so the removal of the buttons
				// persists in the host.
				SaveWorkspace();

				// Quit is called late-bound with a named "SaveChanges" argument. The customization
				// changes have already been saved by SaveWorkspace just before this call.
				applicationObject.GetType().InvokeMember ("Quit", BindingFlags.InvokeMethod, null,
					 applicationObject, new object [] {uint.MaxValue}, null, null, new string[] {"SaveChanges"});

				System.Runtime.InteropServices.Marshal.ReleaseComObject(applicationObject);
			}
			catch(Exception e)
			{
				Trace.WriteLine ("Exception in PublisherConnect.UninstallAddInButtons[closeWorkspace] " + e.ToString());
			}
		}

		//**************************************************************
		public void InstallAddInButtons()
		{
			Trace.WriteLine ("PublisherConnect.InstallAddInButtons");
			try
			{
				// As in UninstallAddInButtons, a new Publisher instance is created and held in
				// applicationObject while the buttons are added.
				Type applicationType = Type.GetTypeFromProgID("Publisher.Application");
				applicationObject = Activator.CreateInstance(applicationType);
				// 
				// add menu button
				//
				GenericAddFileMenuNoEvent();
				//
				// add the toolbar
				//
				AddToolbarNoEvent();

                // The host started by this method is shut down through the same late-bound Quit
                // call with a named "SaveChanges" argument.
                applicationObject.GetType().InvokeMember ("Quit", BindingFlags.InvokeMethod, null,
					applicationObject, new object [] {uint.MaxValue}, null, null, new string[] {"SaveChanges"});

				System.Runtime.InteropServices.Marshal.ReleaseComObject(applicationObject);
			}
			catch(Exception e)
			{
				Trace.WriteLine ("Exception in PublisherConnect.InstallAddInButtons " + e.ToString());
			}
		} // InstallAddInButtons()

        public void MyButton_Click(Microsoft.Office.Core.CommandBarButton cmdBarbutton, ref bool cancel)
        {
    	    DoPrintJob();
        }

        public void MyMenuItem_Click(Microsoft.Office.Core.CommandBarButton cmdBarButton, ref bool cancel)
        {
    	    DoPrintJob();
        }

		//**************************************************************
		//  Copy the Standard Resource into the Clipboard
		//  Precondition: The Standard Resource must be a BMP file
		private bool CopyBitmapToClipboard()
		{
			try
			{
				// The resource name must match the embedded resource's full name, namespace prefix
				// included. If the stream is missing or the data is not a bitmap, an exception is
				// thrown and the method returns false.
				System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(_ButtonResourceName);
				System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(stream);
				System.Windows.Forms.Clipboard.SetDataObject(bitmap);
			}
			catch(System.Exception)
			{
				return false;
			}
			return true;
		} // CopyBitmapToClipboard()

		//**************************************************************
		//  Paste the Belmevel Logo into the Menu Button Face
		public bool SetButtonFace(Microsoft.Office.Core.CommandBarButton theButton)
		{
			// PasteFace takes the image from the clipboard, so the user's clipboard is captured
			// first and put back after the paste. A failure to restore it is ignored, and the
			// method still reports success.
			System.Windows.Forms.IDataObject oClipboard = System.Windows.Forms.Clipboard.GetDataObject();
			if (CopyBitmapToClipboard())
			{
				theButton.PasteFace();
				try {System.Windows.Forms.Clipboard.SetDataObject(oClipboard);} catch {}
			}
			else
			{
				return false;
			}
			return true;
		} // SetButtonFace()

        //**************************************************************
		// Get BelmevelPrinterName from the main program's config file
		private void GetConfigurationValues()
		{

			System.Xml.XmlDocument appConfigDocument = new System.Xml.XmlDocument();
			// With no resolver, loading this file fetches no external DTDs or entities.
			appConfigDocument.XmlResolver = null;
			string xpath = "appSettings/add[@key=\"FPKPrinter\"]";
			// Build the config path by swapping this assembly's file name for the main program's
			// config name in the same folder. The path is uppercased first so the replacement
			// ignores case. For example, C:\APP\X.DLL becomes C:\APP\FPKMain.exe.CONFIG.
			string config = System.Reflection.Assembly.GetExecutingAssembly().Location.ToUpper();
			string fileName = System.Reflection.Assembly.GetExecutingAssembly().GetName(false).Name + ".dll";
			config = config.Replace(fileName.ToUpper(), "FPKMain.exe.CONFIG");
			appConfigDocument.Load (config);
			// If the file or either key is missing, Load or the null node throws. Nothing here
			// catches it, so the exception reaches the caller, and the print job fails before the
			// printer is changed.
			System.Xml.XmlNode node = appConfigDocument.DocumentElement.SelectSingleNode(xpath);
			_BelmevelPrinterDriverName = node.Attributes["value"].InnerText;

			xpath = "appSettings/add[@key=\"FPKPrinterPort\"]";
			node = appConfigDocument.DocumentElement.SelectSingleNode(xpath);
			_BelmevelPrinterPortName = node.Attributes["value"].InnerText;

		} // GetConfigurationValues()

		//**************************************************************
		// Get BelmevelPrinterName
		public string BelmevelPrinterDriverName
		{
			get
			{
				// The config file is read again on every access, so edits to it take effect
				// without reloading the add-in.
				GetConfigurationValues();
				return _BelmevelPrinterDriverName;
			}
		} // BelmevelPrinterName

		//**************************************************************
		// Get BelmevelPrinterPortName
		public string BelmevelPrinterPortName
		{
			get
			{
				GetConfigurationValues();
				return _BelmevelPrinterPortName;
			}
		} // BelmevelPrinterPortName

	} // class Connect
}
