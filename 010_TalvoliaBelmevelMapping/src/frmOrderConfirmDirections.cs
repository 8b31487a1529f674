/*
 * Collects a starting address, typed in or copied from the billing info, and fetches driving
 * directions from it to the production location given to Show. Show must run before the Find
 * button or the checkbox is used, since both read _location and _billingInfo. Find validates the
 * fields, then GetDrivingDirections starts the web service call on a background thread through a
 * delegate's BeginInvoke and shows a cancelable wait dialog that shares a CancelObject with the
 * call. The callback moves back to the UI thread, ends the call, closes the wait dialog or reports
 * the error, and passes the Route to ShowDirections, which opens dlgDrivingDirections.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Talvolia.Belmevel.GUI;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.ServiceAgents;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// Summary description for frmOrderConfirmDirections.
	/// </summary>
	public class frmOrderConfirmDirections : System.Windows.Forms.Form
	{
		/// <summary>
		/// Map image size and zoom sent with every directions request; note that BeginInvoke passes
		/// the height before the width.
		/// </summary>
		private const int DRIVING_DIRECTIONS_MAP_WIDTH = 394;
		private const int DRIVING_DIRECTIONS_MAP_HEIGHT = 216;
		private const double DEFAULT_ZOOM_DIRECTIONS = 0.050;

		private System.Windows.Forms.Label lblDrivingDirectionsStatic;
		private System.Windows.Forms.Label lblPickupLocation;
		private System.Windows.Forms.Label lblInstructionsStatic;
		private System.Windows.Forms.Label lblAddressStatic;
		private System.Windows.Forms.Label lblCityStatic;
		private System.Windows.Forms.Label lblZipStatic;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.TextBox txtCity;
		private System.Windows.Forms.Label lblStateStatic;
		private System.Windows.Forms.ComboBox cbState;
		private System.Windows.Forms.TextBox txtZip;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Wait dialog shown while the web call runs; the callback closes it on success and on
		/// every error path.
		/// </summary>
		private Talvolia.Belmevel.GUI.dlgStatus statusDialog = new dlgStatus();
		private System.Windows.Forms.CheckBox cbUseBillingAddress;
		/// <summary>
		/// Set only by Show; the checkbox and Find handlers read these fields, so Show must be
		/// called first.
		/// </summary>
		private Talvolia.Belmevel.BO.Interfaces.IBillingInfo _billingInfo;
		private Talvolia.Belmevel.BO.Interfaces.ITalvoliaProductionLocation _location;
		private System.ComponentModel.Container components = null;

		public frmOrderConfirmDirections()
		{
			InitializeComponent();

			// Fix flickering issues on table view, etc.
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);

			// The Find handler and MapStartLocation cast SelectedItem to StateDescriptor, so this
			// list is expected to hold StateDescriptor items.
			cbState.DataSource = States.Instance.GetStates();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region public methods
		/// <summary>
		/// Hides Form.Show with an overload that stores the location and billing info before
		/// SetupValues, so the label shows the new store name.
		/// </summary>
		public void Show(ITalvoliaProductionLocation Location, IBillingInfo billingInfo)
		{
			_location = Location;
			_billingInfo = billingInfo;
			SetupValues();
			base.Show();
		}

		public void ShowUseBillingAddress(bool bShow)
		{
			cbUseBillingAddress.Visible = bShow;
		}

		#endregion 

		#region private methods
		private void SetupValues()
		{
			this.lblPickupLocation.Text = _location.StoreName;
		}


		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOrderConfirmDirections));
			this.lblDrivingDirectionsStatic = new System.Windows.Forms.Label();
			this.lblPickupLocation = new System.Windows.Forms.Label();
			this.lblInstructionsStatic = new System.Windows.Forms.Label();
			this.lblAddressStatic = new System.Windows.Forms.Label();
			this.lblCityStatic = new System.Windows.Forms.Label();
			this.lblZipStatic = new System.Windows.Forms.Label();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.txtCity = new System.Windows.Forms.TextBox();
			this.lblStateStatic = new System.Windows.Forms.Label();
			this.cbState = new System.Windows.Forms.ComboBox();
			this.txtZip = new System.Windows.Forms.TextBox();
			this.btnFind = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cbUseBillingAddress = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblDrivingDirectionsStatic
			// 
			this.lblDrivingDirectionsStatic.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDrivingDirectionsStatic.Location = new System.Drawing.Point(8, 16);
			this.lblDrivingDirectionsStatic.Name = "lblDrivingDirectionsStatic";
			this.lblDrivingDirectionsStatic.Size = new System.Drawing.Size(168, 24);
			this.lblDrivingDirectionsStatic.TabIndex = 0;
			this.lblDrivingDirectionsStatic.Text = "Driving Directions to";
			// 
			// lblPickupLocation
			// 
			this.lblPickupLocation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPickupLocation.Location = new System.Drawing.Point(176, 16);
			this.lblPickupLocation.Name = "lblPickupLocation";
			this.lblPickupLocation.Size = new System.Drawing.Size(264, 24);
			this.lblPickupLocation.TabIndex = 1;
			this.lblPickupLocation.Text = "Seattle WA Convention Center";
			// 
			// lblInstructionsStatic
			// 
			this.lblInstructionsStatic.Location = new System.Drawing.Point(8, 48);
			this.lblInstructionsStatic.Name = "lblInstructionsStatic";
			this.lblInstructionsStatic.Size = new System.Drawing.Size(392, 16);
			this.lblInstructionsStatic.TabIndex = 2;
			this.lblInstructionsStatic.Text = "Please enter at least the city and state or zip code of your starting address.";
			// 
			// lblAddressStatic
			// 
			this.lblAddressStatic.Location = new System.Drawing.Point(0, 96);
			this.lblAddressStatic.Name = "lblAddressStatic";
			this.lblAddressStatic.Size = new System.Drawing.Size(64, 16);
			this.lblAddressStatic.TabIndex = 3;
			this.lblAddressStatic.Text = "Address:";
			this.lblAddressStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCityStatic
			// 
			this.lblCityStatic.Location = new System.Drawing.Point(8, 126);
			this.lblCityStatic.Name = "lblCityStatic";
			this.lblCityStatic.Size = new System.Drawing.Size(56, 16);
			this.lblCityStatic.TabIndex = 4;
			this.lblCityStatic.Text = "City:";
			this.lblCityStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblZipStatic
			// 
			this.lblZipStatic.Location = new System.Drawing.Point(16, 156);
			this.lblZipStatic.Name = "lblZipStatic";
			this.lblZipStatic.Size = new System.Drawing.Size(48, 16);
			this.lblZipStatic.TabIndex = 5;
			this.lblZipStatic.Text = "ZIP:";
			this.lblZipStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAddress
			// 
			this.txtAddress.Location = new System.Drawing.Point(64, 94);
			this.txtAddress.MaxLength = 80;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(304, 20);
			this.txtAddress.TabIndex = 6;
			this.txtAddress.Text = "";
			// 
			// txtCity
			// 
			this.txtCity.Location = new System.Drawing.Point(64, 124);
			this.txtCity.MaxLength = 50;
			this.txtCity.Name = "txtCity";
			this.txtCity.Size = new System.Drawing.Size(200, 20);
			this.txtCity.TabIndex = 7;
			this.txtCity.Text = "";
			// 
			// lblStateStatic
			// 
			this.lblStateStatic.Location = new System.Drawing.Point(278, 124);
			this.lblStateStatic.Name = "lblStateStatic";
			this.lblStateStatic.Size = new System.Drawing.Size(40, 16);
			this.lblStateStatic.TabIndex = 8;
			this.lblStateStatic.Text = "State:";
			this.lblStateStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbState
			// 
			this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbState.DropDownWidth = 135;
			this.cbState.Location = new System.Drawing.Point(326, 122);
			this.cbState.Name = "cbState";
			this.cbState.Size = new System.Drawing.Size(42, 21);
			this.cbState.TabIndex = 9;
			// 
			// txtZip
			// 
			this.txtZip.Location = new System.Drawing.Point(64, 154);
			this.txtZip.MaxLength = 5;
			this.txtZip.Name = "txtZip";
			this.txtZip.TabIndex = 10;
			this.txtZip.Text = "";
			// 
			// btnFind
			// 
			this.btnFind.Location = new System.Drawing.Point(264, 192);
			this.btnFind.Name = "btnFind";
			this.btnFind.TabIndex = 11;
			this.btnFind.Text = "Find";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(352, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cbUseBillingAddress
			// 
			this.cbUseBillingAddress.Location = new System.Drawing.Point(64, 66);
			this.cbUseBillingAddress.Name = "cbUseBillingAddress";
			this.cbUseBillingAddress.Size = new System.Drawing.Size(200, 24);
			this.cbUseBillingAddress.TabIndex = 13;
			this.cbUseBillingAddress.Text = "Use my billing address:";
			this.cbUseBillingAddress.CheckedChanged += new System.EventHandler(this.cbUseBillingAddress_CheckedChanged);
			// 
			// frmOrderConfirmDirections
			// 
			this.AcceptButton = this.btnFind;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(442, 224);
			this.Controls.Add(this.cbUseBillingAddress);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnFind);
			this.Controls.Add(this.txtZip);
			this.Controls.Add(this.txtCity);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.cbState);
			this.Controls.Add(this.lblStateStatic);
			this.Controls.Add(this.lblZipStatic);
			this.Controls.Add(this.lblCityStatic);
			this.Controls.Add(this.lblAddressStatic);
			this.Controls.Add(this.lblInstructionsStatic);
			this.Controls.Add(this.lblPickupLocation);
			this.Controls.Add(this.lblDrivingDirectionsStatic);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOrderConfirmDirections";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Find a PriraVik Kinko\'s";
			this.ResumeLayout(false);

		}
		#endregion

		#region event handlers
		/// <summary>
		/// Runs on both check and uncheck, and either way overwrites all four address fields with
		/// the billing address; GetDescriptor turns the state abbreviation into the matching list
		/// item.
		/// </summary>
		private void cbUseBillingAddress_CheckedChanged(object sender, System.EventArgs e)
		{
			txtAddress.Text = _billingInfo.ContactInfo.Address.Address1;
			txtCity.Text = _billingInfo.ContactInfo.Address.City;
			cbState.SelectedItem = StateDescriptor.GetDescriptor(_billingInfo.ContactInfo.Address.State);
			txtZip.Text = _billingInfo.ContactInfo.Address.Zip;
		}

		/// <summary>
		/// btnCancel is also the form's CancelButton, so Escape reaches this handler and disposes
		/// the form.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			base.Dispose();
		}

		/// <summary>
		/// Validation reports failure by throwing; each exception is shown as a warning and the
		/// search stops. The destination always comes from the location passed to Show.
		/// </summary>
		private void btnFind_Click(object sender, System.EventArgs e)
		{
			string sourceAddress = txtAddress.Text;
			string sourceCity = txtCity.Text;
			string sourceState = ((StateDescriptor)cbState.SelectedItem).Abbreviation;
			string sourceZip = txtZip.Text;

			try
			{
				if (ValuesValid() == false)
				{
					return;
				}
			}
			catch (InvalidAddressSearchCriteria exp)
			{
				MessageBoxUtility.ShowWarning(exp.Message);
				return;
			}
			catch (InvalidFieldFormatException exp)
			{
				MessageBoxUtility.ShowWarning(exp.Message);
				return;
			}

			string destinationAddress = this._location.LocationContactInfo.Address.Address1;
			string destinationCity = this._location.LocationContactInfo.Address.City;
			string destinationState = this._location.LocationContactInfo.Address.State;
			string destinationZip = this._location.LocationContactInfo.Address.Zip;

			GetDrivingDirections (sourceAddress, sourceCity, sourceState, sourceZip, destinationAddress, destinationCity, destinationState, destinationZip);
		}

		/// <summary>
		/// Dashes and underscores are stripped from the ZIP first: "12345-6789" becomes nine digits
		/// and passes, while "1234" throws InvalidFieldFormatException. With no ZIP, both state and
		/// city are required; with a ZIP, the only rejected case is a city with no state and no
		/// street address. The method returns true or throws.
		/// </summary>
		private bool ValuesValid () {
			string sourceZip = this.txtZip.Text.Replace("-", "").Replace("_", "");

			if (sourceZip.Length > 0 && sourceZip.Length != 5 && sourceZip.Length != 9) {
				throw new InvalidFieldFormatException("ZIP");
			}
			else if (sourceZip.Length== 0) {
				sourceZip = "";
			}

			string sourceState = "";
			if (this.cbState.SelectedItem != null) {
				sourceState = ((StateDescriptor)this.cbState.SelectedItem).Abbreviation;
			}

			if (sourceZip.Length == 0) {
				if (sourceState.Length == 0 || this.txtCity.Text.Length == 0) {
					throw new InvalidAddressSearchCriteria();
				}
			}
			else if (sourceState.Length == 0 && this.txtAddress.Text.Length == 0 && this.txtCity.Text.Length > 0) {
				throw new InvalidAddressSearchCriteria();
			}

			return true;
		}
		#endregion

		#region driving directions helper methods

		/// <summary>
		/// The delegate itself is passed as the async state so the callback can call EndInvoke on
		/// it, and the wait dialog gets the same CancelObject so a cancel there is visible to the
		/// worker and the callback.
		/// </summary>
		private void GetDrivingDirections(string sourceAddress, string sourceCity, string sourceState, string sourceZip, string destAddress, string destCity, string destState, string destZip)
		{
			CancelObject cancelObject = new CancelObject();

			//setup for mapping delegate call
			GetPointToPointDrivingDirectionsDelegate del = new GetPointToPointDrivingDirectionsDelegate(GetPointToPointDrivingDirections);
			AsyncCallback callback = new AsyncCallback(GetPointToPointDrivingDirectionsCallback);
			del.BeginInvoke(sourceAddress, sourceCity, sourceState, sourceZip, destAddress, destCity, destState, destZip, DRIVING_DIRECTIONS_MAP_HEIGHT, DRIVING_DIRECTIONS_MAP_WIDTH, DEFAULT_ZOOM_DIRECTIONS, cancelObject, callback, del);

			this.statusDialog.ShowWait((Form)base.Parent, "Retrieving directions.", true, cancelObject);
		}

		private delegate CancelableResult GetPointToPointDrivingDirectionsDelegate(string sourceAddress, string sourceCity, string sourceState,string sourceZip,string destAddress, string destCity, string destState, string destZip, int picHeight, int picWidth,double zoom, CancelObject cancelObject);

		/// <summary>
		/// Runs on a thread-pool thread. An exception is rethrown only when the user has not
		/// cancelled, and it surfaces at EndInvoke in the callback; after a cancel, the result
		/// comes back with Result unset.
		/// </summary>
		private CancelableResult GetPointToPointDrivingDirections(string sourceAddress, string sourceCity, string sourceState,string sourceZip,string destAddress, string destCity, string destState, string destZip, int picHeight, int picWidth,double zoom, CancelObject cancelObject)
		{
			CancelableResult temp = new CancelableResult ();
			temp.CancelObject = cancelObject;

			try {
				//do long webservice call
				WebServiceAgent agent = new WebServiceAgent();
				Route result = agent.GetPointToPointDrivingDirections (sourceAddress, sourceCity, sourceState, sourceZip, destAddress, destCity, destState, destZip, picHeight, picWidth, zoom);
				temp.Result = result;
			}
			catch (Exception exp) {
				//only kick the error if the call was not cancelled by the user
				if (false == temp.CancelObject.Cancelled) {
					throw exp;
				}
			}

			return temp;
		}

		/// <summary>
		/// Get driving direction web service response.
		/// </summary>
		private void GetPointToPointDrivingDirectionsCallback(IAsyncResult result)
		{
			// Called back on a worker thread: the rest runs on the UI thread.
			if (this.InvokeRequired)
			{
				// Re-posts itself to the UI thread with the same IAsyncResult, so EndInvoke, the
				// dialog calls and the message boxes run there.
				this.BeginInvoke(new AsyncCallback(GetPointToPointDrivingDirectionsCallback), new object[] { result });
				return;
			}
			CancelableResult cancelableResult = null;
			Route routeResult = null;
			try 
			{
				cancelableResult = ((GetPointToPointDrivingDirectionsDelegate)result.AsyncState).EndInvoke(result);

				//if this variable is true it some how worked but the call was obviously cancelled by the user.
				//just blissfully ignore the call in this case since the user could care less!
				if (true == cancelableResult.CancelObject.Cancelled)
				{
					// A cancelled call returns here without reading Result or touching the wait
					// dialog.
					return;
				}

				routeResult = (Route) cancelableResult.Result;
				this.statusDialog.Close ();
			}
			catch (WebServiceServerException exp)
			{
				this.statusDialog.Close ();

				//this error is generated by the server
				MessageBoxUtility.ShowError(this, exp.Message);
				return;
			}
			catch (Exception exp)
			{
				// Any other client-side failure is wrapped in UnknownException, and only its
				// message is shown.
				this.statusDialog.Close ();

				//unknown error on the client side
				UnknownException unknown = new UnknownException(exp);
				MessageBoxUtility.ShowError(this, unknown.Message);
				return;
			}

			ShowDirectionsDelegate del = new ShowDirectionsDelegate(ShowDirections);
			// Already on the UI thread here, so Invoke runs ShowDirections synchronously.
			base.Invoke (del, new object[] {routeResult});
		}




		/// <summary>
		/// Show driving directions.
		/// </summary>
		private delegate void ShowDirectionsDelegate (Route result);
		private void ShowDirections (Route results)
		{
			if (null != results)
			{
				//transform a webservice results object to an internal results object because entlib 
				//doesn't work well with arrays
				DrivingDirectionsResult drivingDirectionsResult = new DrivingDirectionsResult ();
				drivingDirectionsResult.DriveImage = results.RouteMap.MapImage;
				// One DrivingDirection is built for each route segment, with the distance
				// formatted as "#.##": 3.456 becomes "3.46" and 0.5 becomes ".5".
				int count = results.RouteSegments.Length;
				DrivingDirection [] directions = new DrivingDirection[count];
				drivingDirectionsResult.Directions.DirectionLines = directions;

				int index = -1;
				for (int i = 0; i < results.RouteSegments.Length; i++) {
					RouteSegment temp = results.RouteSegments[i];

					index ++;
					drivingDirectionsResult.Directions.DirectionLines[index] = new DrivingDirection ();

					//format the numbers the way they should be in the import table:
					drivingDirectionsResult.Directions.DirectionLines[index].Distance = temp.Distance.ToString ("#.##");
					drivingDirectionsResult.Directions.DirectionLines[index].Instruction = temp.Instructions;
					drivingDirectionsResult.Directions.DirectionLines[index].Duration = temp.Distance;
				}

				//let's let the user see these directions
				dlgDrivingDirections dialog = new dlgDrivingDirections ();
				// The dialog gets the raw Route plus start and end addresses; the start is rebuilt
				// from the current form fields, not from the values sent with the request.
				dialog.Route = results;
				dialog.StartAddress = this.MapStartLocation ();
				dialog.EndAddress = this._location;
				dialog.ShowDialog(this.Parent);
			}
		}


		/// <summary>
		/// The ZIP is copied exactly as typed, dashes included, unlike the stripped copy that
		/// ValuesValid checks.
		/// </summary>
		private Location MapStartLocation () {
			Location temp = new Location ();
			temp.AddressLine1 = this.txtAddress.Text;
			temp.City = this.txtCity.Text;
			temp.State = ((StateDescriptor)this.cbState.SelectedItem).Abbreviation;
			temp.PostalCode = this.txtZip.Text;
			return temp;
		}
		#endregion
	}
}
