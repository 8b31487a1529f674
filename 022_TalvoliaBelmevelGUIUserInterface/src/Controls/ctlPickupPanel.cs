/*
 * Lets a user pick a pickup date and hour, a production location and a pickup contact (name,
 * phone, extension, e-mail) for the first shipment of an order. After construction, InitControl
 * must be called: it binds the order, fills the hour list and the most-recently-used lists, moves
 * the pickup time up to the minimum requested time if needed, and only then hooks most change
 * handlers. From then on, each date, hour or location change is written straight into the
 * shipment's pickup delivery method. The contact fields reach the order's recipient and sender
 * only when WriteShipmentInfo runs. The shared MRU catalog singleton both supplies and records
 * locations and contacts.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BO = Talvolia.Belmevel.BO;
using Interfaces = Talvolia.Belmevel.BO.Interfaces;
using Resources = Talvolia.Belmevel.BO.Resources;
using GUIConfig = Talvolia.Belmevel.GUI.CommercialConfiguration;


namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
	/// <summary>
	/// Summary description for ctlPickUpPanel.
	/// </summary>
	public class ctlPickUpPanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblRequestedByStatic;
		private System.Windows.Forms.ComboBox cbRequestedTime;
		private System.Windows.Forms.Label lblPickupInstructionsStatic;
		private System.Windows.Forms.Label lblLocationStatic;
		private System.Windows.Forms.Label lblLocationLine1;
		private System.Windows.Forms.Button btnFindLocation;

		private System.Windows.Forms.Label lblPickupByStatic;
		private System.Windows.Forms.Label lblPickupNameStatic;
		private System.Windows.Forms.Label lblPickupPhoneStatic;
		private System.Windows.Forms.Label lblPickupPhoneExtStatic;
		private System.Windows.Forms.Label lblPickupemail;

		private System.Windows.Forms.DateTimePicker dtPickupDate;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set by InitControl or the Order setter; Shipment reads the first shipment from it.
		/// </summary>
		private Interfaces.IOrder			_order = null;
		private Interfaces.IShipment		_shipment = null;
		/// <summary>
		/// True only while UpdatePickupNameMRU reassigns the name selection, so
		/// cbPickupName_SelectedIndexChanged does not refill the phone, extension and e-mail boxes
		/// during that step.
		/// </summary>
		private bool						isChangingList = false;
		/// <summary>
		/// Assigned in InitControl, so any handler that reads or adds to the catalog needs
		/// InitControl to have run first.
		/// </summary>
		private BO.Classes.MRUCatalog		_mruCatalog = null;
        private Label lblLocationLine2;
		private System.Windows.Forms.ToolTip ttPickup;

		/// <summary>
		/// Loaded from the control's resources in InitControl and handed to the locator dialog.
		/// </summary>
		private System.Drawing.Icon _icon = null;

		public ctlPickUpPanel()
		{
			// Must run first, because the lines below configure controls that it creates.
			InitializeComponent();
			//Allow Custom Control to paint itself rather then 
			//having .Net Framework paint the background color.
			SetStyle(ControlStyles.AllPaintingInWmPaint |
				ControlStyles.UserPaint |
				ControlStyles.DoubleBuffer,
				true);


			//Initialize Controls
			GUIConfig.CommercialConfigurationController configurationController = GUIConfig.CommercialConfigurationController.Instance;
			// Each mapped text box is handed to the shared configuration controller singleton.
			configurationController.Initialize(this.txtPickupPhone);
			configurationController.Initialize(this.txtPickupPhoneExt);
			configurationController.Initialize(this.txtPickupEmail);
			// Today is the earliest selectable day, so past dates can't be picked.
			this.dtPickupDate.MinDate = DateTime.Today;

			// Max date is one year from now.
			DateTime otisMax = DateTime.Today.AddYears(1);
			// The last day is capped at 23:59:59 so that every hour of the day one year ahead can
			// still be selected.
			DateTime otisMaxDatetime = new DateTime(otisMax.Year, otisMax.Month, otisMax.Day, 23, 59, 59);
			this.dtPickupDate.MaxDate = otisMaxDatetime;
		}

	    /// <summary>
	    /// Expects an order with at least one shipment that has a pickup delivery method, because
	    /// the shipment's pickup time is read right away without a null check.
	    /// </summary>
	    public void InitControl(Interfaces.IOrder order)
	    {
            _order = order;

            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ctlPickUpPanel));
            _icon = (Icon)resources.GetObject("$this.Icon");

            _mruCatalog = BO.Classes.MRUCatalog.Instance;

			///////////////////
			//Requested user pickup hour combobox
			this.cbRequestedTime.DataSource = GUIFormat.CreatePickupHourList();

			//Initialize Dates and times pickup.  Per the Pickup SRS it is possible for the Shipment to be null.
			//Shipment cannot be null.  The current pickUpDate should not be an issue unless Manuf sets some bozo value.
			DateTime pickupDate = ((Interfaces.IShipment)this.Shipment).PickupDeliveryMethod.PickupDateAndTime;
			// A stored time earlier than MinimumRequestedTime is replaced by the minimum.
			// Assigning FilterPickupDate also writes the value back into the shipment through
			// UpdatePickupDate.
			if(pickupDate.CompareTo(MinimumRequestedTime) < 0)
			{
				this.FilterPickupDate = this.MinimumRequestedTime;
			}
			else
			{
				this.FilterPickupDate = pickupDate;
			}

			///////////////
			//Talvolia Location
			
			ICollection configData = this._mruCatalog.GetMRUList(BO.Classes.TalvoliaProductionLocation.MRUTYPEKEY); 
			// The location combo is filled from the MRU list of production locations.
			GUIConfig.CommercialConfigurationController.Instance.Initialize(this.cbLocation, configData);

			//The button Find a Kinko's will be disabled when ReadOnly is true
			this.btnFindLocation.Enabled = !this.cbLocation.ReadOnly;

			this.cbPickupName.TextChanged += new EventHandler(cbPickupName_TextChanged);
			this.cbPickupName.Validated += new EventHandler(cbPickupName_Validated);
			this.cbPickupName.SelectedIndexChanged += new EventHandler(cbPickupName_SelectedIndexChanged);

			// Same "ContactList" key that UpdatePickupNameMRU reads and extends.
			System.Collections.ICollection MRUConfig = this._mruCatalog.GetMRUList("ContactList");
			GUIConfig.CommercialConfigurationController.Instance.Initialize(this.cbPickupName, MRUConfig);

			//Initialize time and values to next available pickup time.
			DateTime storedPickupDate = this.FilterPickupDate;
			Belmevel.Common.HourItem minHourItem;

			// Rounds the current hour up to the next whole hour: at 14:20 hour becomes 15, at
			// 14:00 it stays 14. At 23:10 it becomes 24, which the branch below turns into hour 0
			// of tomorrow.
			int currentHourMin = DateTime.Now.Hour;

			if(DateTime.Now.Minute > 0)
			{
				currentHourMin = currentHourMin + 1;
			}

			int hour = currentHourMin;

			if(DateTime.Now.Minute > 0)
			{
				currentHourMin = currentHourMin + 1;
			}

			//If hour is greater then 11 PM then that means tomorrow.
			if(hour > 23)
			{	
				//hourly work around for date adjustment.
				this.FilterPickupDate = DateTime.Today.AddDays(1);
				// For example, 24 - 24 gives hour 0 on the next day.
				minHourItem = new Belmevel.Common.HourItem(hour - 24);
			}
			else
			{
				minHourItem = new Belmevel.Common.HourItem(hour);
			}

			// The PickupHourFirst and PickupHourLast settings may leave that hour out of the list;
			// the minimum time below then picks the hour.
			int index = this.cbRequestedTime.Items.IndexOf(minHourItem);
			// If that hour is not in the list, the current selection is left alone.
			if (index >= 0)
				this.cbRequestedTime.SelectedItem = this.cbRequestedTime.Items[index];
			// Puts back the date saved before the preselection. The setter selects the hour again
			// from that value and updates the shipment.
			this.FilterPickupDate = storedPickupDate;


			//cbRequestedTime Event hook defined here rather then in designer.  It would take to much time to convert all
			//the helper methods from the designer to use IsLoaded logic.  If you move the hook back into the Designer
			//it could cause undue problems and time.
			this.cbRequestedTime.SelectedIndexChanged += new System.EventHandler(this.cbRequestedTime_SelectedIndexChanged);

			//Date Pickup SelectedValueChanged Event hook defined here rather then in designer.
			//See reasoning above.
			this.dtPickupDate.ValueChanged += new System.EventHandler(this.dtPickupDate_ValueChanged);

			// Clamps once more, now that the handlers are hooked. At 13:30 the minimum is 18:00,
			// so an earlier time becomes 18:00.
			DateTime otisMin = MinimumRequestedTime;
			if(this.FilterPickupDate.CompareTo(otisMin) < 0)
			{
				this.FilterPickupDate = otisMin;
			}

			// These handlers normalise the text after the user leaves each box.
			this.txtPickupPhone.Validated += new EventHandler(txtPickupPhone_Validated);
			this.txtPickupPhoneExt.Validated += new EventHandler(txtPickupPhoneExt_Validated);
			this.txtPickupEmail.Validated += new EventHandler(txtPickupEmail_Validated);

			this.cbLocation.SelectedIndexChanged += new EventHandler(cbLocation_SelectedIndexChanged);
			// Calls the handler once by hand so the initially selected location reaches the
			// shipment and the address labels before any index change happens; the handler ignores
			// its event arguments.
			this.cbLocation_SelectedIndexChanged(this.cbLocation, null);
		}

		/// <summary>
		/// Disposes the components container, which holds the tooltip, when disposing is true.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			this.lblRequestedByStatic = new System.Windows.Forms.Label();
			this.cbRequestedTime = new System.Windows.Forms.ComboBox();
			this.lblPickupInstructionsStatic = new System.Windows.Forms.Label();
			this.lblLocationStatic = new System.Windows.Forms.Label();
			this.lblLocationLine1 = new System.Windows.Forms.Label();
			this.btnFindLocation = new System.Windows.Forms.Button();

            this.cbLocation = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox();

			this.lblPickupByStatic = new System.Windows.Forms.Label();
			this.lblPickupNameStatic = new System.Windows.Forms.Label();
			this.lblPickupPhoneStatic = new System.Windows.Forms.Label();
			this.lblPickupPhoneExtStatic = new System.Windows.Forms.Label();
			this.lblPickupemail = new System.Windows.Forms.Label();

            this.cbPickupName = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox();
            this.txtPickupPhone = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtPickupPhoneExt = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtPickupEmail = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();

			this.dtPickupDate = new System.Windows.Forms.DateTimePicker();
			this.lblLocationLine2 = new System.Windows.Forms.Label();
			this.ttPickup = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// lblRequestedByStatic
			// 
			this.lblRequestedByStatic.Location = new System.Drawing.Point(0, 4);
			this.lblRequestedByStatic.Name = "lblRequestedByStatic";
			this.lblRequestedByStatic.Size = new System.Drawing.Size(79, 14);
			this.lblRequestedByStatic.TabIndex = 0;
			this.lblRequestedByStatic.Text = "Requested by:";
			// 
			// cbRequestedTime
			// 
			this.cbRequestedTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRequestedTime.Location = new System.Drawing.Point(183, 0);
			this.cbRequestedTime.Name = "cbRequestedTime";
			this.cbRequestedTime.Size = new System.Drawing.Size(96, 21);
			this.cbRequestedTime.TabIndex = 1;
			this.ttPickup.SetToolTip(this.cbRequestedTime, "Request a date and time when you would like the order to be ready.");
			// 
			// lblPickupInstructionsStatic
			// 
			this.lblPickupInstructionsStatic.Location = new System.Drawing.Point(0, 25);
			this.lblPickupInstructionsStatic.Name = "lblPickupInstructionsStatic";
			this.lblPickupInstructionsStatic.Size = new System.Drawing.Size(280, 42);
			this.lblPickupInstructionsStatic.TabIndex = 3;
			this.lblPickupInstructionsStatic.Text = "Requested pickup time must be at least 4 hours from now. Time shown is time at Fe" +
                "dEx Kinko\'s store where order will be picked up.";
			// 
			// lblLocationStatic
			// 
			this.lblLocationStatic.ForeColor = System.Drawing.Color.Purple;
			this.lblLocationStatic.Location = new System.Drawing.Point(0, 87);
			this.lblLocationStatic.Name = "lblLocationStatic";
			this.lblLocationStatic.Size = new System.Drawing.Size(208, 14);
			this.lblLocationStatic.TabIndex = 4;
            this.lblLocationStatic.Text = "*PriraVik Kinko\'s Location";
			// 
			// lblLocationLine1
			// 
			this.lblLocationLine1.Location = new System.Drawing.Point(10, 126);
			this.lblLocationLine1.Name = "lblLocationLine1";
			this.lblLocationLine1.Size = new System.Drawing.Size(240, 14);
			this.lblLocationLine1.TabIndex = 6;
			// 
			// btnFindLocation
			// 
			this.btnFindLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFindLocation.Location = new System.Drawing.Point(10, 160);
			this.btnFindLocation.Name = "btnFindLocation";
            this.btnFindLocation.Size = new System.Drawing.Size(132, 23);
			this.btnFindLocation.TabIndex = 3;
			this.btnFindLocation.Text = "Find a PriraVik Kinko\'s…";
			this.ttPickup.SetToolTip(this.btnFindLocation, "Find the nearest PriraVik Kinko’s location.");
			this.btnFindLocation.Click += new System.EventHandler(this.btnFindLocation_Click);
			// 
			// cbLocation
			// 
            this.cbLocation.ConfigurationKey = "ServiceLocation";
            this.cbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLocation.Location = new System.Drawing.Point(10, 103);
			this.cbLocation.Name = "cbLocation";
			this.cbLocation.ReadOnly = false;
            this.cbLocation.Size = new System.Drawing.Size(240, 21);
			this.cbLocation.TabIndex = 2;
			// 
			// lblPickupByStatic
			// 
			this.lblPickupByStatic.Location = new System.Drawing.Point(325, 87);
			this.lblPickupByStatic.Name = "lblPickupByStatic";
			this.lblPickupByStatic.Size = new System.Drawing.Size(208, 16);
			this.lblPickupByStatic.TabIndex = 9;
			this.lblPickupByStatic.Text = "Pickup By";
			// 
			// cbPickupName
			// 
            this.cbPickupName.ConfigurationKey = "PickUpName";
			this.cbPickupName.Location = new System.Drawing.Point(376, 103);
			this.cbPickupName.MaxLength = 50;
			this.cbPickupName.Name = "cbPickupName";
			this.cbPickupName.ReadOnly = false;
			this.cbPickupName.Size = new System.Drawing.Size(224, 21);
			this.cbPickupName.TabIndex = 4;
			// 
			// lblPickupNameStatic
			// 
			this.lblPickupNameStatic.ForeColor = System.Drawing.Color.Purple;
			this.lblPickupNameStatic.Location = new System.Drawing.Point(326, 107);
			this.lblPickupNameStatic.Name = "lblPickupNameStatic";
			this.lblPickupNameStatic.Size = new System.Drawing.Size(48, 14);
			this.lblPickupNameStatic.TabIndex = 10;
			this.lblPickupNameStatic.Text = "*Name:";
			this.lblPickupNameStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPickupPhone
			// 
            this.txtPickupPhone.ConfigurationKey = "PickUpPhone";
			this.txtPickupPhone.Location = new System.Drawing.Point(376, 130);
			this.txtPickupPhone.MaxLength = 15;
			this.txtPickupPhone.Name = "txtPickupPhone";
			this.txtPickupPhone.Size = new System.Drawing.Size(136, 21);
			this.txtPickupPhone.TabIndex = 5;
			this.txtPickupPhone.Text = "";
			// 
			// lblPickupPhoneStatic
			// 
			this.lblPickupPhoneStatic.ForeColor = System.Drawing.Color.Purple;
			this.lblPickupPhoneStatic.Location = new System.Drawing.Point(326, 134);
			this.lblPickupPhoneStatic.Name = "lblPickupPhoneStatic";
			this.lblPickupPhoneStatic.Size = new System.Drawing.Size(48, 14);
			this.lblPickupPhoneStatic.TabIndex = 12;
			this.lblPickupPhoneStatic.Text = "*Phone:";
			this.lblPickupPhoneStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPickupPhoneExt
			// 
            this.txtPickupPhoneExt.ConfigurationKey = "PickUpExtension";
			this.txtPickupPhoneExt.Location = new System.Drawing.Point(552, 130);
			this.txtPickupPhoneExt.MaxLength = 6;
			this.txtPickupPhoneExt.Name = "txtPickupPhoneExt";
			this.txtPickupPhoneExt.Size = new System.Drawing.Size(48, 21);
			this.txtPickupPhoneExt.TabIndex = 6;
			this.txtPickupPhoneExt.Text = "";
			// 
			// lblPickupPhoneExtStatic
			// 
			this.lblPickupPhoneExtStatic.Location = new System.Drawing.Point(520, 133);
			this.lblPickupPhoneExtStatic.Name = "lblPickupPhoneExtStatic";
			this.lblPickupPhoneExtStatic.Size = new System.Drawing.Size(29, 14);
			this.lblPickupPhoneExtStatic.TabIndex = 14;
			this.lblPickupPhoneExtStatic.Text = "Ext.:";
			// 
			// txtPickupEmail
			// 
            this.txtPickupEmail.ConfigurationKey = "PickUpEmail";
			this.txtPickupEmail.Location = new System.Drawing.Point(376, 157);
			this.txtPickupEmail.MaxLength = 50;
			this.txtPickupEmail.Name = "txtPickupEmail";
			this.txtPickupEmail.Size = new System.Drawing.Size(224, 21);
			this.txtPickupEmail.TabIndex = 7;
			this.txtPickupEmail.Text = "";
			// 
			// lblPickupemail
			// 
			this.lblPickupemail.ForeColor = System.Drawing.Color.Purple;
			this.lblPickupemail.Location = new System.Drawing.Point(326, 161);
			this.lblPickupemail.Name = "lblPickupemail";
			this.lblPickupemail.Size = new System.Drawing.Size(48, 14);
			this.lblPickupemail.TabIndex = 16;
			this.lblPickupemail.Text = "*E-mail:";
			this.lblPickupemail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtPickupDate
			// 
			this.dtPickupDate.CustomFormat = "MMMM d";
			this.dtPickupDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtPickupDate.Location = new System.Drawing.Point(79, 0);
			this.dtPickupDate.Name = "dtPickupDate";
			this.dtPickupDate.Size = new System.Drawing.Size(100, 21);
			this.dtPickupDate.TabIndex = 0;
			this.dtPickupDate.Value = new System.DateTime(2005, 12, 13, 0, 0, 0, 0);
			this.ttPickup.SetToolTip(this.dtPickupDate, "Request a date and time when you would like the order to be ready.");
			// 
			// lblLocationLine2
			// 
			this.lblLocationLine2.Location = new System.Drawing.Point(10, 142);
			this.lblLocationLine2.Name = "lblLocationLine2";
			this.lblLocationLine2.Size = new System.Drawing.Size(240, 16);
			this.lblLocationLine2.TabIndex = 7;
			// 
			// ctlPickUpPanel
			// 
			this.Controls.Add(this.cbPickupName);
			this.Controls.Add(this.cbLocation);
			this.Controls.Add(this.txtPickupEmail);
			this.Controls.Add(this.txtPickupPhoneExt);
			this.Controls.Add(this.txtPickupPhone);
			this.Controls.Add(this.dtPickupDate);
			this.Controls.Add(this.lblPickupemail);
			this.Controls.Add(this.lblPickupPhoneExtStatic);
			this.Controls.Add(this.lblPickupPhoneStatic);
			this.Controls.Add(this.lblPickupNameStatic);
			this.Controls.Add(this.lblPickupByStatic);
			this.Controls.Add(this.btnFindLocation);
			this.Controls.Add(this.lblLocationLine2);
			this.Controls.Add(this.lblLocationLine1);
			this.Controls.Add(this.lblLocationStatic);
			this.Controls.Add(this.lblPickupInstructionsStatic);
			this.Controls.Add(this.cbRequestedTime);
			this.Controls.Add(this.lblRequestedByStatic);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ctlPickUpPanel";
			this.Size = new System.Drawing.Size(603, 185);
			this.ResumeLayout(false);

		}
		#endregion

		#region Control Logic

		/// <summary>
		/// Copies the panel state into the order: the selected location, the pickup time, and one
		/// contact built from the fields. That contact goes into both the shipment recipient and
		/// the order sender, with its street address lines blanked.
		/// </summary>
		public void WriteShipmentInfo() 
		{
			((Interfaces.IDeliveryMethod)Shipment.PickupDeliveryMethod).ProductionLocation = this.cbLocation.SelectedItem as Interfaces.ITalvoliaProductionLocation;

			//Set up recipient info to change it to the pick up info.
			BO.Classes.Contact contact = new BO.Classes.Contact();
			// UpdatePickupData fills the new contact, and UpdatePickupDate rewrites the pickup and
			// produce-by times from the current controls.
			this.UpdatePickupData(contact);
			this.UpdatePickupDate();

			//Set the Recipient  
			Shipment.Recipient.PopulateWith(contact, false);
			//Set the Shipper
			Order.Sender.PopulateWith(contact, false);

			//Add the info to the MRU Catalog.
			try 
			{
				_mruCatalog.Add(contact);
			}
			catch (Exception e)
			{
				// A failure here is only logged, so the recipient, sender and location written
				// above stay in place.
				Belmevel.Common.Diagnostics.LogException(e, "Adding pickup data MRU to Catalog");
			}
		}

		private void txtPickupPhone_Validated(object sender, EventArgs e) 
		{ 
			// Runs when focus leaves the box, reformatting whatever was typed.
			this.txtPickupPhone.Text = GUIFormat.FormatPhone(this.txtPickupPhone.Text); 
		}

		private void txtPickupPhoneExt_Validated(object sender, EventArgs e)
		{ 
			// The extension text is run through GUIFormat.NumericalOnly when focus leaves the box.
			this.txtPickupPhoneExt.Text = GUIFormat.NumericalOnly(this.txtPickupPhoneExt.Text); 
		}

		private void txtPickupEmail_Validated(object sender, EventArgs e) 
		{
		}


		/// <summary>
		/// Throws ArgumentNullException for a null contact, then fills the fields with the same
		/// formatting the Validated handlers apply.
		/// </summary>
		private void PopulatePickupFields(Interfaces.IContact contact)
		{
			if(contact == null)
			{
				throw new ArgumentNullException("contact");
			}

			this.txtPickupPhone.Text = GUIFormat.FormatPhone(contact.Address.Phone);
			this.txtPickupPhoneExt.Text = GUIFormat.NumericalOnly(contact.Address.Extension);
			this.txtPickupEmail.Text = contact.Address.Email;
			this.cbPickupName.Text = contact.FullName;
		}

		/// <summary>
		/// Does nothing when Order is null or the shipment has no pickup delivery method.
		/// </summary>
		private void UpdatePickupDate()
		{
			if(this.Shipment != null && this.Shipment.PickupDeliveryMethod != null)
			{
				this.Shipment.PickupDeliveryMethod.PickupDateAndTime = this.FilterPickupDate;
				// The order is produced by the time it is picked up.
				this.Shipment.PickupDeliveryMethod.ProduceByDate = this.FilterPickupDate;
			}
		}

		/// <summary>
		/// Copies the four contact fields into contact and empties its address lines, city, state
		/// and zip, since a pickup has no street address. contact.Address must not be null.
		/// </summary>
		private void UpdatePickupData(Interfaces.IContact contact)
		{
			contact.FullName = this.cbPickupName.Text;
			contact.Address.Phone = this.txtPickupPhone.Text;
			contact.Address.Extension = this.txtPickupPhoneExt.Text;
			contact.Address.Email = this.txtPickupEmail.Text;
			contact.Address.Address1 = String.Empty;
			contact.Address.Address2 = String.Empty;
			contact.Address.City = String.Empty;
			contact.Address.State = String.Empty;
			contact.Address.Zip = String.Empty;
		}

		/// <summary>
		/// Finds a catalog contact with the same name, ignoring case and spaces. If there is none
		/// and the name is not blank, a copy is added to the catalog and to the combo items. It
		/// then selects the found or new contact and copies it back into contactToSave.
		/// </summary>
		private void UpdatePickupNameMRU(ComboBox modifiedMenu, Interfaces.IContact contactToSave)
		{
			BO.Classes.Contact savedContact = null;
			ArrayList MRUConfig = new ArrayList(this._mruCatalog.GetMRUList("ContactList"));

			//Get the Items from the MRU Catalog to see if we already have the contact --
			//This is for time saver's sake we more or less need to deal with data to be compatable with the CommercialConfiguration framework.
			foreach (Object item in MRUConfig)
			{
				BO.Classes.Contact catalogItem = item as BO.Classes.Contact;
				// "Ann Lee" and "annlee" both become "ANNLEE" and match; if several match, the
				// last one found wins.
				if(catalogItem.FullName.ToUpper().Replace(" ", "").Equals(contactToSave.FullName.ToUpper().Replace(" ", "")))
				{
					savedContact = catalogItem;
				}
			}

			if(savedContact == null)
			{
				BO.Classes.Contact newSaveContact = new BO.Classes.Contact();
				newSaveContact.PopulateWith(contactToSave, false);
				// A blank name is not stored, but the blank contact is still selected and copied
				// back below.
				if(newSaveContact.FullName.Trim().Length > 0)
				{
					MRUConfig.Add(newSaveContact);
					this._mruCatalog.Add(newSaveContact);
					modifiedMenu.Items.Add(newSaveContact);
				}
				savedContact = newSaveContact;
			}

			//Here we make sure that the changes made to the text does not fire the drop down box events.
			//This means you can change the text and it won't try to do data lookup.
			isChangingList = true;
  
			// Reassigns the current item while isChangingList is set, so the index-changed handler
			// returns early.
			object temp = this.cbPickupName.SelectedItem;
			this.cbPickupName.SelectedItem = temp;

			//Leave it.
			isChangingList = false;
			//Update the comboBox menu
			modifiedMenu.SelectedItem = savedContact;
			//Update the current contactToSave value - It is the
			//current contact being manipulated.
			contactToSave.PopulateWith(savedContact, false);
		}

		/// <summary>
		/// Only acts when the pickup delivery method has a production location: it selects that
		/// location in the combo and shows its address and city/state/zip lines.
		/// </summary>
		private void UpdateLocationData()
		{
			if(((Interfaces.IDeliveryMethod)this.Shipment.PickupDeliveryMethod).ProductionLocationDefined)
			{
				Interfaces.ITalvoliaProductionLocation location = ((Interfaces.IDeliveryMethod)this.Shipment.PickupDeliveryMethod).ProductionLocation;
				this.cbLocation.SelectedItem = location;
				this.lblLocationLine1.Text = location.LocationContactInfo.Address.Address1;
				this.lblLocationLine2.Text = location.LocationContactInfo.Address.CityStateZip;
			}
		}		
		#endregion

		#region Properties

		public Interfaces.IOrder Order
		{
			get
			{
				return this._order;
			}
			set
			{
				this._order = value;
			}
		}

		/// <summary>
		/// Always taken from the first entry of Order.Shipments; null when there is no order.
		/// </summary>
		public Interfaces.IShipment Shipment
		{
			get
			{
				if(Order != null)
				{
					return ((IList)Order.Shipments)[0] as Interfaces.IShipment;
				}
				return null;
			}
			set
			{
				this._shipment = value;
			}
		}

		/// <summary>
		/// The getter combines the picker's day with the selected hour at minute zero; for hour 15
		/// it gives that day at 15:00:00. With no hour selected it returns DateTime.Now. The setter
		/// updates both controls and the shipment.
		/// </summary>
		public DateTime FilterPickupDate
		{
			get
			{
				DateTime pickupDate = this.dtPickupDate.Value;

				Belmevel.Common.HourItem  hour = this.SelectedPickupHour;

				DateTime myTime = DateTime.Now;

				if(!hour.IsEmpty)
				{
					myTime = new DateTime(pickupDate.Year, pickupDate.Month, pickupDate.Day, hour.Hour, 0, 0);
				}

				return myTime;
			}
			set
			{
				this.dtPickupDate.Value = value;
				this.cbRequestedTime.SelectedItem = new Belmevel.Common.HourItem(value.Hour);
				UpdatePickupDate();
			}
		}

		/// <summary>
		/// Returns an empty HourItem instead of null, both when nothing is selected and when
		/// reading the selection throws.
		/// </summary>
		private Belmevel.Common.HourItem SelectedPickupHour
		{
			get
			{
				try
				{
					Belmevel.Common.HourItem hour = this.cbRequestedTime.SelectedItem as Belmevel.Common.HourItem;
					
					if(hour == null)
					{
						hour = Belmevel.Common.HourItem.CreateEmpty();
					}
					return hour;
				}
				catch
				{
					return Belmevel.Common.HourItem.CreateEmpty();
				}
			}
		}

		/// <summary>
		/// Builds a new contact from the fields on each read; nothing is written to the order.
		/// </summary>
		public Interfaces.IContact PickupContactInfo
		{
			get
			{
				BO.Classes.Contact contact = new BO.Classes.Contact();
				this.UpdatePickupData(contact);
				return contact;
			}
		}

		#endregion

		#region Control Event Handlers

		/// <summary>
		/// Keeps the shipment's pickup time in step with the hour list on every change.
		/// </summary>
		private void cbRequestedTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            this.UpdatePickupDate();
		}

		/// <summary>
		/// Same update for changes of the date picker.
		/// </summary>
		private void dtPickupDate_ValueChanged(object sender, EventArgs e)
		{
            this.UpdatePickupDate();
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Refuses to open the locator while the panel time is earlier than MinimumRequestedTime.
		/// If the dialog returns OK, the chosen location is saved to the catalog, the combo is
		/// refilled, and the shipment takes the dialog's location and requested time.
		/// </summary>
		private void btnFindLocation_Click(object sender, System.EventArgs e)
		{
			if(this.FilterPickupDate.CompareTo(this.MinimumRequestedTime) == -1)
			{
				MessageBox.Show("The requested pickup date and time must be at least four hours from now.", "Pickup Date and Time", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			Mapping.Locator locator = new Talvolia.Belmevel.Mapping.Locator();
			Talvolia.Belmevel.Mapping.LocatorResult locatorResult = locator.GetLocation(this._icon, this.ParentForm, this.FilterPickupDate);
			if(locatorResult != null && locatorResult.LocatorDialogResult == DialogResult.OK) 
			{
				this._mruCatalog.Add(locatorResult.TalvoliaProductionLocation as BO.Classes.MRUBase);
				this._mruCatalog.Save();

				ICollection MRUConfig = this._mruCatalog.GetMRUList(BO.Classes.TalvoliaProductionLocation.MRUTYPEKEY);
				// Refills the combo so the newly added location appears in it.
				GUIConfig.CommercialConfigurationController.Instance.Initialize(this.cbLocation, MRUConfig);
				
				//Update Data
				((Interfaces.IDeliveryMethod)this.Shipment.PickupDeliveryMethod).ProductionLocation = locatorResult.TalvoliaProductionLocation;
				// The time requested in the dialog replaces the panel time and is written to the
				// shipment.
				this.FilterPickupDate = locatorResult.RequestedDateTime;

				//Update GUI
				UpdateLocationData();
			}
		}

		/// <summary>
		/// The as-cast yields null for an item that is not a production location, and that null is
		/// stored in the shipment.
		/// </summary>
		private void cbLocation_SelectedIndexChanged(object sender, System.EventArgs args)
		{
			((Interfaces.IDeliveryMethod)this.Shipment.PickupDeliveryMethod).ProductionLocation = this.cbLocation.SelectedItem as Interfaces.ITalvoliaProductionLocation;
			UpdateLocationData();
		}

		/// <summary>
		/// When focus leaves the name box, builds a contact from all the fields and syncs it with
		/// the contact MRU.
		/// </summary>
		private void cbPickupName_Validated(object sender, System.EventArgs e)
		{
			Interfaces.IContact contactToUpdateWith = new BO.Classes.Contact();

			//Update the recipient data model
			this.UpdatePickupData(contactToUpdateWith);

			//Update the combobox MRU
			this.UpdatePickupNameMRU(this.cbPickupName, contactToUpdateWith);
		}

		/// <summary>
		/// Fills phone, extension and e-mail from a contact chosen in the list, unless
		/// UpdatePickupNameMRU is changing the selection.
		/// </summary>
		private void cbPickupName_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(isChangingList)
			{
				return;
			}

			Interfaces.IContact contact = this.cbPickupName.SelectedItem as Interfaces.IContact;
			if(contact != null)
			{
				this.txtPickupPhone.Text = GUIFormat.FormatPhone(contact.Address.Phone);
				this.txtPickupPhoneExt.Text = GUIFormat.NumericalOnly(contact.Address.Extension);
				this.txtPickupEmail.Text = contact.Address.Email;
			}
		}

		/// <summary>
		/// Clearing the name also clears the other three contact boxes.
		/// </summary>
		private void cbPickupName_TextChanged(object sender, EventArgs e)
		{
			if(this.cbPickupName.Text.Length == 0)
			{
				this.txtPickupPhone.Text = "";
				this.txtPickupPhoneExt.Text = "";
				this.txtPickupEmail.Text = "";
			}
		}

		/// <summary>
		/// Four hours from now, rounded up to a whole hour: 13:30 gives 18:00, and 13:00:45 gives
		/// 17:00 because only the minute is checked.
		/// </summary>
		private DateTime MinimumRequestedTime
		{
			get
			{
				DateTime otisMin = System.DateTime.Now.AddHours(4.0);

				if(otisMin.Minute > 0)
				{
					otisMin = otisMin.AddHours(1);
				}
				return new DateTime(otisMin.Year, otisMin.Month, otisMin.Day, otisMin.Hour, 0, 0);
			}
		}
		#endregion

        /// <summary>
        /// Mapped controls created in InitializeComponent and handed to the configuration
        /// controller in the constructor and in InitControl.
        /// </summary>
        private GUIConfig.MappedTextBox txtPickupPhone;
        private GUIConfig.MappedTextBox txtPickupPhoneExt;
        private GUIConfig.MappedTextBox txtPickupEmail;
        private GUIConfig.MappedComboBox cbLocation;
        private GUIConfig.MappedComboBox cbPickupName;
	}
}
