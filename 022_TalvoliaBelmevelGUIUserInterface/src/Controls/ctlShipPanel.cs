/*
 * A Windows Forms user control that edits the shipping part of an order: the delivery priority and
 * shipping account number, the sender contact, and the recipient address. InitControl must be
 * called with an order before the panel is used, because Shipment and both Filter properties read
 * Order.Shipments[0]. It fills the delivery combo, restores the latest account number and sender
 * from the MRU catalog, and hands each mapped input to the commercial configuration controller.
 * While the user edits, handlers reformat phone and numeric fields, fill recipient fields from a
 * picked contact, and write priority and business-address choices straight into the shipment.
 * WriteShipmentInfo copies the fields into new contacts, stores them in the shipment and order,
 * and records them in the MRU catalog.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;


using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.GUI.CommercialConfiguration;

namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
	/// <summary>
	/// Represents the user control for all ship-related data.
	/// </summary>
    public class ctlShipPanel : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label lblDeliveryTypeStatic;
        private System.Windows.Forms.Label lblDeliveryDescription;
        private System.Windows.Forms.Label lblPriraVikNumberStatic;
        private System.Windows.Forms.Label lblSentByStatic;
        private System.Windows.Forms.Label lblSentByNameStatic;
        private System.Windows.Forms.Label lblSentByPhone;
        private System.Windows.Forms.Label lblSentByPhoneExtStatic;
        private System.Windows.Forms.Label lblSentByEmailStatic;
        private System.Windows.Forms.Label lblShipToStatic;
        private System.Windows.Forms.CheckBox ckBusinessAddress;
        private System.Windows.Forms.Label lblShipToNameStatic;
        private System.Windows.Forms.Label lblShipToCompanyStatic;
        private System.Windows.Forms.Label lblShipToAddressStatic;
        private System.Windows.Forms.Label lblShipToCity;
        private System.Windows.Forms.Label lblShipToStateStatic;
        private System.Windows.Forms.Label lblShipToZipStatic;
        private System.Windows.Forms.Label lblShipToZipSeparatorStatic;
        private System.Windows.Forms.Label lblShipToPhoneStatic;
        private System.Windows.Forms.Label lblShipToPhoneExtStatic;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.ToolTip ttShipping;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox cbDeliveryType;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtPriraVikAccountNumber;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtSentByName;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtSentByPhone;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtSentByPhoneExt;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtSentByEmail;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtShipToCompany;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtShipToAddress1;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtShipToAddress2;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtShipToCity;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtShipToZip;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtShipToZipPlus4;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtShipToPhone;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox txtShipToPhoneExt;
        /// <summary>
        /// Set by InitControl or the Order setter; Shipment dereferences it, so it must be set
        /// before any shipment-backed property or handler runs.
        /// </summary>
        private IOrder _order;				
        /// <summary>
        /// Shared MRU catalog instance, read in InitControl and written by UpdateNameMRU and
        /// WriteShipmentInfo.
        /// </summary>
        private MRUCatalog _mruCatalog;				
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox cbShipToName;
        private Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox cbShipToState;
        private System.Windows.Forms.Label lblAccountNoDescription;

        /// <summary>
        /// Invoked with this control and null event args when the delivery type selection or the
        /// account number text changes; a null value means no listener and nothing is raised.
        /// </summary>
        public EventHandler PriceChangeTriggerHandler;

		public ctlShipPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

			this._mruCatalog =  MRUCatalog.Instance;
			// The state list is bound once here; SelectAddrState searches these items and
			// UpdateShipToData reads the selected one as an IAddressState.
			cbShipToState.DataSource = States.Instance.GetStates();
			
			// Handlers are bound only after InitializeComponent, so the designer's own Text
			// assignments do not run them.
			OnBindEventHandlers();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Private Methods
		protected void OnBindEventHandlers()
		{
			// For entering phone numbers in configurable format
			this.txtShipToPhone.Validated += new EventHandler(txtShipToPhone_Validated);
			this.txtShipToPhoneExt.Validated += new EventHandler(txtShipToPhoneExt_Validated);
			this.txtShipToZip.Validated += new EventHandler(txtNumericOnlyField_Validated);
			this.txtShipToZipPlus4.Validated += new EventHandler(txtNumericOnlyField_Validated);
			// The handler writes through FilterIsBusinessAddress, which reads Order.Shipments[0],
			// so the checkbox must not change before InitControl has set the order.
			this.ckBusinessAddress.CheckedChanged += new EventHandler(cbBusinessAddress_CheckedChanged);

			//Recipient Contact data
			this.cbShipToName.Validated += new EventHandler(cbShipToName_Validated);
			// Clearing the name text clears every recipient field.
			this.cbShipToName.TextChanged += new EventHandler(cbShipToName_TextChanged);
			// Picking a contact fills the recipient fields from it unless isChangingList is set.
			this.cbShipToName.SelectedIndexChanged += new EventHandler(cbShipToName_SelectedIndexChanged);

			this.txtShipToPhone.Validated +=new EventHandler(txtShipToPhone_Validated);
			this.txtShipToPhoneExt.Validated +=new EventHandler(txtShipToPhoneExt_Validated);
			this.txtShipToZip.Validated +=new EventHandler(txtNumericOnlyField_Validated);
			this.txtShipToZipPlus4.Validated +=new EventHandler(txtNumericOnlyField_Validated);

			// PriraVik DeliveryMethod settings bindings
			cbDeliveryType.SelectedValueChanged += new EventHandler(cbDeliveryType_SelectedValueChanged);
			// Account number edits raise the price-change callback on every keystroke.
			txtPriraVikAccountNumber.TextChanged += new EventHandler(txtPriraVikAccountNumber_TextChanged);

			//Sent By data
			txtSentByPhone.Validated +=new EventHandler(txtSentByPhone_Validated);
			txtSentByPhoneExt.Validated +=new EventHandler(txtSentByPhoneExt_Validated);
			txtSentByEmail.Validated +=new EventHandler(txtSentByEmail_Validated);

		}

		/// <summary>
		/// Selects the first item whose text starts with the given abbreviation, using the
		/// case-insensitive prefix search of ComboBox.FindString. The index from that search
		/// decides the result: a match sets SelectedIndex, anything else leaves the combo with no
		/// selection.
		/// </summary>
		private void SelectAddrState(ComboBox comboBox, string stateAbbrev)
		{
			if(comboBox==null)
				throw new ArgumentNullException("comboBox");

			if(stateAbbrev==null || stateAbbrev.Trim() == string.Empty)
				comboBox.SelectedItem = null;
			else
				comboBox.FindString(stateAbbrev.Trim().ToUpper());

			int iState = comboBox.FindString(stateAbbrev);

			if(iState >=0)
				comboBox.SelectedIndex = iState;
			else
				comboBox.SelectedItem = null;
		}

		/// <summary>
		/// Fills recipient fields, the sent-by phone and the e-mail from one contact. Unlike the
		/// selection handler it strips non-digits from the ZIP and also sets the name text.
		/// </summary>
		private void PopulateRecipientFields(IContact contact)
		{
			if(contact==null)
				throw new ArgumentNullException("contact");

			this.txtShipToPhone.Text = GUIFormat.FormatPhone(contact.Address.Phone);
			this.txtShipToAddress1.Text = contact.Address.Address1;
			this.txtShipToAddress2.Text = contact.Address.Address2;
			this.txtShipToCity.Text = contact.Address.City;
			this.txtShipToCompany.Text = contact.Company;
			this.txtShipToPhoneExt.Text = GUIFormat.NumericalOnly(contact.Address.Extension);
			this.txtShipToZip.Text = GUIFormat.NumericalOnly(contact.Address.Zip);
			this.txtShipToZipPlus4.Text = contact.Address.ZipPlus4;
			this.ckBusinessAddress.Checked = contact.Address.IsBusinessAddress;
			SelectAddrState(this.cbShipToState, contact.Address.State);
			this.txtSentByEmail.Text = contact.Address.Email;

			// From kiosk mode, there is only one sent by contact, so use it's values...
			this.txtSentByPhone.Text = GUIFormat.FormatPhone(contact.Address.Phone);
			// The name is set last; if this changes it to empty text, cbShipToName_TextChanged
			// clears the fields filled above.
			this.cbShipToName.Text = contact.FullName;
		}

		/// <summary>
		/// Copies the recipient fields into the given contact. The phone is stored as displayed, so
		/// it keeps the format applied on validation. Used by WriteShipmentInfo and by
		/// cbShipToName_Validated.
		/// </summary>
		public void UpdateShipToData(IContact contact)
		{
			if(contact==null)
				throw new ArgumentNullException("contact");

			contact.FullName = cbShipToName.Text;
			contact.Company = txtShipToCompany.Text;
			contact.Address.Address1 = txtShipToAddress1.Text;
			contact.Address.Address2 = txtShipToAddress2.Text;
			contact.Address.City = txtShipToCity.Text;
			contact.Address.Zip = txtShipToZip.Text;
			contact.Address.ZipPlus4 = txtShipToZipPlus4.Text;
			contact.Address.Phone = txtShipToPhone.Text;
			contact.Address.Extension = txtShipToPhoneExt.Text;
			contact.Address.AddressType = (this.ckBusinessAddress.Checked ? AddressType.Business : AddressType.Home);
			// With no IAddressState selected, the state is written as an empty string and a trace
			// line is logged instead of throwing.
			IAddressState state = this.cbShipToState.SelectedItem as IAddressState;
			if(state != null)
				contact.Address.State = state.Abbreviation;
			else
			{
				Trace.WriteLine("No ship-to state selected on " + this.Name + " form.");
				contact.Address.State = string.Empty;
			}
		}

		/// <summary>
		/// Fills the sender contact and enforces its required fields. The name is checked first and
		/// throws FirstAndLastNameRequiredException before anything else is copied. For example,
		/// "Ann" fails there, while "Ann Lee" with a blank e-mail gets its phone and extension
		/// copied and then throws ContactFieldsMissingException listing Email.
		/// </summary>
		private void UpdateSentByData(IContact contact)
		{
			if (contact == null)
				throw new ArgumentNullException("Sent by Contact");

			if (ValidateName(txtSentByName.Text))
			{
				contact.FullName = txtSentByName.Text;
			}
			else
			{
				throw new FirstAndLastNameRequiredException();
			}

			// Missing fields are collected so a single exception can report phone and e-mail
			// together.
			ArrayList missingFields = new ArrayList();
			if (txtSentByPhone.Text != string.Empty)
			{
				contact.Address.Phone = txtSentByPhone.Text;
			}
			else
			{
				missingFields.Add(ContactField.Phone);
			}

			if (txtSentByEmail.Text != string.Empty)
			{
				contact.Address.Email = txtSentByEmail.Text;
			}
			else
			{
				missingFields.Add(ContactField.Email);
			}

			// The extension is optional and is copied even when blank.
			contact.Address.Extension = txtSentByPhoneExt.Text;

			if (missingFields.Count > 0)
			{
				throw new ContactFieldsMissingException(missingFields);
			}
		}

		/// <summary>
		/// Finds or creates the MRU contact matching the typed name, then makes contactToSave take
		/// that contact's data. Names are compared upper-cased with all spaces removed, so "ann
		/// lee" matches "Ann Lee". The loop does not stop at a hit, so the last match in the list
		/// wins.
		/// </summary>
		private void UpdateNameMRU(ComboBox modifiedMenu, IContact contactToSave)
		{
			Contact foundContact = null;
			ArrayList contactList = new ArrayList(this._mruCatalog.GetMRUList("ContactList"));
			foreach (object obj in contactList)
			{
				Contact temp = obj as Contact;
				if (temp.FullName.ToUpper().Replace(" ", "").Equals(contactToSave.FullName.ToUpper().Replace(" ", "")))
				{
					foundContact = temp;
				}
			}

			// Add to MRU if not in...
			if (foundContact == null)
			{
				// No match: a copy is saved to the catalog and added to the combo only when its
				// name is not blank. It still becomes foundContact, so the steps below run either
				// way.
				Contact newMRU = new Contact();
				newMRU.PopulateWith(contactToSave, false);
				if (newMRU.FullName.Trim().Length > 0)
				{
					contactList.Add(newMRU);
					_mruCatalog.Add(newMRU);//save it permanently
					modifiedMenu.Items.Add(newMRU);
				}
				foundContact = newMRU;
			}

			// Force a refresh of the display
            isChangingList = true;
			// isChangingList makes cbShipToName_SelectedIndexChanged return early, so reassigning
			// the current item does not refill the recipient fields.
			object forceRefresh = cbShipToName.SelectedItem;
			cbShipToName.SelectedItem = forceRefresh;
            isChangingList = false;
			// Now, update the contact data to the selcted new, saved contact data...
			modifiedMenu.SelectedItem = foundContact;
			contactToSave.PopulateWith(foundContact, false);

		}

		/// <summary>
		/// Accepts a name only if splitting on single spaces yields more than one piece. "Ann Lee"
		/// gives 2 pieces and passes, "Ann" gives 1 and fails, and "Ann " gives "Ann" plus an empty
		/// piece, so it passes too.
		/// </summary>
		private bool ValidateName(string sName)
		{
			string[] sSplit = sName.Split(' ');
			if (sSplit.Length <= 1)
				return false;
			else
				return true;
		}

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter writes the priority onto the shipment's PriraVik delivery method and then
        /// shows that method's description for it.
        /// </summary>
        [ConfigurationParameter("")]
        public IPriorityType FilterPriraVikPriority
        {
            get
            {
                return Shipment.PriraVikDeliveryMethod.Priority;
            }
            set
            {
                Shipment.PriraVikDeliveryMethod.Priority = value;
                this.lblDeliveryDescription.Text = Shipment.PriraVikDeliveryMethod.PriorityDescription;
            }
        }
        public IOrder Order
        {
            get { return _order; }
            set { _order = value; }
        }
        /// <summary>
        /// Returns the order's first shipment; the as-cast yields null if that entry is not an
        /// IShipment.
        /// </summary>
        public IShipment Shipment
        {
            get
            {
                return (this.Order.Shipments[0] as IShipment);
            }
        }

        /// <summary>
        /// Maps directly onto the recipient's address type: true means Business, false means Home.
        /// </summary>
        [ConfigurationParameter("")]
        public bool FilterIsBusinessAddress
        {
            get
            {
                return Shipment.Recipient.Address.AddressType == AddressType.Business;
            }
            set
            {
                Shipment.Recipient.Address.AddressType = value ? AddressType.Business : AddressType.Home;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Steps run in this order: take the order, fill and select the delivery type, refresh the
        /// description and business checkbox from the shipment, subscribe to description changes,
        /// restore the account number, initialize each mapped control, and finally restore the last
        /// sender.
        /// </summary>
        public void InitControl(IOrder order)
        {
            this._order = order;

            CommercialConfigurationController commConfigController = CommercialConfigurationController.Instance;
            foreach (IPriorityType deliveryType in Shipment.PriraVikDeliveryMethod.AvailablePriorityOptions)
            {
                cbDeliveryType.Items.Add(deliveryType);
                // Selecting the item that equals the current priority fires
                // cbDeliveryType_SelectedValueChanged, which writes that priority back and raises
                // the price callback.
                if (deliveryType.Equals(Shipment.PriraVikDeliveryMethod.Priority))
                {
                    this.cbDeliveryType.SelectedItem = deliveryType;
                }
            }
            // Called after the items are added, so the controller sees the full option list.
            commConfigController.Initialize(cbDeliveryType);

            this.FilterPriraVikPriority = Shipment.PriraVikDeliveryMethod.Priority;
            // Setting Checked can fire cbBusinessAddress_CheckedChanged, which writes the same
            // value back to the shipment.
            this.ckBusinessAddress.Checked = this.FilterIsBusinessAddress;
			this.Shipment.PriraVikDeliveryMethod.UseDayLateDescriptionChanged += new EventHandler(PriraVikDeliveryMethod_UseDayLateDescriptionChanged);
			// Initialize Contacts to Recipient List
			ICollection contactMRUs = this._mruCatalog.GetMRUList("ContactList");
			// Initialize the most recently used delivery method
			ICollection deliveryMRUs = this._mruCatalog.GetMRUList(PriraVikDeliveryMethod.MRUTYPEKEY);
			ArrayList deliveryMRU;
			// Only the first delivery MRU entry is used, and only if one exists. Setting the text
			// raises the price callback through the TextChanged handler.
			if (deliveryMRUs != null && deliveryMRUs.Count > 0)
			{
				deliveryMRU = new ArrayList(deliveryMRUs);
				txtPriraVikAccountNumber.Text = ((IPriraVikDeliveryMethod)deliveryMRU[0]).AccountNumber;
			}

			// The recipient name combo receives the saved contact list as its choices.
			commConfigController.Initialize(cbShipToName, contactMRUs);
			commConfigController.Initialize(cbShipToState);

			// Initialize DeliveryMethod fields
			commConfigController.Initialize(txtPriraVikAccountNumber);

			//Initialize Sent By custom mapped inputs only
			commConfigController.Initialize(txtSentByName);
			commConfigController.Initialize(txtSentByPhone);
			commConfigController.Initialize(txtSentByPhoneExt);
			commConfigController.Initialize(txtSentByEmail);

			// Initialize Rcipient custom mapped inputs only
			commConfigController.Initialize(txtShipToCompany);
			commConfigController.Initialize(txtShipToAddress1);
			commConfigController.Initialize(txtShipToAddress2);
			commConfigController.Initialize(txtShipToCity);
			commConfigController.Initialize(txtShipToZip);
			commConfigController.Initialize(txtShipToZipPlus4);
			commConfigController.Initialize(txtShipToPhone);
			commConfigController.Initialize(txtShipToPhoneExt);

			// Reads the list that WriteShipmentInfo writes by setting MRUTYPEKEY to
			// "SentByContactList". The first entry fills all four sender fields.
			ICollection sentByMRUs = this._mruCatalog.GetMRUList("SentByContactList");
			if (sentByMRUs != null && sentByMRUs.Count > 0)
			{
				ArrayList sentBy = new ArrayList(sentByMRUs);
				this.txtSentByName.Text = ((IContact)sentBy[0]).FullName;
				this.txtSentByPhone.Text = ((IContact)sentBy[0]).Address.Phone;
				this.txtSentByPhoneExt.Text = ((IContact)sentBy[0]).Address.Extension;
				this.txtSentByEmail.Text = ((IContact)sentBy[0]).Address.Email;
			}
		}

		/// <summary>
		/// Builds both contacts before touching the shipment. If UpdateSentByData throws for a bad
		/// name or missing phone or e-mail, the shipment and order stay unchanged.
		/// </summary>
		public void WriteShipmentInfo()
		{
			Contact recipient = new Contact();
			this.UpdateShipToData(recipient);

			Contact sender = new Contact();
			this.UpdateSentByData(sender);

			// Update Ship to Contact and from Contact data
			Shipment.CurrentDeliveryMethod.AccountNumber = txtPriraVikAccountNumber.Text;
			Shipment.Recipient.PopulateWith(recipient, false);
			this.Order.Sender.PopulateWith(sender, false);
			
			// try to add to MRU's
			try
			{
				this._mruCatalog.Add(recipient);
				// Tagging the sender with this key keeps it separate from recipient contacts, so
				// InitControl can restore it from its own list.
				sender.MRUTYPEKEY = "SentByContactList";
				this._mruCatalog.Add(sender);
				// A failure while adding to the MRU catalog is only logged, because the shipment
				// and order have already been updated.
				this._mruCatalog.Add(this.Shipment.CurrentDeliveryMethod as MRUBase);
			}
			catch (Exception ex)
			{
				Talvolia.Belmevel.Common.Diagnostics.LogException(ex, "Adding shipment MRU to Catalog");
			}

		}


		#endregion

		#region Event Handlers
		private delegate void PriceChangeTrigger();
		#endregion







		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lblDeliveryTypeStatic = new System.Windows.Forms.Label();
            this.lblDeliveryDescription = new System.Windows.Forms.Label();
            this.lblPriraVikNumberStatic = new System.Windows.Forms.Label();
            this.lblSentByStatic = new System.Windows.Forms.Label();
            this.lblSentByNameStatic = new System.Windows.Forms.Label();
            this.lblSentByPhone = new System.Windows.Forms.Label();
            this.lblSentByPhoneExtStatic = new System.Windows.Forms.Label();
            this.lblSentByEmailStatic = new System.Windows.Forms.Label();
            this.lblShipToStatic = new System.Windows.Forms.Label();
            this.ckBusinessAddress = new System.Windows.Forms.CheckBox();
            this.lblShipToNameStatic = new System.Windows.Forms.Label();
            this.lblShipToCompanyStatic = new System.Windows.Forms.Label();
            this.lblShipToAddressStatic = new System.Windows.Forms.Label();
            this.lblShipToCity = new System.Windows.Forms.Label();
            this.lblShipToStateStatic = new System.Windows.Forms.Label();
            this.lblShipToZipStatic = new System.Windows.Forms.Label();
            this.lblShipToZipSeparatorStatic = new System.Windows.Forms.Label();
            this.lblShipToPhoneStatic = new System.Windows.Forms.Label();
            this.lblShipToPhoneExtStatic = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ttShipping = new System.Windows.Forms.ToolTip(this.components);
            this.txtPriraVikAccountNumber = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.cbDeliveryType = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox();
            this.txtSentByName = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtSentByPhone = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtSentByPhoneExt = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtSentByEmail = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtShipToCompany = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtShipToAddress1 = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtShipToAddress2 = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtShipToCity = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtShipToZip = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtShipToZipPlus4 = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtShipToPhone = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.txtShipToPhoneExt = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
            this.cbShipToName = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox();
            this.cbShipToState = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox();
            this.lblAccountNoDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDeliveryTypeStatic
            // 
            this.lblDeliveryTypeStatic.ForeColor = System.Drawing.Color.Purple;
            this.lblDeliveryTypeStatic.Location = new System.Drawing.Point(0, 3);
            this.lblDeliveryTypeStatic.Name = "lblDeliveryTypeStatic";
            this.lblDeliveryTypeStatic.Size = new System.Drawing.Size(86, 14);
            this.lblDeliveryTypeStatic.TabIndex = 0;
            this.lblDeliveryTypeStatic.Text = "*PriraVik service:";
            // 
            // lblDeliveryDescription
            // 
            this.lblDeliveryDescription.Location = new System.Drawing.Point(0, 25);
            this.lblDeliveryDescription.Name = "lblDeliveryDescription";
            this.lblDeliveryDescription.Size = new System.Drawing.Size(288, 42);
            this.lblDeliveryDescription.TabIndex = 2;
            this.lblDeliveryDescription.Text = "Delivery in 2-6 business days within the contiguous U.S. (4-8 business days to Al" +
                "aska and Hawaii) based on estimated order production time. (excluding holidays)";
            // 
            // lblPriraVikNumberStatic
            // 
            this.lblPriraVikNumberStatic.Location = new System.Drawing.Point(0, 83);
            this.lblPriraVikNumberStatic.Name = "lblPriraVikNumberStatic";
            this.lblPriraVikNumberStatic.Size = new System.Drawing.Size(139, 14);
            this.lblPriraVikNumberStatic.TabIndex = 3;
            this.lblPriraVikNumberStatic.Text = "PriraVik Shipping Account #:";
            // 
            // lblSentByStatic
            // 
            this.lblSentByStatic.Location = new System.Drawing.Point(0, 127);
            this.lblSentByStatic.Name = "lblSentByStatic";
            this.lblSentByStatic.Size = new System.Drawing.Size(100, 14);
            this.lblSentByStatic.TabIndex = 5;
            this.lblSentByStatic.Text = "Sent By";
            // 
            // lblSentByNameStatic
            // 
            this.lblSentByNameStatic.ForeColor = System.Drawing.Color.Purple;
            this.lblSentByNameStatic.Location = new System.Drawing.Point(12, 148);
            this.lblSentByNameStatic.Name = "lblSentByNameStatic";
            this.lblSentByNameStatic.Size = new System.Drawing.Size(44, 14);
            this.lblSentByNameStatic.TabIndex = 6;
            this.lblSentByNameStatic.Text = "*Name:";
            this.lblSentByNameStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSentByPhone
            // 
            this.lblSentByPhone.ForeColor = System.Drawing.Color.Purple;
            this.lblSentByPhone.Location = new System.Drawing.Point(10, 173);
            this.lblSentByPhone.Name = "lblSentByPhone";
            this.lblSentByPhone.Size = new System.Drawing.Size(46, 14);
            this.lblSentByPhone.TabIndex = 8;
            this.lblSentByPhone.Text = "*Phone:";
            this.lblSentByPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSentByPhoneExtStatic
            // 
            this.lblSentByPhoneExtStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSentByPhoneExtStatic.Location = new System.Drawing.Point(186, 173);
            this.lblSentByPhoneExtStatic.Name = "lblSentByPhoneExtStatic";
            this.lblSentByPhoneExtStatic.Size = new System.Drawing.Size(24, 14);
            this.lblSentByPhoneExtStatic.TabIndex = 10;
            this.lblSentByPhoneExtStatic.Text = "Ext:";
            // 
            // lblSentByEmailStatic
            // 
            this.lblSentByEmailStatic.ForeColor = System.Drawing.Color.Purple;
            this.lblSentByEmailStatic.Location = new System.Drawing.Point(12, 200);
            this.lblSentByEmailStatic.Name = "lblSentByEmailStatic";
            this.lblSentByEmailStatic.Size = new System.Drawing.Size(44, 14);
            this.lblSentByEmailStatic.TabIndex = 12;
            this.lblSentByEmailStatic.Text = "*E-mail:";
            this.lblSentByEmailStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShipToStatic
            // 
            this.lblShipToStatic.Location = new System.Drawing.Point(352, 1);
            this.lblShipToStatic.Name = "lblShipToStatic";
            this.lblShipToStatic.Size = new System.Drawing.Size(48, 14);
            this.lblShipToStatic.TabIndex = 14;
            this.lblShipToStatic.Text = "Ship To";
            // 
            // ckBusinessAddress
            // 
            this.ckBusinessAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckBusinessAddress.Location = new System.Drawing.Point(422, 0);
            this.ckBusinessAddress.Name = "ckBusinessAddress";
            this.ckBusinessAddress.Size = new System.Drawing.Size(188, 16);
            this.ckBusinessAddress.TabIndex = 6;
            this.ckBusinessAddress.Text = "This is a business address";
            // 
            // lblShipToNameStatic
            // 
            this.lblShipToNameStatic.ForeColor = System.Drawing.Color.Purple;
            this.lblShipToNameStatic.Location = new System.Drawing.Point(362, 23);
            this.lblShipToNameStatic.Name = "lblShipToNameStatic";
            this.lblShipToNameStatic.Size = new System.Drawing.Size(56, 14);
            this.lblShipToNameStatic.TabIndex = 16;
            this.lblShipToNameStatic.Text = "*Name:";
            this.lblShipToNameStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShipToCompanyStatic
            // 
            this.lblShipToCompanyStatic.Location = new System.Drawing.Point(362, 48);
            this.lblShipToCompanyStatic.Name = "lblShipToCompanyStatic";
            this.lblShipToCompanyStatic.Size = new System.Drawing.Size(56, 14);
            this.lblShipToCompanyStatic.TabIndex = 18;
            this.lblShipToCompanyStatic.Text = "Company:";
            this.lblShipToCompanyStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShipToAddressStatic
            // 
            this.lblShipToAddressStatic.ForeColor = System.Drawing.Color.Purple;
            this.lblShipToAddressStatic.Location = new System.Drawing.Point(362, 73);
            this.lblShipToAddressStatic.Name = "lblShipToAddressStatic";
            this.lblShipToAddressStatic.Size = new System.Drawing.Size(56, 14);
            this.lblShipToAddressStatic.TabIndex = 20;
            this.lblShipToAddressStatic.Text = "*Address:";
            this.lblShipToAddressStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShipToCity
            // 
            this.lblShipToCity.ForeColor = System.Drawing.Color.Purple;
            this.lblShipToCity.Location = new System.Drawing.Point(362, 123);
            this.lblShipToCity.Name = "lblShipToCity";
            this.lblShipToCity.Size = new System.Drawing.Size(56, 14);
            this.lblShipToCity.TabIndex = 23;
            this.lblShipToCity.Text = "*City:";
            this.lblShipToCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShipToStateStatic
            // 
            this.lblShipToStateStatic.ForeColor = System.Drawing.Color.Purple;
            this.lblShipToStateStatic.Location = new System.Drawing.Point(362, 148);
            this.lblShipToStateStatic.Name = "lblShipToStateStatic";
            this.lblShipToStateStatic.Size = new System.Drawing.Size(56, 14);
            this.lblShipToStateStatic.TabIndex = 25;
            this.lblShipToStateStatic.Text = "*State:";
            this.lblShipToStateStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShipToZipStatic
            // 
            this.lblShipToZipStatic.ForeColor = System.Drawing.Color.Purple;
            this.lblShipToZipStatic.Location = new System.Drawing.Point(498, 148);
            this.lblShipToZipStatic.Name = "lblShipToZipStatic";
            this.lblShipToZipStatic.Size = new System.Drawing.Size(32, 14);
            this.lblShipToZipStatic.TabIndex = 27;
            this.lblShipToZipStatic.Text = "*ZIP:";
            this.lblShipToZipStatic.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblShipToZipSeparatorStatic
            // 
            this.lblShipToZipSeparatorStatic.Location = new System.Drawing.Point(582, 148);
            this.lblShipToZipSeparatorStatic.Name = "lblShipToZipSeparatorStatic";
            this.lblShipToZipSeparatorStatic.Size = new System.Drawing.Size(16, 14);
            this.lblShipToZipSeparatorStatic.TabIndex = 29;
            this.lblShipToZipSeparatorStatic.Text = "-";
            this.lblShipToZipSeparatorStatic.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblShipToPhoneStatic
            // 
            this.lblShipToPhoneStatic.ForeColor = System.Drawing.Color.Purple;
            this.lblShipToPhoneStatic.Location = new System.Drawing.Point(362, 173);
            this.lblShipToPhoneStatic.Name = "lblShipToPhoneStatic";
            this.lblShipToPhoneStatic.Size = new System.Drawing.Size(56, 14);
            this.lblShipToPhoneStatic.TabIndex = 31;
            this.lblShipToPhoneStatic.Text = "*Phone:";
            this.lblShipToPhoneStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShipToPhoneExtStatic
            // 
            this.lblShipToPhoneExtStatic.Location = new System.Drawing.Point(546, 173);
            this.lblShipToPhoneExtStatic.Name = "lblShipToPhoneExtStatic";
            this.lblShipToPhoneExtStatic.Size = new System.Drawing.Size(24, 14);
            this.lblShipToPhoneExtStatic.TabIndex = 33;
            this.lblShipToPhoneExtStatic.Text = "Ext:";
            this.lblShipToPhoneExtStatic.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Purple;
            this.label1.Location = new System.Drawing.Point(562, 197);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 14);
            this.label1.TabIndex = 39;
            this.label1.Text = "(* Required)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPriraVikAccountNumber
            // 
            this.txtPriraVikAccountNumber.ConfigurationKey = "PriraVikAccountNo";
            this.txtPriraVikAccountNumber.Location = new System.Drawing.Point(144, 80);
            this.txtPriraVikAccountNumber.MaxLength = 12;
            this.txtPriraVikAccountNumber.Name = "txtPriraVikAccountNumber";
            this.txtPriraVikAccountNumber.Size = new System.Drawing.Size(130, 21);
            this.txtPriraVikAccountNumber.TabIndex = 1;
            this.txtPriraVikAccountNumber.Text = "";
            this.ttShipping.SetToolTip(this.txtPriraVikAccountNumber, "Bill shipping charges to your PriraVik Account.");
            // 
            // cbDeliveryType
            // 
            this.cbDeliveryType.ConfigurationKey = "ShipDeliveryType";
            this.cbDeliveryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeliveryType.Location = new System.Drawing.Point(86, 0);
            this.cbDeliveryType.Name = "cbDeliveryType";
            this.cbDeliveryType.ReadOnly = false;
            this.cbDeliveryType.TabIndex = 0;
            // 
            // txtSentByName
            // 
            this.txtSentByName.ConfigurationKey = "SentByName";
            this.txtSentByName.Location = new System.Drawing.Point(58, 145);
            this.txtSentByName.MaxLength = 50;
            this.txtSentByName.Name = "txtSentByName";
            this.txtSentByName.Size = new System.Drawing.Size(216, 21);
            this.txtSentByName.TabIndex = 2;
            this.txtSentByName.Text = "";
            // 
            // txtSentByPhone
            // 
            this.txtSentByPhone.ConfigurationKey = "SentByPhone";
            this.txtSentByPhone.Location = new System.Drawing.Point(58, 170);
            this.txtSentByPhone.MaxLength = 15;
            this.txtSentByPhone.Name = "txtSentByPhone";
            this.txtSentByPhone.Size = new System.Drawing.Size(121, 21);
            this.txtSentByPhone.TabIndex = 3;
            this.txtSentByPhone.Text = "";
            // 
            // txtSentByPhoneExt
            // 
            this.txtSentByPhoneExt.ConfigurationKey = "SentByExtension";
            this.txtSentByPhoneExt.Location = new System.Drawing.Point(210, 170);
            this.txtSentByPhoneExt.MaxLength = 6;
            this.txtSentByPhoneExt.Name = "txtSentByPhoneExt";
            this.txtSentByPhoneExt.Size = new System.Drawing.Size(64, 21);
            this.txtSentByPhoneExt.TabIndex = 4;
            this.txtSentByPhoneExt.Text = "";
            // 
            // txtSentByEmail
            // 
            this.txtSentByEmail.ConfigurationKey = "SentByEmail";
            this.txtSentByEmail.Location = new System.Drawing.Point(58, 197);
            this.txtSentByEmail.MaxLength = 50;
            this.txtSentByEmail.Name = "txtSentByEmail";
            this.txtSentByEmail.Size = new System.Drawing.Size(216, 21);
            this.txtSentByEmail.TabIndex = 5;
            this.txtSentByEmail.Text = "";
            // 
            // txtShipToCompany
            // 
            this.txtShipToCompany.ConfigurationKey = "SentToCompany";
            this.txtShipToCompany.Location = new System.Drawing.Point(422, 45);
            this.txtShipToCompany.MaxLength = 80;
            this.txtShipToCompany.Name = "txtShipToCompany";
            this.txtShipToCompany.Size = new System.Drawing.Size(216, 21);
            this.txtShipToCompany.TabIndex = 8;
            this.txtShipToCompany.Text = "";
            // 
            // txtShipToAddress1
            // 
            this.txtShipToAddress1.ConfigurationKey = "SentToLine1";
            this.txtShipToAddress1.Location = new System.Drawing.Point(422, 70);
            this.txtShipToAddress1.MaxLength = 80;
            this.txtShipToAddress1.Name = "txtShipToAddress1";
            this.txtShipToAddress1.Size = new System.Drawing.Size(216, 21);
            this.txtShipToAddress1.TabIndex = 9;
            this.txtShipToAddress1.Text = "";
            // 
            // txtShipToAddress2
            // 
            this.txtShipToAddress2.ConfigurationKey = "SentToLine2";
            this.txtShipToAddress2.Location = new System.Drawing.Point(422, 95);
            this.txtShipToAddress2.MaxLength = 80;
            this.txtShipToAddress2.Name = "txtShipToAddress2";
            this.txtShipToAddress2.Size = new System.Drawing.Size(216, 21);
            this.txtShipToAddress2.TabIndex = 10;
            this.txtShipToAddress2.Text = "";
            // 
            // txtShipToCity
            // 
            this.txtShipToCity.ConfigurationKey = "SentToCity";
            this.txtShipToCity.Location = new System.Drawing.Point(422, 120);
            this.txtShipToCity.MaxLength = 80;
            this.txtShipToCity.Name = "txtShipToCity";
            this.txtShipToCity.Size = new System.Drawing.Size(216, 21);
            this.txtShipToCity.TabIndex = 11;
            this.txtShipToCity.Text = "";
            // 
            // txtShipToZip
            // 
            this.txtShipToZip.ConfigurationKey = "SentToZip";
            this.txtShipToZip.Location = new System.Drawing.Point(534, 145);
            this.txtShipToZip.MaxLength = 5;
            this.txtShipToZip.Name = "txtShipToZip";
            this.txtShipToZip.Size = new System.Drawing.Size(48, 21);
            this.txtShipToZip.TabIndex = 13;
            this.txtShipToZip.Text = "";
            // 
            // txtShipToZipPlus4
            // 
            this.txtShipToZipPlus4.ConfigurationKey = "SentToZipPlus4";
            this.txtShipToZipPlus4.Location = new System.Drawing.Point(598, 145);
            this.txtShipToZipPlus4.MaxLength = 4;
            this.txtShipToZipPlus4.Name = "txtShipToZipPlus4";
            this.txtShipToZipPlus4.Size = new System.Drawing.Size(40, 21);
            this.txtShipToZipPlus4.TabIndex = 14;
            this.txtShipToZipPlus4.Text = "";
            // 
            // txtShipToPhone
            // 
            this.txtShipToPhone.ConfigurationKey = "SentToPhone";
            this.txtShipToPhone.Location = new System.Drawing.Point(422, 170);
            this.txtShipToPhone.MaxLength = 15;
            this.txtShipToPhone.Name = "txtShipToPhone";
            this.txtShipToPhone.TabIndex = 15;
            this.txtShipToPhone.Text = "";
            // 
            // txtShipToPhoneExt
            // 
            this.txtShipToPhoneExt.ConfigurationKey = "SentToExtension";
            this.txtShipToPhoneExt.Location = new System.Drawing.Point(574, 170);
            this.txtShipToPhoneExt.MaxLength = 6;
            this.txtShipToPhoneExt.Name = "txtShipToPhoneExt";
            this.txtShipToPhoneExt.Size = new System.Drawing.Size(64, 21);
            this.txtShipToPhoneExt.TabIndex = 16;
            this.txtShipToPhoneExt.Text = "";
            // 
            // cbShipToName
            // 
            this.cbShipToName.ConfigurationKey = "SentToName";
            this.cbShipToName.Location = new System.Drawing.Point(422, 20);
            this.cbShipToName.MaxLength = 50;
            this.cbShipToName.Name = "cbShipToName";
            this.cbShipToName.ReadOnly = false;
            this.cbShipToName.Size = new System.Drawing.Size(216, 21);
            this.cbShipToName.TabIndex = 7;
            // 
            // cbShipToState
            // 
            this.cbShipToState.ConfigurationKey = "SentToState";
            this.cbShipToState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShipToState.DropDownWidth = 150;
            this.cbShipToState.Location = new System.Drawing.Point(422, 145);
            this.cbShipToState.Name = "cbShipToState";
            this.cbShipToState.ReadOnly = false;
            this.cbShipToState.Size = new System.Drawing.Size(42, 21);
            this.cbShipToState.TabIndex = 12;
            // 
            // lblAccountNoDescription
            // 
            this.lblAccountNoDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountNoDescription.Location = new System.Drawing.Point(4, 103);
            this.lblAccountNoDescription.Name = "lblAccountNoDescription";
            this.lblAccountNoDescription.Size = new System.Drawing.Size(270, 14);
            this.lblAccountNoDescription.TabIndex = 55;
            this.lblAccountNoDescription.Text = "(Optional, applies to shipping only)";
            this.lblAccountNoDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctlShipPanel
            // 
            this.Controls.Add(this.lblAccountNoDescription);
            this.Controls.Add(this.cbShipToState);
            this.Controls.Add(this.cbShipToName);
            this.Controls.Add(this.txtShipToPhoneExt);
            this.Controls.Add(this.txtShipToPhone);
            this.Controls.Add(this.txtShipToZipPlus4);
            this.Controls.Add(this.txtShipToZip);
            this.Controls.Add(this.txtShipToCity);
            this.Controls.Add(this.txtShipToAddress2);
            this.Controls.Add(this.txtShipToAddress1);
            this.Controls.Add(this.txtShipToCompany);
            this.Controls.Add(this.txtSentByEmail);
            this.Controls.Add(this.txtSentByPhoneExt);
            this.Controls.Add(this.txtSentByPhone);
            this.Controls.Add(this.txtSentByName);
            this.Controls.Add(this.txtPriraVikAccountNumber);
            this.Controls.Add(this.cbDeliveryType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblShipToPhoneExtStatic);
            this.Controls.Add(this.lblShipToPhoneStatic);
            this.Controls.Add(this.lblShipToZipSeparatorStatic);
            this.Controls.Add(this.lblShipToZipStatic);
            this.Controls.Add(this.lblShipToStateStatic);
            this.Controls.Add(this.lblShipToCity);
            this.Controls.Add(this.lblShipToAddressStatic);
            this.Controls.Add(this.lblShipToCompanyStatic);
            this.Controls.Add(this.lblShipToNameStatic);
            this.Controls.Add(this.ckBusinessAddress);
            this.Controls.Add(this.lblShipToStatic);
            this.Controls.Add(this.lblSentByEmailStatic);
            this.Controls.Add(this.lblSentByPhoneExtStatic);
            this.Controls.Add(this.lblSentByPhone);
            this.Controls.Add(this.lblSentByNameStatic);
            this.Controls.Add(this.lblSentByStatic);
            this.Controls.Add(this.lblPriraVikNumberStatic);
            this.Controls.Add(this.lblDeliveryDescription);
            this.Controls.Add(this.lblDeliveryTypeStatic);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ctlShipPanel";
            this.Size = new System.Drawing.Size(638, 218);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Stores the newly selected priority, which also refreshes the description label, then
        /// raises the price callback if one is set.
        /// </summary>
        private void cbDeliveryType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            this.FilterPriraVikPriority = this.cbDeliveryType.SelectedItem as IPriorityType;
            if (PriceChangeTriggerHandler != null)
            {
                PriceChangeTriggerHandler(this, null);
            }
        }

		private void txtPriraVikAccountNumber_TextChanged(object sender, EventArgs e)
		{
            if (PriceChangeTriggerHandler != null)
            {
                PriceChangeTriggerHandler(this, null);
            }
		}

		/// <summary>
		/// Only an empty name triggers this. It clears every recipient field, unchecks business
		/// address and selects the first state.
		/// </summary>
		private void cbShipToName_TextChanged(object sender, EventArgs e)
		{
			if (this.cbShipToName.Text.Length == 0)
			{
				this.txtShipToPhone.Text = "";
				this.txtShipToAddress1.Text = "";
				this.txtShipToAddress2.Text = "";
				this.txtShipToCity.Text = "";
				this.txtShipToCompany.Text = "";
				this.txtShipToPhoneExt.Text = "";
				this.txtShipToZip.Text = "";
				this.txtShipToZipPlus4.Text = "";
				this.ckBusinessAddress.Checked = false;
				this.cbShipToState.SelectedIndex = 0;
			}
		}

        /// <summary>
        /// Guard set by UpdateNameMRU while it reassigns the name selection.
        /// </summary>
        private bool isChangingList = false;
		private void cbShipToName_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (this.isChangingList == true) { return; }
			// Typed text that matches no list item leaves SelectedItem null, so the fields keep
			// what the user entered.
			IContact contact = cbShipToName.SelectedItem as IContact;
			if(contact != null)
			{
				this.txtShipToPhone.Text = GUIFormat.FormatPhone(contact.Address.Phone);
				this.txtShipToAddress1.Text = contact.Address.Address1;
				this.txtShipToAddress2.Text = contact.Address.Address2;
				this.txtShipToCity.Text = contact.Address.City;
				this.txtShipToCompany.Text = contact.Company;
				this.txtShipToPhoneExt.Text = GUIFormat.NumericalOnly(contact.Address.Extension);
				// The ZIP is copied as stored, without the digit filtering PopulateRecipientFields
				// applies.
				this.txtShipToZip.Text = contact.Address.Zip;
				this.txtShipToZipPlus4.Text = contact.Address.ZipPlus4;
				this.ckBusinessAddress.Checked = contact.Address.IsBusinessAddress;
				SelectAddrState(this.cbShipToState, contact.Address.State);
			}
		}
		/// <summary>
		/// UpdateShipToData runs first so the temporary contact carries the typed name and address
		/// that UpdateNameMRU compares and may save.
		/// </summary>
		private void cbShipToName_Validated(object sender, EventArgs e)
		{
            IContact contact = new Contact();
			this.UpdateShipToData(contact);
            this.UpdateNameMRU(this.cbShipToName, contact);
		}
		/// <summary>
		/// Shared by the ZIP and ZIP+4 boxes; the sender is cast to TextBox to reach whichever one
		/// fired.
		/// </summary>
		private void txtNumericOnlyField_Validated(object sender, EventArgs e)
		{
			(sender as TextBox).Text = GUIFormat.NumericalOnly((sender as TextBox).Text);
		}

		/// <summary>
		/// Raised by the delivery method; the label is refreshed from its current priority
		/// description.
		/// </summary>
		private void PriraVikDeliveryMethod_UseDayLateDescriptionChanged(object sender, EventArgs e)
		{
			this.lblDeliveryDescription.Text = this.Shipment.PriraVikDeliveryMethod.PriorityDescription;
		}

		/// <summary>
		/// Supports the configurable phone number format in this form 
		/// by defining the opposite event handler for writing the displayed value given 
		/// a configured format.
		/// </summary>
		private void txtShipToPhone_Validated(object sender, System.EventArgs e)
		{
			this.txtShipToPhone.Text = GUIFormat.FormatPhone(this.txtShipToPhone.Text);
		}
		/// <summary>
		/// Supports the configurable phone number format-extension in this form 
		/// by defining the opposite event handler for writing the displayed value given 
		/// a configured format.
		/// </summary>
		private void txtShipToPhoneExt_Validated(object sender, System.EventArgs e)
		{
			this.txtShipToPhoneExt.Text = GUIFormat.NumericalOnly(this.txtShipToPhoneExt.Text);
		}
		/// <summary>
		/// Supports the configurable phone number format in this form 
		/// by defining the opposite event handler for writing the displayed value given 
		/// a configured format.
		/// </summary>
		private void txtSentByPhone_Validated(object sender, System.EventArgs e)
		{
			this.txtSentByPhone.Text = GUIFormat.FormatPhone(this.txtSentByPhone.Text);
		}
		/// <summary>
		/// Supports the configurable phone number format-extension in this form 
		/// by defining the opposite event handler for writing the displayed value given 
		/// a configured format.
		/// </summary>
		private void txtSentByPhoneExt_Validated(object sender, System.EventArgs e)
		{
			this.txtSentByPhoneExt.Text = GUIFormat.NumericalOnly(this.txtSentByPhoneExt.Text);
		}

		private void txtSentByEmail_Validated(object sender, System.EventArgs e)
		{

		}

        /// <summary>
        /// Each check or uncheck goes straight into the shipment recipient's address type.
        /// </summary>
        private void cbBusinessAddress_CheckedChanged(object sender, EventArgs e)
        {
            this.FilterIsBusinessAddress = this.ckBusinessAddress.Checked;
        }




	}
}
