/*
 * Adapts the shared Office integration to Access. The host type is fixed as Access when the object
 * is built, and the Belmevel button goes on the "Database" toolbar. Printing switches Access's
 * Printer to the configured driver and then clicks the host's own Print control. The COM interface
 * methods only forward to the base class, which adds and removes the buttons.
 */
namespace Belmevel.Office
{
	using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
	using Extensibility;
    using System.Reflection;
	using System.Windows.Forms;
	using Microsoft.Office;
	using Microsoft.Office.Core;
	using Microsoft.MCS.Components;
	using chars = Microsoft.MCS.Components.SpecialChars;

    /// <summary>
    /// The ProgId here must stay equal to the string GetProgID returns, because the buttons'
    /// OnAction is built from that string.
    /// </summary>
    [ProgId("Belmevel.AccessConnect"), GuidAttribute("CE54E4EB-8E8E-4dff-B938-0D27000BC76B")]
    public class AccessConnect : OfficeIntegratorBase, IDTExtensibility2
	{
        /// <summary>
        /// Passing ACCESS means CurrentApplication never has to query the host's Name.
        /// </summary>
        public AccessConnect():base(OfficeIntegratorBase.APPLICATION.ACCESS) 
		{
		}

        protected override string GetProgID()
        {
            return "Belmevel.AccessConnect";
        }

        protected override string GetStandardToolbarName()
        {
            return "Database";
        }

        /// <summary>
        /// This does not use the base ActivePrinter route. The driver name indexes the Printers
        /// collection, and that entry is assigned to Printer. The first Database-toolbar control
        /// whose caption starts with Print is then executed and prints through it.
        /// </summary>
        public override void DoPrintJob()
        {
            Trace.WriteLine("AccessConnect.DoPrintJob");
            IntegrationConfiguration _customConfig = new IntegrationConfiguration();
            string _belmevelPrinterDriver = _customConfig.BelmevelPrinterDriverName;
            object _printersCollection = applicationObject.GetType().InvokeMember("Printers", BindingFlags.GetProperty, null, applicationObject, new object[] {_customConfig.BelmevelPrinterDriverName});
            applicationObject.GetType().InvokeMember("Printer", BindingFlags.SetProperty, null, applicationObject, new object[] { _printersCollection });
            CommandBarControl _printToolBarButton = GetToolbarPrintButton();
            _printToolBarButton.Execute();
        }

        #region IDTExtensibility2 Members

        /// <summary>
        /// Each explicit interface member forwards its arguments unchanged to the same-named public
        /// method of the base class.
        /// </summary>
        void IDTExtensibility2.OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
        {
            OnConnection(application, connectMode, addInInst, ref custom);
        }

        void IDTExtensibility2.OnDisconnection(ext_DisconnectMode disconnectMode, ref System.Array custom)
        {
            OnDisconnection(disconnectMode, ref custom);
        }

        void IDTExtensibility2.OnAddInsUpdate(ref System.Array custom)
        {
            OnAddInsUpdate(ref custom);
        }

        void IDTExtensibility2.OnStartupComplete(ref System.Array custom)
        {
            OnStartupComplete(ref custom);
        }

        void IDTExtensibility2.OnBeginShutdown(ref System.Array custom)
        {
            OnBeginShutdown(ref custom);
        }

        #endregion
	}
}
