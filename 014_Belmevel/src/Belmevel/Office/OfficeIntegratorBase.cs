/*
 * Holds the shared add-in logic for Office hosts. It keeps the host's Application object, adds a
 * Belmevel control to a toolbar and to the File menu next to the host's Print command, removes
 * them again, and prints through a configured printer driver. Control flows from OnConnection,
 * which stores the host object, through OnStartupComplete, which adds the menu item and toolbar
 * button, to OnBeginShutdown, which deletes them by caption and releases the host object. Host
 * access is late bound through reflection or the Office CommandBars model, and the command-bar
 * lookups catch and trace failures instead of throwing. MyButton and MenuItem record what was
 * added, and shutdown removes only the controls whose field is non-null.
 */
namespace Belmevel.Office
{
    using System;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;
    using Extensibility;
    using System.Reflection;
    using Microsoft.MCS.Components;

	public partial class OfficeIntegratorBase
    {
        /// <summary>
        /// Identifies the host. NONE means not yet known and makes CurrentApplication ask the host
        /// for its Name. PUBLISHER has no name match there, so it can only come from the
        /// constructor.
        /// </summary>
        public enum APPLICATION
        {
            NONE = 0, 
            WORD = 1, 
            EXCEL = 2, 
            OUTLOOK = 3, 
            POWERPOINT = 4, 
            ACCESS = 5, 
            VISIO = 6, 
            PROJECT = 7, 
            PUBLISHER = 8
        };

        /// <summary>
        /// The toolbar button name
        /// </summary>
        protected const string BUTTON_NAME      = "BRADADEX_BUTTON";

        /// <summary>
        /// The toolbar button text
        /// </summary>
        protected const string BUTTON_CAPTION   = "File, Print PriraVik Evnezo's";

        /// <summary>
        /// The filemenu button name
        /// </summary>
        protected const string BUTTON_FILE_MENU_NAME    = "BRADADEX_MENU_BUTTON";

        /// <summary>
        /// The filemenu menu item caption
        /// </summary>
        protected const string BUTTON_FILE_MENU_CAPTION = "File, Print PriraVik Evnezo's";

        /// <summary>
        /// The current application
        /// </summary>
        protected APPLICATION _CurrentApplication = APPLICATION.NONE;

		/// <summary>
		/// The host's Application object, set in OnConnection and called through reflection.
		/// OnBeginShutdown releases it and sets it to null; after that GetCommandBars returns null
		/// and DoPrintJob throws.
		/// </summary>
		protected object applicationObject = null;

        protected object addInInstance = null;

        /// <summary>
        /// Passed for optional COM parameters that are left out, as in the Controls.Add calls.
        /// </summary>
        protected object oMissing = Missing.Value;

        /// <summary>
        /// The toolbar button added or adopted by AddToolbarNoEvent. A non-null value tells
        /// OnBeginShutdown there is a toolbar control to delete.
        /// </summary>
        protected CommandBarButton MyButton = null;

        /// <summary>
        /// The File menu item added or adopted by GenericAddFileMenuNoEvent, used the same way at
        /// shutdown.
        /// </summary>
        protected CommandBarButton MenuItem = null;

        /// <summary>
        /// Kept private so every instance is created with an application type.
        /// </summary>
        private OfficeIntegratorBase()
        {
        }

        public OfficeIntegratorBase(APPLICATION theAppType)
        {
            _CurrentApplication = theAppType;
        }

        /// <summary>
        /// Returns the stored type when it is set. Otherwise it reads the host's Name, upper-cases
        /// it and matches it, so "Microsoft Excel" becomes EXCEL and is cached. An unmatched name
        /// leaves NONE, so the lookup and its message box repeat on every call, and a failure is
        /// traced and also returns NONE. With no host object it shows a message and returns NONE
        /// without caching anything.
        /// </summary>
        protected APPLICATION CurrentApplication
        {
            get
            {
                if (applicationObject != null)
                {
                    if (_CurrentApplication == APPLICATION.NONE)
                    {
                        try
                        {
                            object result = applicationObject.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, applicationObject, new object[] {});
                            string appName = (string) result;
                            System.Windows.Forms.MessageBox.Show("App: " + appName);

                            switch (appName.ToUpper())
                            {
                                case "MICROSOFT WORD" : 
                                    _CurrentApplication = APPLICATION.WORD;
                                    break;
                                case "MICROSOFT EXCEL" : 
                                    _CurrentApplication = APPLICATION.EXCEL;
                                    break;
                                // Only the Outlook case is matched without the MICROSOFT prefix.
                                case "OUTLOOK" : 
                                    _CurrentApplication = APPLICATION.OUTLOOK;
                                    break;
                                case "MICROSOFT POWERPOINT" : 
                                    _CurrentApplication = APPLICATION.POWERPOINT;
                                    break;
                                case "MICROSOFT PROJECT" : 
                                    _CurrentApplication = APPLICATION.PROJECT;
                                    break;
                                case "MICROSOFT ACCESS" : 
                                    _CurrentApplication = APPLICATION.ACCESS;
                                    break;
                                case "MICROSOFT VISIO" :
                                    _CurrentApplication = APPLICATION.VISIO;
                                    break;
                                default :
                                    _CurrentApplication = APPLICATION.NONE;
                                    break;
                            }
                            
                        } 
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.CurrentApplication " + ex.ToString());
                        }

                        return _CurrentApplication;
                    }
                    else
                    {
                        return _CurrentApplication;
                    }

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Application object is null!");
                    return APPLICATION.NONE;
                }
            }
        }

        /// <summary>
        /// Deletes the toolbar control with the given caption, leaving the user's other controls.
        /// </summary>
        protected virtual void RemoveToolBarItem(Microsoft.Office.Core.CommandBar commandBar, string caption)
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.RemoveToolBarItem");

            try
            {
                // Controls is indexed by caption here. A missing caption throws, which is traced
                // and ignored, so deleting a control that is already gone does nothing further.
                commandBar.Controls[caption].Delete(Missing.Value);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.RemoveToolBarItem " + ex.ToString());
            }
        }

        /// <summary>
        /// Deletes the item with the given caption from the menu bar's File menu.
        /// </summary>
        protected virtual void RemoveMenuBarItem(Microsoft.Office.Core.CommandBar commandBar, string caption)
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.RemoveMenuBarItem");

            // The File popup is found on the given bar by "&File" and the item by its caption. A
            // failure at either level is traced and ignored.
            try
            {
                ((CommandBarPopup)commandBar.Controls[GetFileMenuName()]).Controls[caption].Delete(Missing.Value);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.RemoveMenuBarItem " + ex.ToString());
            }
        }

        /// <summary>
        /// Gets the Belmevel toolbar button from the toolbar collection.
        /// </summary>
        protected CommandBarButton GetToolbarButton(Microsoft.Office.Core.CommandBar standardBar)
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GetToolbarButton");

            try
            {
                // get the toolbar button based on the caption
                foreach (CommandBarControl button in standardBar.Controls)
                {
                    // An existing control is recognised only by an exact match on BUTTON_CAPTION;
                    // the Tag set when it was added is not checked. null means no match was found
                    // or enumeration failed.
                    if (BUTTON_CAPTION == button.Caption)
                    {
                        return (CommandBarButton) button;
                    }
                }
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.GetToolBarButton " + ex.ToString());
                return null;
            }
            return null;
        }

        protected CommandBarButton GetMenuItemControl(Microsoft.Office.Core.CommandBarPopup fileMenu)
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GetMenuItemControl");

            try
            {
                // get the toolbar button from the collection
                foreach (CommandBarControl mnuItem in fileMenu.Controls)
                {
                    // The File menu item is matched with BUTTON_CAPTION too, which has the same
                    // text as BUTTON_FILE_MENU_CAPTION.
                    if (BUTTON_CAPTION == mnuItem.Caption)
                        return (CommandBarButton) mnuItem;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.MenuItemControl " + ex.ToString());
                return null;
            }
            return null;
        }

        /// <summary>
        /// Gets the index for the toolbar Print button
        /// </summary>
        protected int GetToolbarPrintButtonIndex(Microsoft.Office.Core.CommandBar standardBar)
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GetToolbatPrintButtonIndex");

            try
            {
                // find the index for the Print toolbar button
                foreach (CommandBarControl button in standardBar.Controls)
                {
                    string caption = button.Caption;
                    // Accelerator ampersands are removed and the first five letters are compared
                    // upper-cased, so "&Print..." and "Print Preview" both match. The first match
                    // in bar order wins.
                    caption = caption.Replace("&","");

                    if (5 <= caption.Length &&
                        "PRINT" == caption.Substring(0, 5).ToUpper())
                    {
                        return button.Index;
                    }
                }
                // With no Print control, or on any error, 1 is returned, so the caller inserts at
                // or just after the first position.
                return 1;
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.GetToolBarPrintButtonIndex " + ex.ToString());
                return 1;
            }
        }

        /// <summary>
        /// Uses the same caption test as GetToolbarPrintButtonIndex but returns the control itself.
        /// Each non-matching control is released as the loop moves on, and the bar and CommandBars
        /// objects are released before returning. The returned control is not released, so its
        /// reference passes to the caller. null means no match or an error.
        /// </summary>
        protected CommandBarControl GetToolbarPrintButton()
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.CommandBarControl");
            CommandBars cmdBars          = (CommandBars)this.GetCommandBars();
            // Trace.Assert only reports a null CommandBars and execution continues; the indexer
            // below then throws into the catch, which returns null.
            System.Diagnostics.Trace.Assert(!(null == cmdBars), "Toolbar not found", "Could not find the application's Toolbar.");

            try
            {
                CommandBar standardBar       = (CommandBar)cmdBars[this.GetStandardToolbarName()];

                // find the index for the Print toolbar button
                foreach (CommandBarControl button in standardBar.Controls)
                {
                    string caption = button.Caption;
                    caption = caption.Replace("&","");

                    if (5 <= caption.Length &&
                        "PRINT" == caption.Substring(0, 5).ToUpper())
                    {
                        Marshal.ReleaseComObject(standardBar);
                        Marshal.ReleaseComObject(cmdBars);
                        return button;
                    }
                    Marshal.ReleaseComObject(button);
                }
                Marshal.ReleaseComObject(standardBar);
                Marshal.ReleaseComObject(cmdBars);
                return null;
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.GetToolBarPrintButton " + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Executes the first control whose caption starts with "Print".
        /// </summary>
        protected void ClickToolbarPrintButton()
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.ClickToolbarPrintButton");
            CommandBars cmdBars          = (CommandBars)this.GetCommandBars();
            System.Diagnostics.Trace.Assert(!(null == cmdBars), "Toolbar not found", "Could not find the application's Toolbar.");

            try
            {
                CommandBar standardBar       = (CommandBar)cmdBars[this.GetStandardToolbarName()];

                // find the index for the Print toolbar button
                foreach (CommandBarControl button in standardBar.Controls)
                {
                    string caption = button.Caption;
                    caption = caption.Replace("&","");

                    if (5 <= caption.Length &&
                        "PRINT" == caption.Substring(0, 5).ToUpper())
                    {
                        button.Execute();
                        Marshal.ReleaseComObject(button);
                        break;
                    }
                    Marshal.ReleaseComObject(button);
                }
                Marshal.ReleaseComObject(standardBar);
                Marshal.ReleaseComObject(cmdBars);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.ClickToolbarPrintButton " + ex.ToString());
            }
        }

        /// <summary>
        /// Finds the File menu's "&amp;Print..." entry by exact caption on the bar named by
        /// GetStandardMenuBarName. A host whose item has a different caption gets null, as does any
        /// other failure.
        /// </summary>
        protected CommandBarButton GetFileMenuPrintButton()
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GetFileMenuPrintButton");
            CommandBars cmdBars          = (CommandBars)this.GetCommandBars();
            System.Diagnostics.Trace.Assert(!(null == cmdBars), "Toolbar not found", "Could not find the application's Toolbar.");

            try
            {
                CommandBar standardBar = (CommandBar)cmdBars[this.GetStandardMenuBarName()];
                CommandBarPopup fileMenu     = (CommandBarPopup)standardBar.Controls[GetFileMenuName()];
                CommandBarButton printButton = (CommandBarButton)fileMenu.Controls["&Print..."];
                return printButton;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.GetFileMenuPrintButton " + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Gets the index for the Print menu item in the file menu.
        /// </summary>
        protected int GetFileMenuPrintButtonIndex(Microsoft.Office.Core.CommandBarPopup fileMenu)
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GetFileMenuPrintButtonIndex");

            try
            {
                // find the index for the Print menu item
                CommandBarButton printButton = (CommandBarButton)fileMenu.Controls["&Print..."];
                return printButton.Index;
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.GetFileMenuPrintButtonIndex " + ex.ToString());
                // 2 is the fallback position when "&Print..." cannot be found, so
                // GenericAddFileMenuNoEvent still has an insertion point.
                return 2;
            }
        }

        /// <summary>
        /// Gets the file menu name.
        /// </summary>
        protected string GetFileMenuName()
        {
            // Used as the caption key for the File popup on the menu bar, including its
            // accelerator ampersand.
            return "&File";
        }

        /// <summary>
        /// Gets the standard menu bar name (i.e. "Menu Bar" or "Worksheet Menu Bar")
        /// </summary>
        protected virtual string GetStandardMenuBarName()
        {
            return "Menu Bar";
        }

        /// <summary>
        /// Gets the standard toolbar name.  (i.e. "Standard" or "Database")
        /// </summary>
        protected virtual string GetStandardToolbarName()
        {
            // Subclasses override this where the host's bar has another name, as AccessConnect
            // does with "Database".
            return "Standard";
        }

        /// <summary>
        /// Returns the CommandBars object from the target application.
        /// </summary>
        protected virtual object GetCommandBars()
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GetCommandBars");
            // The CommandBars property is read late bound and cast. A missing property or a result
            // of another type lands in the catch, which logs through both Trace and MCSDebug and
            // returns null.
            try
            {
                // get the main collection of bars and buttons
                object result = (CommandBars)applicationObject.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty,
                    null, applicationObject, new object[] {});
                return result;
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.GetCommandBars " + ex.ToString());
                MCSDebug.WriteError("An error occured getting the CommandBar.\nError: {0}\nStack {1}\n", ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// This empty default would give an OnAction of "!&lt;&gt;"; AccessConnect returns its own
        /// ProgID instead.
        /// </summary>
        protected virtual string GetProgID()
        {
            return "";
        }

        /// <summary>
        /// Adds the Belmevel button to the target application's toolbar
        /// </summary>
        protected void AddToolbarNoEvent()
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.AddToolbarNoEvent");
            CommandBars cmdBars          = (CommandBars)this.GetCommandBars();

            // Without a CommandBars object nothing is added and MyButton keeps its previous value.
            if (null == cmdBars) return;

            try
            {
                CommandBar standardBar       = (CommandBar)cmdBars[this.GetStandardToolbarName()];
                // If a control with the caption is already on the bar, it is adopted instead of
                // adding a duplicate. It is stored in MyButton so OnBeginShutdown removes it.
                MyButton                     = this.GetToolbarButton(standardBar);
                if (null == MyButton)  // if the button was not already registered for this app, add it
                {
                    int printButtonIndex     = this.GetToolbarPrintButtonIndex(standardBar);
                    // The button normally goes one past the Print control, directly after it.
                    // Access and PowerPoint keep the Print control's own position, so the new
                    // button lands before it. With Print at 5, Word gets 6 and Access gets 5.
                    if (APPLICATION.ACCESS != CurrentApplication &&
                        APPLICATION.POWERPOINT != CurrentApplication)
                    {
                        printButtonIndex++;
                    }
                        
                    MyButton                = (CommandBarButton)standardBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, oMissing, oMissing, (object)printButtonIndex, oMissing);

                    MyButton.Caption        = BUTTON_CAPTION;
                    ToolbarGraphics _graphics = new ToolbarGraphics();

                    MyButton.Style           = Microsoft.Office.Core.MsoButtonStyle.msoButtonIcon;
                    MyButton.Tag             = BUTTON_NAME;

                    // An OnAction of the form "!<ProgID>" names this add-in by ProgID, for example
                    // "!<Belmevel.AccessConnect>", so the host routes the click to it.
                    MyButton.OnAction        = ("!<" + GetProgID() + ">");
                    MyButton.Visible         = true;

                    MyButton.Style           = Microsoft.Office.Core.MsoButtonStyle.msoButtonIcon;
                    // If SetButtonFace reports that no icon could be set, the button switches to
                    // caption-only style so the caption text shows instead.
                    if (!_graphics.SetButtonFace(MyButton))
                    {
                        MyButton.Style           = Microsoft.Office.Core.MsoButtonStyle.msoButtonCaption;
                        MyButton.Caption         = BUTTON_CAPTION;
                    }
                }

                // The bar and CommandBars wrappers are released here, while MyButton is kept for
                // shutdown.
                Marshal.ReleaseComObject(standardBar);
                Marshal.ReleaseComObject(cmdBars);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.AddToolBarNoEvent " + ex.ToString());
            }
           
        }

        /// <summary>
        /// Follows the same steps as AddToolbarNoEvent, but for the File menu of the menu bar, and
        /// stores the item in MenuItem.
        /// </summary>
        protected void GenericAddFileMenuNoEvent()
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GenericAddFileMenuNoEvent");
            CommandBars _cmdBars         = (CommandBars)this.GetCommandBars();

            if (null == _cmdBars) return;

            try
            {
                CommandBar _standardBar      = (CommandBar)_cmdBars[this.GetStandardMenuBarName()];
                CommandBarPopup _fileMenu    = (CommandBarPopup)_standardBar.Controls[GetFileMenuName()];

                // see if the ActiveX has been previously installed
                MenuItem = GetMenuItemControl(_fileMenu);
                if (null == MenuItem)  // if the menu item was not already registered for this app
                {
                    // add a menu item
                    int printButtonIndex = this.GetFileMenuPrintButtonIndex(_fileMenu);
                    // Most hosts insert one slot before the "&Print..." position, so the item
                    // lands ahead of the entry above Print.... Access, PowerPoint, Outlook and
                    // Project insert at that position, directly above Print.... With Print... at
                    // 7, Word gets 6 and Access gets 7.
                    if (APPLICATION.ACCESS != CurrentApplication &&
                        APPLICATION.POWERPOINT != CurrentApplication &&
                        APPLICATION.OUTLOOK != CurrentApplication &&
                        APPLICATION.PROJECT != CurrentApplication)
                    {
                        printButtonIndex--;
                    }
                        
                    MenuItem                 = (CommandBarButton)_fileMenu.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, oMissing, oMissing, (object)printButtonIndex, oMissing);

                    // Unlike the toolbar button, the menu item shows both icon and caption. It
                    // falls back to caption only if SetButtonFace returns false.
                    MenuItem.Style           = Microsoft.Office.Core.MsoButtonStyle.msoButtonIconAndCaption;
                    MenuItem.Caption         = BUTTON_CAPTION;
                    MenuItem.Tag             = BUTTON_FILE_MENU_NAME;

                    MenuItem.OnAction        = ("!<" + GetProgID() + ">");
                    ToolbarGraphics _graphics = new ToolbarGraphics();
                    if (!_graphics.SetButtonFace(MenuItem))
                    {
                        MenuItem.Style           = Microsoft.Office.Core.MsoButtonStyle.msoButtonCaption;
                        MenuItem.Caption         = BUTTON_CAPTION;
                    }

                    // The File popup and menu bar wrappers are released only after a new item was
                    // added.
                    Marshal.ReleaseComObject(_fileMenu);
                    Marshal.ReleaseComObject(_standardBar);
                }
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.GenericAddFileMenuNoEvent " + ex.ToString());
            }
        }
        /// <summary>
        /// Adds the file menu item.
        /// </summary>
        protected void AddFileMenu()
        {
            GenericAddFileMenu();
        }

        #region IDTExtensibility2 Members
        /// <summary>
        /// IDTExtensibility2.OnConnection
        /// </summary>
        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
        {
            // The host object must be stored before OnStartupComplete runs, because every control
            // lookup goes through it.
            applicationObject            = application;
            addInInstance                = addInInst;
            // In any mode other than startup the host has already started and calls no
            // OnStartupComplete, so the buttons are added here.
            if (connectMode != Extensibility.ext_ConnectMode.ext_cm_Startup)
            {
                OnStartupComplete(ref custom);
            }

        }
        /// <summary>
        /// IDTExtensibility2.OnDisconnection
        /// </summary>
        public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
        {
            // On host shutdown the host has already called OnBeginShutdown; otherwise the user
            // unloads the add-in and the buttons are removed here.
            if (disconnectMode != Extensibility.ext_DisconnectMode.ext_dm_HostShutdown)
            {
                OnBeginShutdown(ref custom);
            }
            // Drops the host reference even if OnBeginShutdown failed before clearing it.
            applicationObject = null;
        }
        /// <summary>
        /// IDTExtensibility2.OnAddInsUpdate
        /// </summary>
        public void OnAddInsUpdate(ref System.Array custom)
        {

        }
        /// <summary>
        /// IDTExtensibility2.OnStartupComplete
        /// </summary>
        public void OnStartupComplete(ref System.Array custom)
        {
            // The menu item is added first, then the toolbar button; both need the
            // applicationObject stored by OnConnection.
            this.AddFileMenu();
            this.AddToolbar();
        }
        /// <summary>
        /// IDTExtensibility2.OnBeginShutdown
        /// </summary>
        public void OnBeginShutdown(ref System.Array custom)
        {
            object missing = Missing.Value;
            CommandBars cmdBars          = (CommandBars)this.GetCommandBars();

            try
            {
                // Each control is deleted by caption only if this instance recorded it. Its
                // wrapper is then released and the field cleared, so a repeated call skips it.
                if (null != MyButton)
                {
                    CommandBar standardBar       = (CommandBar)cmdBars[this.GetStandardToolbarName()];
                    RemoveToolBarItem(standardBar, BUTTON_CAPTION);
                    Marshal.ReleaseComObject(MyButton);
                }
                MyButton = null;

                if (null != MenuItem)
                {
                    CommandBar standardBar       = (CommandBar)cmdBars[this.GetStandardMenuBarName()];
                    RemoveMenuBarItem(standardBar, BUTTON_CAPTION);
                    Marshal.ReleaseComObject(MenuItem);
                }
                MenuItem = null;

                // Releasing the host object ends this add-in's use of it; any later late-bound
                // call, such as DoPrintJob, needs a new OnConnection.
                Marshal.ReleaseComObject(applicationObject);
                applicationObject = null;
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("Exception in OfficeIntegratorBase.OnBeginShutdown " + ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Takes the Word-style route: the active printer is switched by name to the configured
        /// driver, and the active document's PrintOut runs with its defaults. A host without
        /// ActivePrinter or ActiveDocument makes the reflection calls throw, and nothing here
        /// catches that. AccessConnect overrides this with a Printer-based route.
        /// </summary>
        public virtual void DoPrintJob()
        {
            IntegrationConfiguration _customConfig = new IntegrationConfiguration();
            string _belmevelPrinterDriver = _customConfig.BelmevelPrinterDriverName;
            // The previous printer is put back after printing, even when the print fails.
            string _currentPrinterName =
                (string)applicationObject.GetType().InvokeMember("ActivePrinter", BindingFlags.GetProperty, null, applicationObject, new object[] {});
            // If this set throws, the try has not started, so no restore runs.
            applicationObject.GetType().InvokeMember("ActivePrinter", BindingFlags.SetProperty, null, applicationObject, new object[] { _belmevelPrinterDriver });
            try
            {
                object _activeDoc = applicationObject.GetType().InvokeMember("ActiveDocument", BindingFlags.GetProperty, null, applicationObject, new object[] {});
                _activeDoc.GetType().InvokeMember("PrintOut", BindingFlags.InvokeMethod, null, _activeDoc, new object[] { });
            }
            finally
            {
                applicationObject.GetType().InvokeMember("ActivePrinter", BindingFlags.SetProperty, null, applicationObject, new object[] { _currentPrinterName });
            }

        }

        /// <summary>
        /// The 'event' for the toolbar button click.
        /// </summary>
        public void MyButton_Click(CommandBarButton cmdBarbutton, ref bool cancel)
        {
            // Has the CommandBarButton Click handler shape. cancel is left unchanged, and both
            // click handlers print the same way.
            this.DoPrintJob();
        }

        /// <summary>
        /// The event for the menu item click.
        /// </summary>
        public void MyMenuItem_Click(CommandBarButton cmdBarButton, ref bool cancel)
        {
            this.DoPrintJob();
        }
    }
}
