/*
 * A Windows Forms user control that shows and edits an order's payment method, card details,
 * expiration date and billing address. Assigning Order runs SetupValues, which loads the method,
 * month, year and state lists, copies pricer defaults into the order's billing info, displays
 * them, and then applies commercial configuration defaults and editability. Choosing a payment
 * method refills the fields from the first recent billing record with a matching card, then
 * switches between the card layout and the CAS layout. PopulateObject writes the fields back into
 * Order.BillingInfo. The card box shows a masked number while the full number is held aside, and a
 * dirty flag decides which of the two is saved.
 */
namespace Talvolia.Belmevel.GUI.UserInterface.Controls {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using Talvolia.Belmevel.BO.Interfaces;
	using Talvolia.Belmevel.BO.Resources;
	using Talvolia.Belmevel.BO.Classes;
	using Talvolia.Belmevel.Configuration;
	using Talvolia.Belmevel.Exceptions;
	using Talvolia.Belmevel.GUI.Controls;
	using Talvolia.Belmevel.GUI.CommercialConfiguration;
	using Talvolia.Belmevel.GUI.SingleInstanceFramework;
	using Talvolia.Belmevel.GUI.UserInterface;
	
	/// <summary>
	/// Summary description for ctlPayment.
	/// </summary>
	public class ctlPayment : UserControl {
		#region Private and Protected Members
		private CheckBox ckSavePaymentInfo;
		private Label lblPaymentMethodStatic;
		private Label lblPaymentNameStatic;
		private Label lblPaymentCardNumberStatic;
		private Label lblPaymentCardExpStatic;
		private Label lblPaymentExpSeparatorStatic;
		private Label lblPaymentReferenceStatic;
		private Label lblBillingStatic;
		private CheckBox ckSameAsShipping;
		private Label lblBillingCompanyStatic;
		private Label lblBillingAddressStatic;
		private Label lblBillingCityStatic;
		private Label lblBillingStateStatic;
		private Label lblBillingZipStatic;
		private Label lblRequired;
		private Button btnUpdatePrice;
		private System.ComponentModel.IContainer components;
		private ToolTip ttPayment;
		private MappedComboBox cbPaymentMethod;
		private MappedTextBox txtPaymentCardNumber;
		private MappedComboBox cbPaymentCardExpMonth;
		private MappedComboBox cbPaymentExpDateYear;
		private MappedTextBox txtPaymentReferenceNumber;
		private MappedTextBox txtPaymentName;
		private MappedTextBox txtBillingCompany;
		private MappedTextBox txtBillingAddress1;
		private MappedTextBox txtBillingAddress2;
		private MappedTextBox txtBillingCity;
		private MappedTextBox txtBillingZip;
		private MappedComboBox cbBillingState;
		/// <summary>
		/// Controls that ReconfigureForCAS hides and disables while the CAS payment method is
		/// selected; it is filled once in the constructor.
		/// </summary>
		private IList _nonCasControls = new ArrayList();
		private IOrder _order;
		/// <summary>
		/// Set by any TextChanged on the card box. PopulateObject then saves the box text instead
		/// of sTempCCNumHolder. Code that writes the box text itself resets this flag afterwards,
		/// because setting Text also raises TextChanged.
		/// </summary>
		private bool bIsCCNumDirty = false;
            /// <summary>
            /// Full card number behind the masked text shown in txtPaymentCardNumber;
            /// PopulateObject saves it while the box is not dirty.
            /// </summary>
            private string sTempCCNumHolder = "";
		/// <summary>
		/// Kept by AllowSameAsShipping so ReconfigureForCAS can restore the checkbox visibility
		/// when it leaves CAS mode.
		/// </summary>
		private bool allowSameAsShipping = true;
		#endregion
		#region Event Definitions
		public event SameAsShippingEventHandler SameAsShippingChecked;
		public delegate void SameAsShippingEventHandler(object sender, SameAsShippingEventArgs e);
		public event PaymentChangedEventHandler PaymentChanged;
		/// <summary>
		/// ReconfigureForCAS raises this with the negation of its CAS test, so the argument is true
		/// when the selected method is not the CAS entry.
		/// </summary>
		public delegate void PaymentChangedEventHandler(object sender, bool cas);
		#endregion

		#region Construction and Initialization
		/// <summary>
		/// Constructs a new instance of the <b>ctlPayment</b> class using a default initial
		/// value for the <b>Order</b> property.
		/// </summary>
		public ctlPayment() {
			//
			// Auto-generated initialization required for Windows Form Designer support.
			//
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// The save-payment checkbox is offered only on a private install; otherwise it is
			// hidden and disabled.
			if(!ConfigurationSettings.IsPrivateInstall) {
				ckSavePaymentInfo.Enabled = false;
				ckSavePaymentInfo.Visible = false;
			}

			// Add the controls that are hidden in CAS mode
			_nonCasControls.Add(lblPaymentCardExpStatic);
			_nonCasControls.Add(cbPaymentCardExpMonth);
			_nonCasControls.Add(lblPaymentExpSeparatorStatic);
			_nonCasControls.Add(cbPaymentExpDateYear);
			_nonCasControls.Add(lblBillingAddressStatic);
			_nonCasControls.Add(lblBillingCompanyStatic);
			_nonCasControls.Add(txtBillingCompany);
			_nonCasControls.Add(lblBillingAddressStatic);
			_nonCasControls.Add(txtBillingAddress1);
			_nonCasControls.Add(txtBillingAddress2);
			_nonCasControls.Add(lblBillingCityStatic);
			_nonCasControls.Add(txtBillingCity);
			_nonCasControls.Add(lblBillingStateStatic);
			_nonCasControls.Add(cbBillingState);
			_nonCasControls.Add(lblBillingZipStatic);
			_nonCasControls.Add(txtBillingZip);
			_nonCasControls.Add(ckSameAsShipping);
			_nonCasControls.Add(lblBillingStatic);
		} // ctlPayment()
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		} // Dispose()
		/// <summary>
		/// Populates contents of this user control.
		/// </summary>
		private void SetupValues() {
			// The Order setter calls this on every assignment, so assigning null only stores the
			// null and leaves the controls as they are.
			if(Order == null) {
				// cannot setup payment values without an order object
				return;
			}
			CommercialConfigurationController configurationController 
				= CommercialConfigurationController.Instance;
			IBillingInfo billingInfo = Order.BillingInfo;
			ICreditCard creditCard = Order.BillingInfo.CreditCard; // maybe null
			
			//
			// Payment Type:
			//
			ReloadComboBox(cbPaymentMethod, CreditCards.SharedInstance);
			// Setting SelectedItem raises SelectedIndexChanged when the selection changes, which
			// runs FilterCreditCardType and ReconfigureForCAS. The explicit assignment on the next
			// line refills the fields even when the selection is unchanged, and it does nothing
			// when creditCard is null.
			cbPaymentMethod.SelectedItem = creditCard;
			FilterCreditCardType = creditCard;
			//
			// Payment Expiration Month and Year:
			//
			DateTime currentDate = DateTime.Now;
			// Starts at January 1 of the current year and steps one month at a time, so list index
			// 0 is January. PopulateObject depends on this when it turns SelectedIndex + 1 into
			// the month number.
			DateTime baseDate = new DateTime(currentDate.Year, 1, 1, 0, 0, 0);
			ArrayList months = new ArrayList();
			for(int i = 0; i < 12; i++) {
				months.Add(baseDate.ToString("MMM"));
				baseDate = baseDate.AddMonths(1);
			}
			DateTime year = DateTime.Now;
			for(int i = 0; i < months.Count; i++) {
				cbPaymentCardExpMonth.Items.Add(months[i]);
			}
			// Ten consecutive years starting with the current one; in year Y the items are "Y"
			// through "Y+9", stored as strings.
			for(int i = 0; i < 10; i++) {
				cbPaymentExpDateYear.Items.Add(year.ToString("yyyy"));
				year = year.AddYears(1);
			}

			// Defaults to January of the current year until stored billing info overrides the
			// selection below.
			cbPaymentCardExpMonth.SelectedItem = cbPaymentCardExpMonth.Items[0];
			cbPaymentExpDateYear.SelectedItem = cbPaymentExpDateYear.Items[0];

			// State list
			cbBillingState.DataSource	= States.Instance.GetStates();
			// After the ZIP box validates, its text is replaced with digits only.
			txtBillingZip.Validated += new EventHandler(tbNumericOnlyField_Validated);
			// Load the defaults
			try {
				// If reading the defaults throws, the order gets a blank contact, name and
				// reference, so the fields are populated from empty values.
				this.ReadDefaultBillingInfo();
			} catch (Exception ex) {
				Order.BillingInfo.ContactInfo	= new Contact();
				Order.BillingInfo.NameOnCard	= "";
				Order.BillingInfo.ReferenceNumber = "";
			}

			// Shows the masked card number and stores the full one in sTempCCNumHolder.
			PopulateBillingFields(Order.BillingInfo);
			
			// The save checkbox starts checked only when a card number is already displayed.
			ckSavePaymentInfo.Checked = (txtPaymentCardNumber.Text.Length > 0);
			configurationController.Initialize(cbPaymentMethod);
			configurationController.Initialize(txtPaymentName);
			configurationController.Initialize(cbPaymentCardExpMonth);
			configurationController.Initialize(cbPaymentExpDateYear);
			configurationController.Initialize(txtPaymentReferenceNumber);
			configurationController.Initialize(txtBillingCompany);
			configurationController.Initialize(txtBillingAddress1);
			configurationController.Initialize(txtBillingAddress2);
			configurationController.Initialize(txtBillingCity);
			configurationController.Initialize(cbBillingState);
			configurationController.Initialize(txtBillingZip);
			// The Tool saves the default card number encrypted: it is decrypted into the order and
			// shown masked, its full number held aside like a saved card's.
			object defaultCCNo = configurationController.GetDefaultValue(txtPaymentCardNumber.ConfigurationKey);
			if (defaultCCNo != null) {
				((BillingInfo)Order.BillingInfo).EncryptedCCNumber = (string)defaultCCNo;
				txtPaymentCardNumber.SetText(Order.BillingInfo.MaskedCCNumber);
				sTempCCNumHolder = Order.BillingInfo.CreditCardNumber;
				// Cleared after SetText so the masked default is not treated as a typed number.
				bIsCCNumDirty = false;
			}
			// The card box stays editable only when the configuration marks its key as editable.
			txtPaymentCardNumber.ReadOnly = !configurationController.IsEditable(txtPaymentCardNumber.ConfigurationKey);
		} // SetupValues()

		/// <summary>
		/// Writes the control values into Order.BillingInfo, so Order must be set. The expiration
		/// date uses day 2 of the chosen month. For example, "Mar" (index 2) with year item "Y"
		/// gives new DateTime(Y, 3, 2).
		/// </summary>
		public void PopulateObject()
		{
			IBillingInfo	objBilling = Order.BillingInfo;
			IContact		objAddr;
			// Assign the card type
			objBilling.CreditCard	= (ICreditCard)cbPaymentMethod.SelectedItem;
			objBilling.NameOnCard	= this.txtPaymentName.Text;
			// assign and encrypt payment cc		
			if (bIsCCNumDirty) 
			{
				// A typed number replaces the stored one; otherwise the held full number is saved
				// rather than the masked text in the box.
				objBilling.CreditCardNumber = txtPaymentCardNumber.Text;
			} 
			else 
			{
				objBilling.CreditCardNumber = sTempCCNumHolder;
			}
			int myYear = int.Parse((string)cbPaymentExpDateYear.SelectedItem);
			int myMonth = cbPaymentCardExpMonth.SelectedIndex + 1;
			DateTime myDT = new DateTime(myYear, myMonth, 2);
			objBilling.CCExpiration = myDT;
			objBilling.ReferenceNumber = txtPaymentReferenceNumber.Text;

			objAddr = objBilling.ContactInfo;

			// Address fields are written only into an existing contact; no contact object is
			// created here.
			if (objAddr != null)
			{
				objAddr.Company			= txtBillingCompany.Text;
				objAddr.Address.Address1	= txtBillingAddress1.Text;
				objAddr.Address.Address2	= txtBillingAddress2.Text;
				objAddr.Address.City		= txtBillingCity.Text;
				// The state combo is bound to StateDescriptor items, and only the abbreviation is
				// stored.
				objAddr.Address.State		= ((StateDescriptor)cbBillingState.SelectedItem).Abbreviation;
				objAddr.Address.Zip		= txtBillingZip.Text;
			}
		}
		/// <summary>
		/// Sets the payment method first because that assignment can trigger FilterCreditCardType,
		/// which overwrites the name, number and address fields. The lines after it then put this
		/// billing info's own values back.
		/// </summary>
		public void PopulateBillingFields(IBillingInfo objBillingInfo) 
		{
			ICreditCard objCC	= objBillingInfo.CreditCard;
			this.cbPaymentMethod.SelectedItem	= objCC;
			this.txtPaymentName.Text			= objBillingInfo.NameOnCard;
			this.txtPaymentCardNumber.Text		= objBillingInfo.MaskedCCNumber;
			this.sTempCCNumHolder			= objBillingInfo.CreditCardNumber;
			// The masked text assigned two lines above marked the box dirty, so the flag is
			// cleared here to keep sTempCCNumHolder as the value to save.
			this.bIsCCNumDirty				= false;
			//month and year of CC exp date have different control types
			//we need to convert month from datetime format to month
			//index in expected combobox
			this.cbPaymentCardExpMonth.SelectedIndex = objBillingInfo.CCExpiration.Month - 1;
			try
			{
				this.cbPaymentExpDateYear.SelectedItem = objBillingInfo.CCExpiration.Year.ToString();
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Failed to fill credit card expiration onscreen in " + this.Name + " form.");
				this.cbPaymentCardExpMonth.SelectedItem = 0;
			}

			this.txtPaymentReferenceNumber.Text	= objBillingInfo.ReferenceNumber;

			// Address controls are filled only when the billing address is not marked the same as
			// shipping.
			IContact objAddr	= objBillingInfo.ContactInfo;
			//Only Populate fields if the billinginfo is different than shipping address
			if (!this.ckSameAsShipping.Checked)
				this.PopulateBillingAddress(objAddr);
		}

		/// <summary>
		/// Populates billing address controls.  Caller must supply address information.
		/// </summary>
		public void PopulateBillingAddress(IContact objContactInfo)
		{
			// A null contact or a contact without an address clears every address control;
			// FilterCreditCardType uses this to blank the address.
			if (objContactInfo != null && objContactInfo.Address != null)
			{
				this.txtBillingCompany.Text	= objContactInfo.Company;
				this.txtBillingAddress1.Text	= objContactInfo.Address.Address1;
				this.txtBillingAddress2.Text	= objContactInfo.Address.Address2;
				this.txtBillingCity.Text		= objContactInfo.Address.City;
				this.SelectAddrState(this.cbBillingState, objContactInfo.Address.State);
				this.txtBillingZip.Text		= objContactInfo.Address.Zip;
			}
			else
			{
				this.txtBillingCompany.Text	= string.Empty;
				this.txtBillingAddress1.Text	= string.Empty;
				this.txtBillingAddress2.Text	= string.Empty;
				this.txtBillingCity.Text		= string.Empty;
				this.cbBillingState.Text		= string.Empty;
				this.txtBillingZip.Text		= string.Empty;
			}
		}
		private void tbNumericOnlyField_Validated(object sender, EventArgs e) 
		{
			(sender as TextBox).Text	= GUIFormat.NumericalOnly((sender as TextBox).Text);
		}

		/// <summary>
		/// Selects the particular state identified by the two-letter USPS state constant.
		/// </summary>
		protected void SelectAddrState(ComboBox comboBox, string stateAbbrev)
		{
			// FindString returns the index of the first item whose display text starts with the
			// given string, ignoring case, or -1 if none does.
			if(comboBox == null) throw new ArgumentNullException("comboBox");
			if(stateAbbrev == null || stateAbbrev.Trim() == string.Empty) {
				// nothing
				comboBox.SelectedItem = null;
			}
			int nSelectIndex = comboBox.FindString(stateAbbrev);
			if(nSelectIndex >= 0) {
				comboBox.SelectedIndex = nSelectIndex;
			} else {
				comboBox.SelectedItem = null;
			}
		} // SelectAddrState()

		/// <summary>
		/// Refills a combo from a list and keeps the current selection. Items other than the
		/// selected instance are removed. List items before the selected item's index are inserted
		/// at their positions and later ones are appended. Example: items [A,B,C] with B selected
		/// and a new list [X,B,Y,Z] leaves [B], then becomes [X,B], then [X,B,Y,Z]. If the selected
		/// item is not in the list, the combo is cleared, refilled and set to its first item.
		/// </summary>
		protected void ReloadComboBox(ComboBox comboBox, IList listDataSource) {
			if(comboBox == null) throw new ArgumentNullException("comboBox");
			if(listDataSource == null)
				throw new ArgumentNullException("listDataSource",
					"The data source argument for reloading the specified combo is null.");
			try {
				comboBox.SuspendLayout();
				object selectedValue = comboBox.SelectedItem;
				// we want to maintain the current index 
				int nSelectedValueIndex = (selectedValue == null ? -1 : listDataSource.IndexOf(selectedValue));
				// Specifying any item in the model's data list means that we can
				//		select it back after we populate the model.
				//		If the specified item is not in the model's list, we 
				//		cannot select it back.
				// reloading but preserving the item previously selected.
				// if the value previously selected falls out of the range of values, the standard
				// rules for ComboBox control will set the value displayed to the first value in the list.
				if(nSelectedValueIndex >= 0) {
					object[] arrayOfItems = new object[comboBox.Items.Count];
					comboBox.Items.CopyTo(arrayOfItems, 0);
					foreach(object o in arrayOfItems) {
						// This is a reference comparison, so only the very same selected object
						// survives; the IndexOf above matches by Equals.
						if(o != selectedValue) {
							comboBox.Items.Remove(o);
						}
					}
				} else {
					comboBox.Items.Clear();
				}
				int nDataSource = listDataSource.Count;
				// now we'll add everything else
				if(nSelectedValueIndex >= 0) {
					for(int i = 0; i < nDataSource; i++) {
						if(i < nSelectedValueIndex) {
							// Add the items preceding the selected item
							comboBox.Items.Insert(i, listDataSource[i]);
						} else if(i > nSelectedValueIndex) {
							// Add the items following the selected item
							comboBox.Items.Add(listDataSource[i]);
						}
					}
				} else {
					for(int i = 0; i < nDataSource; i++) {
                        comboBox.Items.Add(listDataSource[i]);
					}
				}
				if(nSelectedValueIndex >= 0) {
					comboBox.SelectedItem = selectedValue;
				} else if(comboBox.Items.Count > 0) {
					comboBox.SelectedItem = comboBox.Items[0];
				}
				// A combo with fewer than two choices is disabled because there is nothing to
				// choose between.
				comboBox.Enabled = (comboBox.Items.Count >= 2);
			} catch(Exception ex) {
				string msg = "Failed to reload options list for combo box '"
					+ comboBox.Name + "' using a list source of type '"
					+ listDataSource.GetType().FullName + "':  {"
					+ ex.GetType().FullName + "} " + ex.Message;
				// Wraps any failure with the combo name and the list type; the finally block still
				// resumes layout.
				throw new BaseApplicationException(msg, ex);
			} finally {
				comboBox.ResumeLayout();
			}
		} // ReloadComboBox(ComboBox comboBox, IList listDataSource)

		#endregion Construction and Initialization

		#region Public Properties and Operations
		/// <summary>
		/// Gets or sets the <b>Order</b> model object that provides this user control
		/// with its data.
		/// </summary>
		public IOrder Order
		{
			get { return(_order); }
			set
			{
				_order = value;
				// Every assignment reruns the full setup, including defaults and configuration.
				SetupValues();
			}
		}

		/// <summary>
		/// Write-only. The value is stored as well because ReconfigureForCAS hides the checkbox in
		/// CAS mode and restores it from this field.
		/// </summary>
		public bool AllowSameAsShipping {
			set {
				this.allowSameAsShipping = value;
				this.ckSameAsShipping.Visible = value;
			}
		}

		public bool IsSavePaymentInfo
		{
			get{return ckSavePaymentInfo.Checked;}
		}
		public ComboBox PaymentMethod
		{
			get{return cbPaymentMethod;}
		} // PaymentMethod
		public Button UpdateButton
		{
			get{return btnUpdatePrice;}
		} // UpdateButton

		/// <summary>
		/// Gets or sets the <b>Credit Card Type</b> property of the order.
		/// When set, this method will also update the credit card number and
		/// information.
		/// </summary>
		private ICreditCard FilterCreditCardType
		{
			get
			{
				return Order.BillingInfo.CreditCard;
			}
			set
			{
				// A null card type leaves all fields untouched.
				if(value == null) return;
				cbPaymentMethod.SelectedItem = value;
				// Fields are cleared first, so a card type with no matching recent record ends up
				// with blank name, number, reference and address.
				txtPaymentCardNumber.Text = "";
				txtPaymentName.Text = "";
				txtPaymentReferenceNumber.Text = "";
				bIsCCNumDirty = false;
				PopulateBillingAddress(null);

				// The recent billing records are copied into a list, then shallow-cloned for the
				// search.
				ArrayList cbicontainer = new ArrayList(Order.BillingInfo.GetRecentBillingInfo());
				ArrayList cbi = null;
				if (cbicontainer != null)
				{
					cbi = cbicontainer.Clone() as ArrayList;
				}
				IBillingInfo billinginfo = Order.BillingInfo;
				if (billinginfo != null) 
				{
					// Only the first recent record whose card Value equals the chosen card's Value
					// is used; the loop stops there.
					for (int i = 0;i < cbi.Count;i++)
					{
						if (value.Value == (cbi[i] as BillingInfo).CreditCard.Value) 
						{
							billinginfo = cbi[i] as BillingInfo;
							txtPaymentCardNumber.Text = billinginfo.MaskedCCNumber;
							this.bIsCCNumDirty = false;
							this.txtPaymentName.Text = billinginfo.NameOnCard;
							this.txtPaymentReferenceNumber.Text = billinginfo.ReferenceNumber;
							// Guards the index when the month list is still empty, as when
							// ReloadComboBox selects a method in SetupValues before the months are
							// loaded.
							if (this.cbPaymentCardExpMonth.Items.Count > billinginfo.CCExpiration.Month - 1)
								this.cbPaymentCardExpMonth.SelectedIndex = billinginfo.CCExpiration.Month - 1;
							this.cbPaymentExpDateYear.SelectedItem = billinginfo.CCExpiration.Year.ToString();
							this.PopulateBillingAddress(billinginfo.ContactInfo);
							break;
						}
					}

					// billinginfo is either the matched recent record or, with no match, the
					// order's own billing info. It takes the chosen card, and its full number
					// becomes the held value.
					billinginfo.CreditCard = value;
					this.sTempCCNumHolder = billinginfo.CreditCardNumber;
					this.bIsCCNumDirty = false;
				}
			}
		}
		#endregion Public Properties and Operations
		#region EVENT METHODS
		/// <summary>
		/// This event is fired when the payment method has changed.  It in turn raises an
		/// event for outside classes to handle.
		/// </summary>
		private void cbPaymentMethod_SelectedIndexChanged(object sender, EventArgs e) {
			// Clears the dirty flag before FilterCreditCardType rewrites the card box, then
			// updates the layout for the new method.
			this.bIsCCNumDirty = false;
			this.FilterCreditCardType = cbPaymentMethod.SelectedItem as ICreditCard;
			ReconfigureForCAS();
		}
		protected virtual void OnPaymentChanged(bool cas) {
			if(this.PaymentChanged != null) {
				this.PaymentChanged(this, cas);
			}
		} // OnPaymentChanged(bool cas)
		private void ReconfigureForCAS() {
			// CAS mode means the selected method equals the entry CreditCards returns for card
			// type ID 0; an empty selection counts as not CAS.
			bool bCAS = (cbPaymentMethod.SelectedItem == null ? false : cbPaymentMethod.SelectedItem.Equals(CreditCards.SharedInstance.GetByCardTypeID(0)));
			// this code determines visibility and enablement for the combined pair of payment
			// and billing address controls that are apt to switch between highly distinct layouts
			// pertaining to credit card or CAS based payment.
			foreach(Control control in _nonCasControls) {
				// The expiration and billing-address controls are both hidden and disabled in CAS
				// mode.
				control.Visible = !bCAS;
				control.Enabled = !bCAS;
			}
			// The Update Price button appears only in CAS mode, the reverse of the controls above.
			btnUpdatePrice.Visible = bCAS;
			btnUpdatePrice.Enabled = bCAS;
			OnPaymentChanged(!bCAS);
			if (bCAS ) 
			{
				ckSameAsShipping.Visible = false;
			}
			else 
			{
				ckSameAsShipping.Visible = this.allowSameAsShipping;
			}
			// Re-derives the save checkbox from whether the card box now holds text after the
			// method change.
			ckSavePaymentInfo.Checked = (txtPaymentCardNumber.Text.Length > 0);
		} // ReconfigureForCAS()
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.ckSavePaymentInfo = new System.Windows.Forms.CheckBox();
			this.lblPaymentMethodStatic = new System.Windows.Forms.Label();
			this.lblPaymentNameStatic = new System.Windows.Forms.Label();
			this.lblPaymentCardNumberStatic = new System.Windows.Forms.Label();
			this.lblPaymentCardExpStatic = new System.Windows.Forms.Label();
			this.lblPaymentExpSeparatorStatic = new System.Windows.Forms.Label();
			this.lblPaymentReferenceStatic = new System.Windows.Forms.Label();
			this.lblBillingStatic = new System.Windows.Forms.Label();
			this.ckSameAsShipping = new System.Windows.Forms.CheckBox();
			this.lblBillingCompanyStatic = new System.Windows.Forms.Label();
			this.lblBillingAddressStatic = new System.Windows.Forms.Label();
			this.lblBillingCityStatic = new System.Windows.Forms.Label();
			this.lblBillingStateStatic = new System.Windows.Forms.Label();
			this.lblBillingZipStatic = new System.Windows.Forms.Label();
			this.lblRequired = new System.Windows.Forms.Label();
			this.btnUpdatePrice = new System.Windows.Forms.Button();
			this.ttPayment = new System.Windows.Forms.ToolTip(this.components);
			this.cbPaymentMethod = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox();
			this.txtPaymentReferenceNumber = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
			this.txtPaymentName = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
			this.txtPaymentCardNumber = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
			this.cbPaymentCardExpMonth = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox();
			this.cbPaymentExpDateYear = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox();
			this.txtBillingCompany = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
			this.txtBillingAddress1 = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
			this.txtBillingAddress2 = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
			this.txtBillingCity = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
			this.txtBillingZip = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedTextBox();
			this.cbBillingState = new Talvolia.Belmevel.GUI.CommercialConfiguration.MappedComboBox();
			this.SuspendLayout();
			// 
			// ckSavePaymentInfo
			// 
			this.ckSavePaymentInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckSavePaymentInfo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ckSavePaymentInfo.Location = new System.Drawing.Point(0, 0);
			this.ckSavePaymentInfo.Name = "ckSavePaymentInfo";
			this.ckSavePaymentInfo.Size = new System.Drawing.Size(176, 16);
			this.ckSavePaymentInfo.TabIndex = 0;
			this.ckSavePaymentInfo.Text = "Save my payment infomation";
			this.ttPayment.SetToolTip(this.ckSavePaymentInfo, "Click to save your credit card or PriraVik Kinko’s Commercial Account information for" +
				" future use.");
			// 
			// lblPaymentMethodStatic
			// 
			this.lblPaymentMethodStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPaymentMethodStatic.ForeColor = System.Drawing.Color.Purple;
			this.lblPaymentMethodStatic.Location = new System.Drawing.Point(0, 23);
			this.lblPaymentMethodStatic.Name = "lblPaymentMethodStatic";
			this.lblPaymentMethodStatic.Size = new System.Drawing.Size(62, 14);
			this.lblPaymentMethodStatic.TabIndex = 1;
			this.lblPaymentMethodStatic.Text = "*Method:";
			this.lblPaymentMethodStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPaymentNameStatic
			// 
			this.lblPaymentNameStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPaymentNameStatic.ForeColor = System.Drawing.Color.Purple;
			this.lblPaymentNameStatic.Location = new System.Drawing.Point(0, 48);
			this.lblPaymentNameStatic.Name = "lblPaymentNameStatic";
			this.lblPaymentNameStatic.Size = new System.Drawing.Size(62, 14);
			this.lblPaymentNameStatic.TabIndex = 3;
			this.lblPaymentNameStatic.Text = "*Name:";
			this.lblPaymentNameStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPaymentCardNumberStatic
			// 
			this.lblPaymentCardNumberStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPaymentCardNumberStatic.ForeColor = System.Drawing.Color.Purple;
			this.lblPaymentCardNumberStatic.Location = new System.Drawing.Point(0, 73);
			this.lblPaymentCardNumberStatic.Name = "lblPaymentCardNumberStatic";
			this.lblPaymentCardNumberStatic.Size = new System.Drawing.Size(62, 14);
			this.lblPaymentCardNumberStatic.TabIndex = 5;
			this.lblPaymentCardNumberStatic.Text = "*Card #:";
			this.lblPaymentCardNumberStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPaymentCardExpStatic
			// 
			this.lblPaymentCardExpStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPaymentCardExpStatic.ForeColor = System.Drawing.Color.Purple;
			this.lblPaymentCardExpStatic.Location = new System.Drawing.Point(0, 98);
			this.lblPaymentCardExpStatic.Name = "lblPaymentCardExpStatic";
			this.lblPaymentCardExpStatic.Size = new System.Drawing.Size(62, 14);
			this.lblPaymentCardExpStatic.TabIndex = 7;
			this.lblPaymentCardExpStatic.Text = "*Exp:";
			this.lblPaymentCardExpStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPaymentExpSeparatorStatic
			// 
			this.lblPaymentExpSeparatorStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPaymentExpSeparatorStatic.Location = new System.Drawing.Point(112, 98);
			this.lblPaymentExpSeparatorStatic.Name = "lblPaymentExpSeparatorStatic";
			this.lblPaymentExpSeparatorStatic.Size = new System.Drawing.Size(24, 14);
			this.lblPaymentExpSeparatorStatic.TabIndex = 9;
			this.lblPaymentExpSeparatorStatic.Text = "/";
			this.lblPaymentExpSeparatorStatic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblPaymentReferenceStatic
			// 
			this.lblPaymentReferenceStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPaymentReferenceStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPaymentReferenceStatic.Location = new System.Drawing.Point(0, 123);
			this.lblPaymentReferenceStatic.Name = "lblPaymentReferenceStatic";
			this.lblPaymentReferenceStatic.Size = new System.Drawing.Size(62, 14);
			this.lblPaymentReferenceStatic.TabIndex = 11;
			this.lblPaymentReferenceStatic.Text = "Reference:";
			this.lblPaymentReferenceStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBillingStatic
			// 
			this.lblBillingStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBillingStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblBillingStatic.Location = new System.Drawing.Point(223, 1);
			this.lblBillingStatic.Name = "lblBillingStatic";
			this.lblBillingStatic.Size = new System.Drawing.Size(80, 14);
			this.lblBillingStatic.TabIndex = 15;
			this.lblBillingStatic.Text = "Billing Address";
			// 
			// ckSameAsShipping
			// 
			this.ckSameAsShipping.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckSameAsShipping.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ckSameAsShipping.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ckSameAsShipping.Location = new System.Drawing.Point(303, 0);
			this.ckSameAsShipping.Name = "ckSameAsShipping";
			this.ckSameAsShipping.Size = new System.Drawing.Size(161, 16);
			this.ckSameAsShipping.TabIndex = 7;
			this.ckSameAsShipping.Text = "Same as Delivery Address";
			this.ttPayment.SetToolTip(this.ckSameAsShipping, "Click here if your billing address is the same as the ship to address.");
			this.ckSameAsShipping.CheckedChanged += new System.EventHandler(this.ckSameAsShipping_CheckedChanged);
			// 
			// lblBillingCompanyStatic
			// 
			this.lblBillingCompanyStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBillingCompanyStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblBillingCompanyStatic.Location = new System.Drawing.Point(242, 22);
			this.lblBillingCompanyStatic.Name = "lblBillingCompanyStatic";
			this.lblBillingCompanyStatic.Size = new System.Drawing.Size(58, 16);
			this.lblBillingCompanyStatic.TabIndex = 17;
			this.lblBillingCompanyStatic.Text = "Company:";
			this.lblBillingCompanyStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBillingAddressStatic
			// 
			this.lblBillingAddressStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBillingAddressStatic.ForeColor = System.Drawing.Color.Purple;
			this.lblBillingAddressStatic.Location = new System.Drawing.Point(242, 47);
			this.lblBillingAddressStatic.Name = "lblBillingAddressStatic";
			this.lblBillingAddressStatic.Size = new System.Drawing.Size(58, 16);
			this.lblBillingAddressStatic.TabIndex = 19;
			this.lblBillingAddressStatic.Text = "*Address:";
			this.lblBillingAddressStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBillingCityStatic
			// 
			this.lblBillingCityStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBillingCityStatic.ForeColor = System.Drawing.Color.Purple;
			this.lblBillingCityStatic.Location = new System.Drawing.Point(242, 97);
			this.lblBillingCityStatic.Name = "lblBillingCityStatic";
			this.lblBillingCityStatic.Size = new System.Drawing.Size(58, 16);
			this.lblBillingCityStatic.TabIndex = 22;
			this.lblBillingCityStatic.Text = "*City:";
			this.lblBillingCityStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBillingStateStatic
			// 
			this.lblBillingStateStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBillingStateStatic.ForeColor = System.Drawing.Color.Purple;
			this.lblBillingStateStatic.Location = new System.Drawing.Point(242, 122);
			this.lblBillingStateStatic.Name = "lblBillingStateStatic";
			this.lblBillingStateStatic.Size = new System.Drawing.Size(58, 16);
			this.lblBillingStateStatic.TabIndex = 24;
			this.lblBillingStateStatic.Text = "*State:";
			this.lblBillingStateStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBillingZipStatic
			// 
			this.lblBillingZipStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBillingZipStatic.ForeColor = System.Drawing.Color.Purple;
			this.lblBillingZipStatic.Location = new System.Drawing.Point(362, 122);
			this.lblBillingZipStatic.Name = "lblBillingZipStatic";
			this.lblBillingZipStatic.Size = new System.Drawing.Size(32, 16);
			this.lblBillingZipStatic.TabIndex = 26;
			this.lblBillingZipStatic.Text = "*ZIP:";
			this.lblBillingZipStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRequired
			// 
			this.lblRequired.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRequired.ForeColor = System.Drawing.Color.Purple;
			this.lblRequired.Location = new System.Drawing.Point(374, 147);
			this.lblRequired.Name = "lblRequired";
			this.lblRequired.Size = new System.Drawing.Size(80, 16);
			this.lblRequired.TabIndex = 28;
			this.lblRequired.Text = "(* Required)";
			this.lblRequired.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnUpdatePrice
			// 
			this.btnUpdatePrice.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnUpdatePrice.Location = new System.Drawing.Point(210, 70);
			this.btnUpdatePrice.Name = "btnUpdatePrice";
			this.btnUpdatePrice.Size = new System.Drawing.Size(80, 21);
			this.btnUpdatePrice.TabIndex = 14;
			this.btnUpdatePrice.Text = "Update Price";
			this.ttPayment.SetToolTip(this.btnUpdatePrice, "Click here to update your order price.");
			// 
			// cbPaymentMethod
			// 
			this.cbPaymentMethod.ConfigurationKey = "CreditCard";
			this.cbPaymentMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPaymentMethod.DropDownWidth = 185;
			this.cbPaymentMethod.Location = new System.Drawing.Point(64, 20);
			this.cbPaymentMethod.Name = "cbPaymentMethod";
			this.cbPaymentMethod.ReadOnly = false;
			this.cbPaymentMethod.Size = new System.Drawing.Size(136, 21);
			this.cbPaymentMethod.TabIndex = 1;
			this.ttPayment.SetToolTip(this.cbPaymentMethod, "Credit card or PriraVik Kinko’s Commercial Account.");
			this.cbPaymentMethod.SelectedIndexChanged += new System.EventHandler(this.cbPaymentMethod_SelectedIndexChanged);
			// 
			// txtPaymentReferenceNumber
			// 
			this.txtPaymentReferenceNumber.ConfigurationKey = "BillingReference";
			this.txtPaymentReferenceNumber.Location = new System.Drawing.Point(64, 120);
			this.txtPaymentReferenceNumber.MaxLength = 80;
			this.txtPaymentReferenceNumber.Name = "txtPaymentReferenceNumber";
			this.txtPaymentReferenceNumber.Size = new System.Drawing.Size(136, 21);
			this.txtPaymentReferenceNumber.TabIndex = 6;
			this.txtPaymentReferenceNumber.Text = "";
			this.ttPayment.SetToolTip(this.txtPaymentReferenceNumber, "Billing account reference number (if applicable).");
			// 
			// txtPaymentName
			// 
			this.txtPaymentName.ConfigurationKey = "CreditCardName";
			this.txtPaymentName.Location = new System.Drawing.Point(64, 45);
			this.txtPaymentName.MaxLength = 80;
			this.txtPaymentName.Name = "txtPaymentName";
			this.txtPaymentName.Size = new System.Drawing.Size(136, 21);
			this.txtPaymentName.TabIndex = 2;
			this.txtPaymentName.Text = "";
			// 
			// txtPaymentCardNumber
			// 
			this.txtPaymentCardNumber.ConfigurationKey = "CreditCardNo";
			this.txtPaymentCardNumber.Location = new System.Drawing.Point(64, 70);
			this.txtPaymentCardNumber.MaxLength = 16;
			this.txtPaymentCardNumber.Name = "txtPaymentCardNumber";
			this.txtPaymentCardNumber.Size = new System.Drawing.Size(136, 21);
			this.txtPaymentCardNumber.TabIndex = 3;
			this.txtPaymentCardNumber.Text = "";
			this.txtPaymentCardNumber.TextChanged += new System.EventHandler(this.txtPaymentCardNumber_TextChanged);
			// 
			// cbPaymentCardExpMonth
			// 
			this.cbPaymentCardExpMonth.ConfigurationKey = "CreditCardExpirationMonth";
			this.cbPaymentCardExpMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPaymentCardExpMonth.Location = new System.Drawing.Point(64, 95);
			this.cbPaymentCardExpMonth.Name = "cbPaymentCardExpMonth";
			this.cbPaymentCardExpMonth.ReadOnly = false;
			this.cbPaymentCardExpMonth.Size = new System.Drawing.Size(48, 21);
			this.cbPaymentCardExpMonth.TabIndex = 4;
			// 
			// cbPaymentExpDateYear
			// 
			this.cbPaymentExpDateYear.ConfigurationKey = "CreditCardExpirationYear";
			this.cbPaymentExpDateYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPaymentExpDateYear.Location = new System.Drawing.Point(136, 95);
			this.cbPaymentExpDateYear.Name = "cbPaymentExpDateYear";
			this.cbPaymentExpDateYear.ReadOnly = false;
			this.cbPaymentExpDateYear.Size = new System.Drawing.Size(64, 21);
			this.cbPaymentExpDateYear.TabIndex = 5;
			// 
			// txtBillingCompany
			// 
			this.txtBillingCompany.ConfigurationKey = "BillingCompany";
			this.txtBillingCompany.Location = new System.Drawing.Point(303, 20);
			this.txtBillingCompany.MaxLength = 80;
			this.txtBillingCompany.Name = "txtBillingCompany";
			this.txtBillingCompany.Size = new System.Drawing.Size(149, 21);
			this.txtBillingCompany.TabIndex = 8;
			this.txtBillingCompany.Text = "";
			// 
			// txtBillingAddress1
			// 
			this.txtBillingAddress1.ConfigurationKey = "BillingLine1";
			this.txtBillingAddress1.Location = new System.Drawing.Point(303, 45);
			this.txtBillingAddress1.MaxLength = 80;
			this.txtBillingAddress1.Name = "txtBillingAddress1";
			this.txtBillingAddress1.Size = new System.Drawing.Size(149, 21);
			this.txtBillingAddress1.TabIndex = 9;
			this.txtBillingAddress1.Text = "";
			// 
			// txtBillingAddress2
			// 
			this.txtBillingAddress2.ConfigurationKey = "BillingLine2";
			this.txtBillingAddress2.Location = new System.Drawing.Point(303, 70);
			this.txtBillingAddress2.MaxLength = 80;
			this.txtBillingAddress2.Name = "txtBillingAddress2";
			this.txtBillingAddress2.Size = new System.Drawing.Size(149, 21);
			this.txtBillingAddress2.TabIndex = 10;
			this.txtBillingAddress2.Text = "";
			// 
			// txtBillingCity
			// 
			this.txtBillingCity.ConfigurationKey = "BillingCity";
			this.txtBillingCity.Location = new System.Drawing.Point(303, 95);
			this.txtBillingCity.MaxLength = 80;
			this.txtBillingCity.Name = "txtBillingCity";
			this.txtBillingCity.Size = new System.Drawing.Size(149, 21);
			this.txtBillingCity.TabIndex = 11;
			this.txtBillingCity.Text = "";
			this.txtBillingCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillingCity_KeyPress);
			// 
			// txtBillingZip
			// 
			this.txtBillingZip.ConfigurationKey = "BillingZip";
			this.txtBillingZip.Location = new System.Drawing.Point(396, 120);
			this.txtBillingZip.MaxLength = 5;
			this.txtBillingZip.Name = "txtBillingZip";
			this.txtBillingZip.Size = new System.Drawing.Size(56, 21);
			this.txtBillingZip.TabIndex = 13;
			this.txtBillingZip.Text = "";
			// 
			// cbBillingState
			// 
			this.cbBillingState.ConfigurationKey = "BillingState";
			this.cbBillingState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBillingState.DropDownWidth = 150;
			this.cbBillingState.Location = new System.Drawing.Point(303, 120);
			this.cbBillingState.Name = "cbBillingState";
			this.cbBillingState.ReadOnly = false;
			this.cbBillingState.Size = new System.Drawing.Size(42, 21);
			this.cbBillingState.TabIndex = 12;
			// 
			// ctlPayment
			// 
			this.Controls.Add(this.ckSameAsShipping);
			this.Controls.Add(this.cbBillingState);
			this.Controls.Add(this.txtBillingZip);
			this.Controls.Add(this.txtBillingCity);
			this.Controls.Add(this.txtBillingAddress2);
			this.Controls.Add(this.txtBillingAddress1);
			this.Controls.Add(this.txtBillingCompany);
			this.Controls.Add(this.txtPaymentReferenceNumber);
			this.Controls.Add(this.cbPaymentExpDateYear);
			this.Controls.Add(this.cbPaymentCardExpMonth);
			this.Controls.Add(this.txtPaymentCardNumber);
			this.Controls.Add(this.txtPaymentName);
			this.Controls.Add(this.cbPaymentMethod);
			this.Controls.Add(this.btnUpdatePrice);
			this.Controls.Add(this.lblRequired);
			this.Controls.Add(this.lblBillingZipStatic);
			this.Controls.Add(this.lblBillingStateStatic);
			this.Controls.Add(this.lblBillingCityStatic);
			this.Controls.Add(this.lblBillingAddressStatic);
			this.Controls.Add(this.lblBillingCompanyStatic);
			this.Controls.Add(this.lblBillingStatic);
			this.Controls.Add(this.lblPaymentReferenceStatic);
			this.Controls.Add(this.lblPaymentExpSeparatorStatic);
			this.Controls.Add(this.lblPaymentCardExpStatic);
			this.Controls.Add(this.lblPaymentCardNumberStatic);
			this.Controls.Add(this.lblPaymentNameStatic);
			this.Controls.Add(this.lblPaymentMethodStatic);
			this.Controls.Add(this.ckSavePaymentInfo);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ctlPayment";
			this.Size = new System.Drawing.Size(454, 161);
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
		private void ckSameAsShipping_CheckedChanged(object sender, System.EventArgs e) 
		{
			// Forwards the new checkbox state to subscribers of SameAsShippingChecked.
			SameAsShippingEventArgs ex = new SameAsShippingEventArgs(ckSameAsShipping.Checked);
			this.OnSameAsShippingChecked(ex);
		}
		/// <summary>
		/// Raises the event defined to handle the <b>SameAsShipping</b> checkbox on the UI.
		/// </summary>
		protected virtual void OnSameAsShippingChecked(SameAsShippingEventArgs e) 
		{
			if (this.SameAsShippingChecked != null) 
			{
				this.SameAsShippingChecked(this, e);
			}
		}

		/// <summary>
		/// Fires on programmatic changes too, so code that sets the box text resets the flag itself
		/// afterwards.
		/// </summary>
		private void txtPaymentCardNumber_TextChanged(object sender, System.EventArgs e)
		{
			this.bIsCCNumDirty = true;
		}

		private void txtBillingCity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Digits typed into the city box are swallowed by marking the key press as handled.
			if (e.KeyChar >= '0' && e.KeyChar <= '9')
			{
				e.Handled	= true;
			}
		}
		
		/// <summary>
		/// Copies the default billing information into the order's BillingInfo object.
		/// If no default information is available, the BillingInfo object is populated
		/// with empty values.
		/// </summary>
		private void ReadDefaultBillingInfo()
		{
			// Fills the order's billing info in place from the pricer defaults; usingPrevOrder
			// reports whether those defaults come from a previous order.
			BillingInfo objBillingInfoNew = Order.BillingInfo as BillingInfo;
			bool usingPrevOrder;
			BillingInfo objPricerInfo = BillingInfo.GetPricerBillingInfo(out usingPrevOrder);
			// Pricer defaults are copied only when they come from a previous order; the dummy
			// pricing data leaves the order's values unchanged.
			if (objPricerInfo != null && usingPrevOrder)
			{
				objBillingInfoNew.CreditCard		= objPricerInfo.CreditCard;
				objBillingInfoNew.CreditCardNumber	= objPricerInfo.CreditCardNumber;
				objBillingInfoNew.NameOnCard		= objPricerInfo.NameOnCard;
				objBillingInfoNew.ReferenceNumber	= objPricerInfo.ReferenceNumber;
				// An empty pricer discount code leaves the order's existing code in place.
				if (objPricerInfo.DiscountCode.Length > 0)
				{
					objBillingInfoNew.DiscountCode		= objPricerInfo.DiscountCode;
				}
				objBillingInfoNew.CCExpiration		= objPricerInfo.CCExpiration;

				// Some times we don't populate everything
				if (objBillingInfoNew.IsContactInfoRequired)
				{
					// The contact is copied only when the order's billing info requires contact
					// data.
					objBillingInfoNew.ContactInfo.PopulateWith(objPricerInfo.ContactInfo, false);
				}
			}
			else if (objPricerInfo == null) 
			{
				// With no pricer info at all, the contact, name on card and reference are reset to
				// empty values.
				objBillingInfoNew.ContactInfo		= new Contact();
				objBillingInfoNew.NameOnCard		= String.Empty;
				objBillingInfoNew.ReferenceNumber	= String.Empty;
			}
		}
	}
}
