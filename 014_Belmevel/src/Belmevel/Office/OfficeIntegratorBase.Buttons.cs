namespace Belmevel.Office
{
    using Microsoft.Office.Core;

	public partial class OfficeIntegratorBase
    {
        /// <summary>
        /// Adds the Belmevel button to the target application's toolbar and hooks its click to the print job.
        /// </summary>
        protected void AddToolbar()
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.AddToolbar");
            this.AddToolbarNoEvent();
            if (null != MyButton)
            {
                MyButton.Click += new _CommandBarButtonEvents_ClickEventHandler(MyButton_Click);
            }
        }

        /// <summary>
        /// Adds the Belmevel item to the file menu and hooks its click to the print job.
        /// </summary>
        protected void GenericAddFileMenu()
        {
            System.Diagnostics.Trace.WriteLine("OfficeIntegratorBase.GenericAddFileMenu");
            this.GenericAddFileMenuNoEvent();
            if (null != MenuItem)
            {
                MenuItem.Click += new _CommandBarButtonEvents_ClickEventHandler(MyMenuItem_Click);
            }
        }
    }
}
