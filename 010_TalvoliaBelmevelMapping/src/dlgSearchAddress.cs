/*
 * A modal dialog collects either a ZIP code or a city and state, checks them, and asks the locator
 * service for nearby locations on a background thread. The Find button disables itself, starts
 * FindNearbyLocations through a delegate's BeginInvoke, and shows a cancelable wait dialog. The
 * wait dialog shares a CancelObject with the worker. FindNearbyLocationsCallback moves back to the
 * UI thread and closes the wait dialog. On a non-empty result it stores the source location and
 * the results, then sets DialogResult to OK so the caller can read Address and NearbyResult. The
 * last ZIP typed is restored from user preferences when the dialog opens and saved each time it
 * closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Talvolia.Belmevel.Configuration;
using kjmap = Talvolia.Belmevel.MappingObjects;
using kjb   = Talvolia.Belmevel.BO;
using kjbc  = Talvolia.Belmevel.BO.Classes;
using kjbi  = Talvolia.Belmevel.BO.Interfaces;
using exc   = Talvolia.Belmevel.Exceptions;
using kjc   = Talvolia.Belmevel.Common;
using kjgui = Talvolia.Belmevel.GUI;
using kjuc  = Talvolia.Belmevel.GUI.Controls;
using kjss  = Talvolia.Belmevel.ServiceAgents;
using System.IO;

namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// Summary description for dlgSearchAddress.
	/// </summary>
	internal class dlgSearchAddress : System.Windows.Forms.Form
	{
		const string StoreLocatorHelpURL = "/FPKStoreLocator.html";

		private System.Windows.Forms.Label lblInstructions;
		private System.Windows.Forms.TextBox edCity;
		private System.Windows.Forms.TextBox edAddress1;
		private System.Windows.Forms.Label lblZip;
		private System.Windows.Forms.ComboBox cbState;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.Label lblCity;
		private System.Windows.Forms.Label lblAddressLine1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;

		private kjmap.Location _findResult     = null;
		private kjmap.LocationResult _nearbyResult = null;
		/// <summary>
		/// Image size in pixels, passed to the locator service with each search.
		/// </summary>
		private int _nearbyImageHeight         = 0;
		private int _nearbyImageWidth          = 0;

		/// <summary>
		/// One wait dialog for the life of the form, reused for each search; its Closed event turns
		/// Find back on after a cancel.
		/// </summary>
		kjgui.dlgStatus statusDialog = new kjgui.dlgStatus();
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Passed to the locator service. If it is never set, it keeps the DateTime default,
		/// DateTime.MinValue.
		/// </summary>
		private System.DateTime requestedDate;
		private System.Windows.Forms.TextBox edZip;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.Label lblOR;

		public dlgSearchAddress( int nearbyImageHeight, int nearbyImageWidth )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			//-- extra InitComponents stuff
			//-
			SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer         |
				System.Windows.Forms.ControlStyles.AllPaintingInWmPaint        |
				System.Windows.Forms.ControlStyles.UserPaint
				, true);

			_nearbyImageHeight = nearbyImageHeight;
			_nearbyImageWidth  = nearbyImageWidth;
			// Restores the last searched ZIP; a missing or empty preference leaves the box blank.
			Preferences preferences = (Preferences)UserSettings.Instance.Load( typeof(Preferences) );
			if( preferences.LastLocatorZipCode != null && preferences.LastLocatorZipCode.Length > 0 )
				this.edZip.Text = preferences.LastLocatorZipCode;

			// CodeBase is a file URI, so it is converted to a local path to find the assembly's
			// folder, where the help file is expected.
			FileInfo f = new FileInfo( new System.Uri(this.GetType().Assembly.CodeBase).LocalPath );
			
			helpProvider.HelpNamespace = f.Directory.FullName + "\\FPK_Guide.chm";
			RecursiveSetHelp(this, @"/FPKStoreLocator.html");

			kjbc.ContactInfo ci = new Talvolia.Belmevel.BO.Classes.ContactInfo();
			cbState.DataSource = kjbc.States.Instance.GetStates();

			// Attach an event handler to check if the user hit the cancel button
			statusDialog.Closed += new EventHandler( statusDialog_Closed );

		}

		/// <summary>
		/// Assign the help keyword to a control and all of its children
		/// </summary>
		/// <param name="c"></param>
		private void RecursiveSetHelp( Control c, string help_keyword)
		{
			helpProvider.SetHelpKeyword(c, help_keyword);
			helpProvider.SetHelpNavigator(c, System.Windows.Forms.HelpNavigator.Topic);
			helpProvider.SetShowHelp(c,true);

			// Recurses through every nested control, so F1 on any child, not only on top-level
			// controls, opens the same help topic.
			foreach (Control c0 in c.Controls)
			{
				RecursiveSetHelp(c0,help_keyword);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgSearchAddress));
			this.lblInstructions = new System.Windows.Forms.Label();
			this.edCity = new System.Windows.Forms.TextBox();
			this.edAddress1 = new System.Windows.Forms.TextBox();
			this.lblZip = new System.Windows.Forms.Label();
			this.cbState = new System.Windows.Forms.ComboBox();
			this.lblState = new System.Windows.Forms.Label();
			this.lblCity = new System.Windows.Forms.Label();
			this.lblAddressLine1 = new System.Windows.Forms.Label();
			this.edZip = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.lblOR = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblInstructions
			// 
			this.lblInstructions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInstructions.Location = new System.Drawing.Point(11, 11);
			this.lblInstructions.Name = "lblInstructions";
			this.lblInstructions.Size = new System.Drawing.Size(305, 14);
			this.lblInstructions.TabIndex = 0;
			this.lblInstructions.Text = "Type a ZIP code or a city and a state.";
			// 
			// edCity
			// 
			this.edCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edCity.Location = new System.Drawing.Point(63, 103);
			this.edCity.MaxLength = 50;
			this.edCity.Name = "edCity";
			this.edCity.Size = new System.Drawing.Size(152, 21);
			this.edCity.TabIndex = 2;
			this.edCity.Text = "";
			// 
			// edAddress1
			// 
			this.edAddress1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edAddress1.Location = new System.Drawing.Point(63, 78);
			this.edAddress1.MaxLength = 50;
			this.edAddress1.Name = "edAddress1";
			this.edAddress1.Size = new System.Drawing.Size(260, 21);
			this.edAddress1.TabIndex = 1;
			this.edAddress1.Text = "";
			// 
			// lblZip
			// 
			this.lblZip.BackColor = System.Drawing.SystemColors.Control;
			this.lblZip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblZip.ForeColor = System.Drawing.Color.Purple;
			this.lblZip.Location = new System.Drawing.Point(11, 34);
			this.lblZip.Name = "lblZip";
			this.lblZip.Size = new System.Drawing.Size(50, 14);
			this.lblZip.TabIndex = 111;
			this.lblZip.Text = "*ZIP:";
			this.lblZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbState
			// 
			this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbState.DropDownWidth = 150;
			this.cbState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbState.ItemHeight = 13;
			this.cbState.Location = new System.Drawing.Point(281, 103);
			this.cbState.Name = "cbState";
			this.cbState.Size = new System.Drawing.Size(42, 21);
			this.cbState.TabIndex = 3;
			// 
			// lblState
			// 
			this.lblState.BackColor = System.Drawing.SystemColors.Control;
			this.lblState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblState.ForeColor = System.Drawing.Color.Purple;
			this.lblState.Location = new System.Drawing.Point(239, 106);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(40, 14);
			this.lblState.TabIndex = 110;
			this.lblState.Text = "*State:";
			this.lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCity
			// 
			this.lblCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCity.ForeColor = System.Drawing.Color.Purple;
			this.lblCity.Location = new System.Drawing.Point(11, 106);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(50, 14);
			this.lblCity.TabIndex = 109;
			this.lblCity.Text = "*City:";
			this.lblCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAddressLine1
			// 
			this.lblAddressLine1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAddressLine1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblAddressLine1.Location = new System.Drawing.Point(11, 81);
			this.lblAddressLine1.Name = "lblAddressLine1";
			this.lblAddressLine1.Size = new System.Drawing.Size(50, 14);
			this.lblAddressLine1.TabIndex = 108;
			this.lblAddressLine1.Text = "Address:";
			this.lblAddressLine1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// edZip
			// 
			this.edZip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.edZip.Location = new System.Drawing.Point(63, 31);
			this.edZip.MaxLength = 5;
			this.edZip.Name = "edZip";
			this.edZip.Size = new System.Drawing.Size(40, 21);
			this.edZip.TabIndex = 0;
			this.edZip.Text = "";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(248, 135);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(167, 135);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "Find";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblOR
			// 
			this.lblOR.Location = new System.Drawing.Point(63, 58);
			this.lblOR.Name = "lblOR";
			this.lblOR.Size = new System.Drawing.Size(56, 14);
			this.lblOR.TabIndex = 112;
			this.lblOR.Text = "- OR -";
			// 
			// dlgSearchAddress
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(338, 172);
			this.Controls.Add(this.lblOR);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.edZip);
			this.Controls.Add(this.edCity);
			this.Controls.Add(this.edAddress1);
			this.Controls.Add(this.lblZip);
			this.Controls.Add(this.cbState);
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.lblCity);
			this.Controls.Add(this.lblAddressLine1);
			this.Controls.Add(this.lblInstructions);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgSearchAddress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find a PriraVik Kinko\'s";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.dlgSearchAddress_Closing);
			this.Load += new System.EventHandler(this.dlgSearchAddress_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public System.DateTime RequestedDate
		{
			get{ return this.requestedDate; }
			set{ this.requestedDate = value; }
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Update the controls based on the state of things
			btnOK.Enabled = false;
			// Find was disabled above so a second search can't start; each early exit below turns
			// it back on.
			SearchAddress address = null;
			try
			{
				address = new SearchAddress();
				// ValuesValid reports bad input by throwing; the catches below show the message as
				// a warning.
				if( ValuesValid() == true )
				{
					address.Address = this.edAddress1.Text;
					address.City    = this.edCity.Text;
					address.State   = ((kjbc.StateDescriptor)cbState.SelectedItem).Abbreviation;
					address.Zip     = this.edZip.Text;
				}
				else 
				{
					btnOK.Enabled = true;
					return;
				}
			}
			catch(exc.InvalidAddressSearchCriteria ic)
			{
				kjuc.MessageBoxUtility.ShowWarning(ic.Message);
				btnOK.Enabled = true;
				return;
			}
			catch(exc.InvalidFieldFormatException ice)
			{
				kjuc.MessageBoxUtility.ShowWarning(ice.Message);
				btnOK.Enabled = true;
				return;
			}

			kjbc.CancelObject cancelObject = new kjbc.CancelObject();

			FindNearbyLocationsDelegate d = new FindNearbyLocationsDelegate(FindNearbyLocations);
			AsyncCallback callback        = new AsyncCallback(this.FindNearbyLocationsCallback);
			// The delegate itself is passed as the async state so the callback can call EndInvoke
			// on it; the search runs on a thread-pool thread.
			d.BeginInvoke(address, cancelObject, callback, d);
			// The wait dialog gets the same CancelObject, so cancelling it marks the worker's
			// search as cancelled.
			statusDialog.ShowWait(this, "Locating address.", true, cancelObject);
		}

		private bool ValuesValid()
		{
			// Separators are removed before the length check. For example, "12345-6789" becomes
			// "123456789", which has 9 digits and passes, while "1234" is rejected. MaxLength of 5
			// limits only typing, not text restored from preferences.
			string cZip = edZip.Text.Replace("-","").Replace("_","");;
			if( cZip.Length > 0 && cZip.Length != 5 && cZip.Length != 9 )
				throw new exc.InvalidFieldFormatException("ZIP");

			if( cZip.Length == 0 )
				cZip = "";

			string cState = "";
			if( cbState.SelectedItem != null )
				cState = ((kjbc.StateDescriptor)cbState.SelectedItem).Abbreviation;

			// Without a ZIP, both city and state are required. With a ZIP, the only rejected case
			// is a city given with neither a state nor an address: ZIP 12345 plus a city alone
			// throws, while ZIP 12345 alone passes.
			if( cZip.Length == 0 )
			{
				if( cState.Length == 0 || edCity.Text.Length == 0 )
					throw new exc.InvalidAddressSearchCriteria();
			}
			else
			{
				if( cState.Length == 0 && edAddress1.Text.Length == 0 && edCity.Text.Length > 0 )
					throw new exc.InvalidAddressSearchCriteria();
			}

			return true;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal form; clearing the found address makes Address
			// read null after a cancel.
			_findResult = null;
			this.DialogResult = DialogResult.Cancel;
		}

		internal kjmap.LocationResult NearbyResult 
		{
			get { return _nearbyResult;	}
		}
		internal kjmap.Location Address
		{
			get { return _findResult; }
		}
		private kjbc.CancelableResult FindNearbyLocations(SearchAddress address, kjbc.CancelObject cancelObject)
		{
			kjbc.CancelableResult result = new kjbc.CancelableResult();
			result.CancelObject = cancelObject;
			
			// A new service instance is created for each search; this method runs on the worker
			// thread and touches no controls.
			LocatorService locatorService = new LocatorService();

			try
			{
				kjmap.LocationResult nearbyResult = locatorService.FindNearbyLocations(address.Address, address.City, address.State, address.Zip,
					                                                    _nearbyImageHeight, _nearbyImageWidth, this.requestedDate);
				result.Result = nearbyResult;
			} 
			catch(Exception ex) 
			{
				// An error that comes after the user cancelled is dropped, and Result stays null.
				// Any other error is rethrown and comes out of EndInvoke in the callback.
				if( !cancelObject.Cancelled )
					throw ex;
			}
			return result;

		}
		private void FindNearbyLocationsCallback(IAsyncResult result)
		{
			// Called back on a worker thread: the rest runs on the UI thread.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new AsyncCallback(FindNearbyLocationsCallback), new object[] { result });
				return;
			}
			kjbc.CancelableResult cancelableResult = null;
			kjmap.LocationResult locationResult = null;

			try
			{
				// EndInvoke returns the worker's result or rethrows its exception into the catches
				// below.
				cancelableResult = ((FindNearbyLocationsDelegate)result.AsyncState).EndInvoke(result);
				// A cancelled search ends without a message, and the finally block still turns
				// Find back on.
				if( cancelableResult.CancelObject.Cancelled )
					return;

				locationResult = (kjmap.LocationResult)cancelableResult.Result;
				statusDialog.Close();
			} 
			catch(exc.UserCorrectableException uce) 
			{
				statusDialog.Close();
				kjuc.MessageBoxUtility.ShowError(this, uce.Message);
				return;
			}
			catch(Exception ex) 
			{
				statusDialog.Close();
				exc.UnknownException uex = new exc.UnknownException(ex);
				kjuc.MessageBoxUtility.ShowError(this, uex.Message);
				return;
			}
			finally 
			{
				// Runs on every exit from the try, including the cancelled return and the error
				// returns.
				btnOK.Enabled = true;
			}

			// A search counts as found only if it returns at least one nearby location; otherwise
			// the user is told nothing was found and can search again.
			if( locationResult != null && locationResult.NearbyLocations != null && 
				locationResult.NearbyLocations.Length > 0 ) 
			{
				// Update cached info
				_findResult         = locationResult.SourceLocation;
				_nearbyResult    = locationResult;

				if( _nearbyResult == null || _nearbyResult.NearbyLocations.Length == 0 ) 
				{
					exc.BaseException ex = new exc.NoMoreNearbyResultsException();
					kjuc.MessageBoxUtility.ShowInformation(this, ex.Message);
					btnOK.Enabled = true;
					return;
				}

				// Closes the modal dialog with OK; the caller then reads Address and NearbyResult.
				this.DialogResult   = DialogResult.OK;
			}
			else 
			{
				exc.BaseException ex = new exc.NoAddressesFoundException();
				kjuc.MessageBoxUtility.ShowInformation(this, ex.Message);
				btnOK.Enabled = true;
			}
		}

		private void statusDialog_Closed(object sender, EventArgs e)
		{
			// Canceled is checked because Closed also fires when the callback closes the wait
			// dialog after a finished search.
			if( statusDialog.Canceled )
				btnOK.Enabled = true;	// Allow the user to search again
		}

		private void dlgSearchAddress_Load(object sender, System.EventArgs e)
		{
		}

		private void dlgSearchAddress_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on every close, whether OK or Cancel, so the ZIP box's current text becomes the
			// default next time.
			Preferences preferences    = (Preferences)UserSettings.Instance.Load( typeof(Preferences) );
			preferences.LastLocatorZipCode = this.edZip.Text;
			UserSettings.Instance.Save( preferences );
		}
	}
}
