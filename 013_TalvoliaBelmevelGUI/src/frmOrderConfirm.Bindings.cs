/*
 * Drives an order confirmation screen on top of the option-selection base form. The constructor
 * fills the card expiry lists, attaches help to every control and loads stored billing details. It
 * also chooses whether payment opens for editing. OnBeforeBindEventHandlers registers the price
 * labels and then runs OnSetBindings, which binds or fills every section from the shared Shipment,
 * Order and _document. OnBindEventHandlers wires the controls to their handlers. Each section
 * toggles between viewing and editing: the apply buttons write the screen back into the shipment
 * or billing info, refill the fields from it and reprice the order.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Resources;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.GUI.Controls;

namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// Order confirmation form.
	/// </summary>
	public partial class frmOrderConfirm : UserInterface.frmOptionSelection
	{
		#region Fields
		private dlgStatus priceStatusDialog = new dlgStatus();
		private dlgStatus placeStatusDialog = new dlgStatus();
		private bool _placeOrderAfterPrice = false;
		/// <summary>
		/// Contact names from the MRU catalog, filled in OnSetBindings; each name combo receives
		/// its own Clone because two combos bound to one list instance share a single
		/// BindingContext position and would select in step.
		/// </summary>
		private ArrayList listMRUNames = null;
		private bool isChangingList = false;
		/// <summary>
		/// True only while ApplyDeliveryType runs; a finally block resets it even if a step throws.
		/// </summary>
		private bool _isChangingDelivery = false;
		/// <summary>
		/// True only while the FilterPickupDate setter runs, reset in a finally block like
		/// _isChangingDelivery.
		/// </summary>
		private bool _isChangingPickupTime = false;
		private System.ComponentModel.Container components = null;
		#endregion


		/// <summary>
		/// Fills the static lists, attaches help, loads recipient and billing data, and picks the
		/// payment edit mode before any bindings exist.
		/// </summary>
		public frmOrderConfirm(IOrder order) : base(order)
		{
			InitializeComponent();
			DateTime now = DateTime.Now;
			// Starting at 1 January of the current year and adding one month twelve times yields
			// the twelve abbreviated month names ("MMM") in the current culture's order.
			DateTime year = new DateTime(now.Year,1,1,0,0,0);
			months = new ArrayList();

			for(int i=0;i<12;i++)
			{
				months.Add(year.ToString("MMM"));
				year = year.AddMonths(1);
			}
			
			DateTime tmpyear = DateTime.Now;
			//Traverse the months list
			for(int i=0;i<months.Count;i++)
			{
				cbExpMonth2.Items.Add(months[i]);
			}
			//Filling in the year list only with 10 max counts.
			for(int i=0;i<10;i++)
			{
				cbExpYear2.Items.Add(tmpyear.ToString("yyyy"));
				tmpyear = tmpyear.AddYears(1);
			}
			// CodeBase is a URI, so Uri.LocalPath turns it into a file path; the help file is
			// looked up in the directory of this assembly.
			FileInfo thisAssemblyInfo = new FileInfo((new Uri(this.GetType().Assembly.CodeBase).LocalPath));
			helpProvider.HelpNamespace = thisAssemblyInfo.Directory.FullName + "\\FPK_Guide.chm";
			// Walks the whole control tree of the form, so controls nested in panels also get the
			// help topic.
			RecursiveSetHelp(this, OrderConfirmHelpURL);	// attach help to all GUI items

			this.Order = order;
			this.OrderEditMode = false;
			PopulateRecipientFields(this.Shipment.Recipient);

			DeliveryEditMode = false;

			try
			{
				// Any failure while loading stored billing details leaves the billing info with an
				// empty contact, name on card and reference, as the unsuccessful-retrieval path
				// inside ReadDefaultBillingInfo does.
				ReadDefaultBillingInfo();
			}
			catch (Exception)
			{
				this.Order.BillingInfo.ContactInfo = new Contact();
				this.Order.BillingInfo.NameOnCard = string.Empty;
				this.Order.BillingInfo.ReferenceNumber = string.Empty;
			}

			IBillingInfo bInfo = order.BillingInfo;
			// Missing or invalid billing info opens the payment section in edit mode; otherwise
			// the stored details are shown and edit mode is off.
			if (bInfo == null || !bInfo.CheckIsValid(false))
			{
				PaymentEditMode = true;
			}
			else
			{
				PopulateBillingFields(bInfo);
				PaymentEditMode = false;
			}

			_mruCatalog = MRUCatalog.Instance;
		}

		/// <summary>
		/// Copies stored billing details into the order's BillingInfo in place, so the order keeps
		/// the same object.
		/// </summary>
		private void ReadDefaultBillingInfo()
		{
			// If the order's billing info is not a BillingInfo, this is null and the assignments
			// below throw; the constructor catches that.
			BillingInfo currentBillingInfo = this.Order.BillingInfo as BillingInfo;
			bool retrieveSuccess = true;

			BillingInfo bInfo = BillingInfo.GetPricerBillingInfo(out retrieveSuccess);

			// A null result or a false out flag both reset contact, name on card and reference
			// only; the credit card and discount code keep their existing values.
			if (bInfo == null || !retrieveSuccess)
			{
				currentBillingInfo.ContactInfo = new Contact();
				currentBillingInfo.NameOnCard = string.Empty;
				currentBillingInfo.ReferenceNumber = string.Empty;
			}
			else
			{
				// PopulateWith fills the existing contact object rather than replacing it.
				currentBillingInfo.ContactInfo.PopulateWith(bInfo.ContactInfo, false);
				currentBillingInfo.CreditCard = bInfo.CreditCard;
				currentBillingInfo.NameOnCard = bInfo.NameOnCard;
				currentBillingInfo.ReferenceNumber = bInfo.ReferenceNumber;
				currentBillingInfo.DiscountCode = bInfo.DiscountCode;
			}
		}

		/// <summary>
		/// Mirrors each option combo's current selection into its read-only label, writing an empty
		/// string when nothing is selected.
		/// </summary>
		private void RefreshReadOnlyOptionsDisplay()
		{
			if (this.cbPrintOptionsColor.SelectedItem != null)
				this.lbPrintingOptionsColorValue.Text = this.cbPrintOptionsColor.SelectedItem.ToString();
			else
				this.lbPrintingOptionsColorValue.Text = string.Empty;

			// cbSides is the only combo checked for null here.
			if ((this.cbSides != null) && (this.cbSides.SelectedItem != null))
				this.lbPrintingOptionsSidesValue.Text = this.cbSides.SelectedItem.ToString();
			else
				this.lbPrintingOptionsSidesValue.Text = string.Empty;

			if (this.cbPaperType.SelectedItem != null)
				this.lbPrintingOptionsPaperTypeValue.Text = this.cbPaperType.SelectedItem.ToString();
			else
				this.lbPrintingOptionsPaperTypeValue.Text = string.Empty;

			if (this.cbBinding.SelectedItem != null)
				this.lbBindingOptionsTypeValue.Text = this.cbBinding.SelectedItem.ToString();
			else
				this.lbBindingOptionsTypeValue.Text = string.Empty;

			if (this.cbFrontCover.SelectedItem != null)
				this.lbBindingOptionsFrontCoverValue.Text = this.cbFrontCover.SelectedItem.ToString();
			else
				this.lbBindingOptionsFrontCoverValue.Text = string.Empty;

			if (this.cbBackCover.SelectedItem != null)
				this.lbBindingOptionsBackCoverValue.Text = this.cbBackCover.SelectedItem.ToString();
			else
				this.lbBindingOptionsBackCoverValue.Text = string.Empty;

			if (this.cbFrontCoverColor.SelectedItem != null)
				this.lbBindingOptionsFrontColorValue.Text = this.cbFrontCoverColor.SelectedItem.ToString();
			else
				this.lbBindingOptionsFrontColorValue.Text = string.Empty;

			if (this.cbBackCoverColor.SelectedItem != null)
				this.lbBindingOptionsBackColorValue.Text = this.cbBackCoverColor.SelectedItem.ToString();
			else
				this.lbBindingOptionsBackColorValue.Text = string.Empty;
		}

		/// <summary>
		/// Recursively set help attributes on the FPK UI: every control and all of its children get the
		/// given help keyword, shown as a help topic.
		/// </summary>
		/// <param name="c">one of the controls that makes up the fpk ui</param>
		private void RecursiveSetHelp(Control c, string help_keyword)
		{
			helpProvider.SetHelpKeyword(c, help_keyword);
			helpProvider.SetHelpNavigator(c, HelpNavigator.Topic);
			helpProvider.SetShowHelp(c, true);

			// iterate on children of this control
			foreach (Control ch in c.Controls)
            {
				// Depth-first: recursion depth equals how deeply controls are nested.
				RecursiveSetHelp(ch, help_keyword);
            }
		}

		#region Base Class Union
		protected override void OnBindEventHandlers()
        {
            // Base handlers are attached first, so the base runs its handler before this form's
            // for any event both subscribe to.
            base.OnBindEventHandlers();

			// print section
			this.cbPrintOptionsColor.SelectedIndexChanged += new EventHandler(this.OnColorPrintChanged);
			this.cbSides.SelectedIndexChanged += new EventHandler(this.OnPrintSidesChanged);
			this.cbPickupOrPriraVik.SelectedIndexChanged += new EventHandler(this.cbPickupOrPriraVik_SelectedIndexChanged);

			// buttons
			this.btnHelp.Click += new EventHandler(this.btnHelp_Click);

			// The same handler listens to the spinner value, to validation and to key releases, so
			// typed digits are seen before the field commits its value.
			this.udCopies.ValueChanged					+= new EventHandler(this.OnSelNumCopiesChanged);
			this.udCopies.Validated						+= new EventHandler(this.OnSelNumCopiesChanged);
			this.udCopies.KeyUp							+= new KeyEventHandler(this.OnSelNumCopiesChanged);

			this.cbMRUPickupByName.TextChanged			+= new EventHandler(this.cbMRUPickupByName_TextChanged);
			this.cbMRUPickupByName.Validated			+= new EventHandler(this.cbMRUPickupByName_Validated);
			this.cbMRUPickupByName.SelectedIndexChanged += new EventHandler(this.cbMRUPickupByName_SelectedIndexChanged);

			this.cbMRUShipToName.TextChanged			+= new EventHandler(this.cbMRUShipToName_TextChanged);
			this.cbMRUShipToName.SelectedIndexChanged	+= new EventHandler(this.cbMRUShipToName_SelectedIndexChanged);
			this.cbMRULocation.SelectedIndexChanged		+= new EventHandler(this.cbMRULocation_SelectedIndexChanged);

			this.cbMRUShipToName.Validated				+= new EventHandler(this.cbMRUShipToName_Validated);

			this.tbPickupByPhone.Validated				+= new EventHandler(this.tbPickupByPhone_Validated);
			this.tbPickupByPhoneExt.Validated			+= new EventHandler(this.tbPickupByPhoneExt_Validated);
		

			this.cbPickupHour.SelectedIndexChanged		+= new EventHandler(this.cbPickupHour_SelectedIndexChanged);
			this.dtPickupDate.ValueChanged				+= new EventHandler(this.dtPickupDate_ValueChanged);
			
			// PriraVik priority
			this.cbPriraVikPriority.SelectedValueChanged	+= new EventHandler(this.cbPriraVikPriority_SelectedValueChanged);

			// billing
			this.cbCard.SelectedIndexChanged			+= new EventHandler(this.cbCard_SelectedIndexChanged);

			// Subscribes to the delivery-method model rather than to a control.
			Shipment.PriraVikDeliveryMethod.UseDayLateDescriptionChanged += new EventHandler(PriraVikDeliveryMethod_UseDayLateDescriptionChanged);
        }


		/// <summary>
		/// Register labels in pricing section to the appropriate formatting rendition.
		/// </summary>
		protected override void OnBeforeBindEventHandlers()
		{
			// The currency labels are registered before OnSetBindings creates the bindings that
			// use them.
			base.OnBeforeBindEventHandlers();

			// setup of labels
			RegisterCurrencyLabel(this.lbCostOrderValue);
			RegisterCurrencyLabel(this.lbCostShippingValue);
			RegisterCurrencyLabel(this.lbCostTaxValue);
			RegisterCurrencyLabel(this.labelTotalValue);

			this.OnSetBindings();
		}


		/// <summary>
		/// Internal method to set bindings in preparation for the FPK user-interface to show up.
		/// </summary>
		protected override void OnSetBindings()
		{
			// Fills every section from the shipment, content, MRU catalog and billing info; called
			// from OnBeforeBindEventHandlers.
			this.SelectedNumCopies = this._shipmentItem.NumCopies;
			// Confirmation Window...Name of Document	
			Binding bindContentName = this.lbNameOfDocument.DataBindings.Add("Text", _content, "Name");
			bindContentName.Format += new ConvertEventHandler(GUIFormat.b_FormatDeliveryType);	// automatic appliance of formatting rule

			// A throwaway Contact is created only to read its MRU type key.
			this.listMRUNames = new ArrayList(this._mruCatalog.GetMRUList(new Contact().MRUTYPEKEY));

			// The date picker is bound to this form's own FilterPickupDate property, not directly
			// to the shipment.
			this.dtPickupDate.DataBindings.Add("Value", this, "FilterPickupDate");
			// The hour list must exist before FilterPickupDate is assigned, because the setter
			// searches cbPickupHour.Items for the matching hour.
			this.cbPickupHour.DataSource = GUIFormat.CreatePickupHourList();

			// Running the setter pushes the stored date into the picker and the hour combo and
			// writes it back to the shipment.
			this.FilterPickupDate = this.Shipment.PickupDeliveryMethod.PickupDateAndTime;

			cbMRUPickupByName.DataSource = this.listMRUNames.Clone();
			this.lbPickupByContactInfo.Text = GUIFormat.MultilineAddress(Shipment.Recipient,
				ContactField.Name, ContactField.Phone, ContactField.Email);

			// The location list is loaded before UpdateLocationData, which selects the shipment's
			// location in it.
			cbMRULocation.DataSource = new ArrayList(this._mruCatalog.GetMRUList(TalvoliaProductionLocation.MRUTYPEKEY));
			this.UpdateLocationData();

			Binding c = this.lbNeedByValue.DataBindings.Add("Text", this.Shipment, "PickupDeliveryMethod.PickupDateAndTime");
			c.Format += new ConvertEventHandler(GUIFormat.b_FormatPickupDateTime);
			// Replaces the bound text right away with the hour and AM/PM marker followed by
			// weekday, month name, two-digit day and four-digit year.
			this.lbNeedByValue.Text = "Requested Pick Up Time: " + Shipment.PickupDeliveryMethod.PickupDateAndTime.ToString("h tt") + " " + Shipment.PickupDeliveryMethod.PickupDateAndTime.ToString("dddd, MMMM dd, yyyy");

			this.cbPriraVikPriority.DataSource = Shipment.PriraVikDeliveryMethod.AvailablePriorityOptions;
			this.cbPriraVikPriority.SelectedItem = Shipment.PriraVikDeliveryMethod.Priority;
			// The combo's data source is the delivery method's available options; the current
			// priority is selected and also passed to FilterPriraVikPriority.
			this.FilterPriraVikPriority = Shipment.PriraVikDeliveryMethod.Priority;

			this.cbMRUShipToName.DataSource = this.listMRUNames.Clone();

			ReloadComboBox(this.cbShipToState, States.Instance.GetStates());

			this.cbThisIsABusinessAddress.Checked = FilterIsBusinessAddress;

			this.tbShipToPhone.Validated += new EventHandler(this.tbShipToPhone_Validated);
			this.tbShipToPhoneExt.Validated += new EventHandler(this.tbShipToPhoneExt_Validated);

			this.tbShipToZip.Validated			+= new EventHandler(this.tbNumericOnlyField_Validated);
			this.tbShipToZipPlus4.Validated		+= new EventHandler(this.tbNumericOnlyField_Validated);

			this.lbShipToAddressMultiLine.Text = GUIFormat.MultilineAddress(Shipment.Recipient,
				ContactField.Name, ContactField.Company, ContactField.Address1, ContactField.Address2, ContactField.CityStateZip, ContactField.Phone, ContactField.Email);

			// The shipment's recipient wins when its name is not blank; otherwise the first MRU
			// contact is used; with neither, the fields keep what the constructor wrote.
			if (Shipment.Recipient.FullName.Trim().Length > 0)
				PopulateRecipientFields(Shipment.Recipient);
			else if (listMRUNames.Count > 0)
				PopulateRecipientFields(listMRUNames[0] as Contact);

			this.ApplyDeliveryType(Shipment.ShippingType);

			// PrintPrice and DeliveryPrice implement these amounts explicitly, which Mono's binding
			// cannot reach; they are written here and again by PriceComplete.
			this.lbCostOrderValue.Text = this.FormatPrice(Shipment.PrintPrice.PrintPrice);
			this.lbCostShippingValue.Text = this.FormatPrice(Shipment.DeliveryPrice.DeliveryPrice);

			// Tax and total come from this form's computed properties and get the price format
			// plus trailing spaces.
			Binding bind = this.lbCostTaxValue.DataBindings.Add("Text", this, "FilterCalcTax");
			bind.Format += new ConvertEventHandler(this.b_FormatPriceSpace);	// automatic appliance of formatting rule

			bind = this.labelTotalValue.DataBindings.Add("Text", this, "FilterTotalValue");
			bind.Format += new ConvertEventHandler(this.b_FormatPriceSpace);	// automatic appliance of formatting rule

			ICreditCard cc = Order.BillingInfo.CreditCard;

			// The card list is reloaded before the order's card is selected, so the card can be
			// found among its items.
			ReloadComboBox(this.cbCard, CreditCards.SharedInstance);
			this.cbCard.SelectedItem = cc;
			this.FilterCreditCardType = Order.BillingInfo.CreditCard;

			// The expiry combos start on the first month and on the current year.
			cbExpMonth2.SelectedItem = cbExpMonth2.Items[0];
			cbExpYear2.SelectedItem = cbExpYear2.Items[0];

			this.cbBillingAddrState.DataSource = States.Instance.GetStates();

			this.tbBillingZip.Validated += new EventHandler(this.tbNumericOnlyField_Validated);
			
			PopulateBillingFields(Order.BillingInfo);
		}

		/// <summary>
		/// Handler that specifically handles the updating of the controls on FPK UI when 
		/// one of the print-options combo boxes selection changes.
		/// ticket # 40075
		/// </summary>
		/// <param name="sender">combobox that triggered this event being handled here</param>
		/// <param name="e">event arguments</param>
		protected override void OnColorPrintChanged(object sender, EventArgs e)
		{
			// Calls the base handler first, then copies the new color into its label.
			base.OnColorPrintChanged(sender, e);
			
			// refresh document color label
			try {
				// With no selection this throws a NullReferenceException, which is swallowed, so
				// the label keeps its previous text.
				this.lbPrintingOptionsColorValue.Text = this.cbPrintOptionsColor.SelectedItem.ToString();
			}
			catch {
				// just swallow any possible exception and not updated the display
			}
		}

		/// <summary>
		/// Called before starting to display the UI.
		/// Intialization of order confirmation UI.
		/// </summary>
		protected override void OnLoadOptionsEngine()
		{
			// to take care of backend data
			base.OnLoadOptionsEngine();

			// UI concerns
			if (_document != null && _document.DocumentBinding != null)
			{
				// Cover types and colors are copied from the document's binding only when both the
				// document and the binding exist; the labels are refreshed either way.
				this.SelectedFrontCoverType = _document.DocumentBinding.FrontCover;
				this.SetSelectedItem(this.cbFrontCoverColor, _document.DocumentBinding.FrontCoverColor);
				
				this.SelectedBackCoverType = _document.DocumentBinding.BackCover;
				this.SetSelectedItem(this.cbBackCoverColor, _document.DocumentBinding.BackCoverColor);
			}

			this.RefreshReadOnlyOptionsDisplay();
		}

		/// <summary>
		/// Called after the options changed; refreshes the read-only options display.
		/// </summary>
		protected override void OnAfterOptionsChanged()
		{
			this.RefreshReadOnlyOptionsDisplay();
		}
		
		#region Format things on screen

		/// <summary>
		/// Populate all fields associating with a recipient. This includes the recipient part of the PriraVik delivery method panel and 
		/// also the pickup contact part of the pickup delivery method panel.
		/// </summary>
		/// <param name="contact">contact object to populate all fields with</param>
		private void PopulateRecipientFields(IContact contact)
		{
			// One contact fills both the PriraVik recipient panel and the pickup contact panel. A
			// null contact throws.
			if (contact == null)
				throw new ArgumentNullException("contact");
			
			// Phone numbers pass through the phone formatter and extensions keep only digits, both
			// here and in the pickup panel below.
			this.tbShipToPhone.Text				= GUIFormat.FormatPhone(contact.Address.Phone);
			this.tbShipToAddress.Text			= contact.Address.Address1;
			this.tbShipToAddress2.Text			= contact.Address.Address2;
			this.tbShipToCity.Text				= contact.Address.City;
			this.tbShipToCompany.Text			= contact.Company;
			this.tbShipToEmail.Text				= contact.Address.Email;

			this.tbShipToPhoneExt.Text			= GUIFormat.NumericalOnly(contact.Address.Extension);
			this.tbShipToZip.Text				= contact.Address.Zip;
			this.tbShipToZipPlus4.Text			= contact.Address.ZipPlus4;
					
			this.cbThisIsABusinessAddress.Checked
				= contact.Address.IsBusinessAddress;

			SelectAddrState(cbShipToState, contact.Address.State);
			this.cbMRUShipToName.Text			= contact.FullName;

			// The pickup panel receives the same phone, extension, email and name as the delivery
			// panel.
			this.tbPickupByPhone.Text			= GUIFormat.FormatPhone(contact.Address.Phone);;
			this.tbPickupByPhoneExt.Text		= GUIFormat.NumericalOnly(contact.Address.Extension); ;
			this.tbPickupByEmail.Text			= contact.Address.Email;
			this.cbMRUPickupByName.Text			= contact.FullName;
		}

		private void UpdateLocationData()
		{
			// The location panel is visible only when a production location is defined; otherwise
			// the location labels keep their previous text.
			this.panelLocationSelection.Visible
				= Shipment.PickupDeliveryMethod.ProductionLocationDefined;

			if (Shipment.PickupDeliveryMethod.ProductionLocationDefined)
			{
				ITalvoliaProductionLocation loc = Shipment.PickupDeliveryMethod.ProductionLocation;
				this.cbMRULocation.SelectedItem = loc;

				this.lbLocationAddress.Text = GUIFormat.MultilineAddress(loc.LocationContactInfo, ContactField.Address1,
					ContactField.Address2, ContactField.City, ContactField.Zip, ContactField.Phone);

				this.lbTalvoliaProducedAtName.Text = loc.StoreName;

				this.lbTalvoliaProducedAtAddress.Text = GUIFormat.MultilineAddress(loc.LocationContactInfo,
					ContactField.Address1, ContactField.Address2, ContactField.City, ContactField.Zip, ContactField.Phone);
			}
		}
		#endregion
		#endregion
		#region Control Event Handlers

		public decimal FilterCalcTax
		{
			get
			{
				// Sum of delivery tax and print tax, e.g. 1.20 + 0.80 = 2.00.
				return Shipment.DeliveryPrice.DeliveryTax + Shipment.PrintPrice.PrintTax;
			}
		}

		public decimal FilterSubtotalValue
		{
			get
			{
				// The three discount amounts are added as stored, so they lower the subtotal only
				// when held as negative numbers.
				return Shipment.PrintPrice.PrintPrice + (Shipment.PrintPrice.VolumeDiscount + Shipment.PrintPrice.PromoDiscount + Shipment.PrintPrice.MPPDiscount);
			}
		}

		public decimal FilterTotalValue
		{
			get
			{
				// Subtotal plus both taxes plus the delivery price, e.g. 43.00 + 1.20 + 0.80 +
				// 10.00 = 55.00.
				return this.FilterSubtotalValue
					+ Shipment.DeliveryPrice.DeliveryTax + Shipment.PrintPrice.PrintTax + Shipment.DeliveryPrice.DeliveryPrice;
			}
		}

		public bool FilterIsBusinessAddress
		{
			get
			{
				// Only a BUSINESS address type counts as true; the setter maps false to
				// RESIDENTIAL.
				return Shipment.Recipient.Address.AddressType == AddressType.BUSINESS;
			}
			set
			{
				Shipment.Recipient.Address.AddressType = value ? AddressType.BUSINESS : AddressType.RESIDENTIAL;
			}
		}

		/// <summary>
		/// Sets the delivery combo and the shipment's shipping type, then switches the visible
		/// panels and labels to match.
		/// </summary>
		private void ApplyDeliveryType(ShippingType deliveryType)
		{
			this._isChangingDelivery = true;
			try
			{
				this.SelectedDeliveryType = deliveryType;

				Shipment.ShippingType = deliveryType;

				switch (deliveryType)
				{
					case ShippingType.Pickup:

						this.panelDeliveryPickup.Visible = true;
						this.panelDeliveryPriraVik.Visible = false;

						this.panelPickupRequestedByEdit.Visible = true;
						this.panelPriraVikPriorityEdit.Visible = false;

						this.lbNeedByValue.Visible = true;
						this.lbPriorityValue.Visible = false;
						this.lbPriorityDescriptionValue2.Visible = false;
						break;

					case ShippingType.PRIRAVIK:

						this.panelDeliveryPickup.Visible = false;
						this.panelDeliveryPriraVik.Visible = true;

						this.panelPickupRequestedByEdit.Visible = false;
						this.panelPriraVikPriorityEdit.Visible = true;

						this.lbNeedByValue.Visible = false;
						this.lbPriorityValue.Visible = true;
						this.lbPriorityDescriptionValue2.Visible = true;
						break;

					// NONE hides both delivery panels, shows the top edit panel and forces
					// delivery edit mode; a value with no case here changes no panels but still
					// updates the label.
					case ShippingType.NONE:

						this.panelDeliveryPickup.Visible = false;
						this.panelDeliveryPriraVik.Visible = false;
						
						this.panelDeliveryTopEdit.Visible = true;

						this.panelPickupRequestedByEdit.Visible = false;
						this.panelPriraVikPriorityEdit.Visible = false;

						this.lbNeedByValue.Visible = false;
						this.lbPriorityValue.Visible = false;
						this.lbPriorityDescriptionValue2.Visible = false;

						this.DeliveryEditMode = true;
						break;
				}

				this.lbPickUporPriravikValue.Text = GUIFormat.FormatDeliveryType(deliveryType);
			}
			finally
			{
				this._isChangingDelivery = false;
			}
		}

		/// <summary>
		/// Shows the pickup moment from the shipment; assigning it updates the picker, the hour
		/// combo and the shipment together.
		/// </summary>
		public DateTime FilterPickupDate
		{
			get
			{
				return Shipment.PickupDeliveryMethod.PickupDateAndTime;
			}
			set
			{
				try
				{
					this._isChangingPickupTime = true;

					// DateTime.MinValue means no pickup time: the picker is left unchanged and the
					// first hour entry is selected.
					if (value != DateTime.MinValue)
						this.dtPickupDate.Value = value;
					//PickUPTime
					if (value == DateTime.MinValue)
					{
						this.cbPickupHour.SelectedIndex = 0;
					}
					else
					{
						// Matches on the hour only; if no entry has that hour, the previous
						// selection stays.
						foreach (HourItem item in this.cbPickupHour.Items)
						{
							if (item.Hour == value.Hour)
							{
								this.cbPickupHour.SelectedItem = item;
								break;
							}
						}
					}
					

					// The same value becomes both the pickup time and the produce-by date.
					Shipment.PickupDeliveryMethod.PickupDateAndTime = value;
					
					Shipment.PickupDeliveryMethod.ProduceByDate = value;
				}
				finally
				{
					this._isChangingPickupTime = false;
				}
			}
		}
		#endregion
		
		#region Method Group: Designer-Generated Code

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
		#endregion

		#region Designer Bound Controls

		/// <summary>
		/// These overrides give the base form the combo boxes it works with for paper, binding and
		/// covers.
		/// </summary>
		protected override ComboBox PaperTypeComboBox
		{
			get
			{
				return this.cbPaperType;
			}
		}

		protected override ComboBox BindingTypeComboBox
		{
			get
			{
				return this.cbBinding;
			}
		}

		protected override ComboBox FrontCoverComboBox
		{
			get
			{
				return this.cbFrontCover;
			}
		}

		protected override ComboBox BackCoverComboBox
		{
			get
			{
				return this.cbBackCover;
			}
		}

		protected override ComboBox FrontCoverColorComboBox
		{
			get
			{
				return this.cbFrontCoverColor;
			}
		}

		protected override ComboBox BackCoverColorComboBox
		{
			get
			{
				return this.cbBackCoverColor;
			}
		}
		#endregion

		#region Method Group: GUI Event Handlers

		/// <summary>
		/// Toggles order edit mode; leaving it validates the document and reprices before the mode
		/// changes.
		/// </summary>
		private void btnEditOrders_Click(object sender, EventArgs e)
		{
			bool inEditMode = this.OrderEditMode;

			if (inEditMode)
			{
				// Editing is completed. Update the app with our new value.
				try
				{
					this.OnBeforePrice(false);
					_document.Validate();

					this.OrderEditMode = false;

					this.PriceOrderTemp();
				}
				catch (Exception ee)
				{
					// On failure the warning is shown and the return skips the toggle, so the form
					// stays in edit mode.
					MessageBoxUtility.ShowWarning(this, ee.Message);
					return;
				}
			}
			
			this.OrderEditMode = !inEditMode;
		}

		private void btnDeliveryPriraVik_Click(object sender, EventArgs e)
		{
			// reset the pickup recipient
			PopulateRecipientFields(Shipment.Recipient);
			this.DeliveryEditMode = true;
		}

		private void btnApplyDeliveryPriraVik_Click(object sender, EventArgs e)
		{
			try
			{
				// If writing the shipment throws, the warning is shown and delivery edit mode
				// stays on; after a successful write the fields are refilled from the stored
				// recipient before repricing.
				this.WriteShipmentInfo(Shipment);

				PopulateRecipientFields(Shipment.Recipient);
				
				this.DeliveryEditMode = false;

				this.PriceOrderTemp();
			}
			catch (Exception exp)
			{
				MessageBoxUtility.ShowWarning(this, exp.Message);
			}
		}

		private void btnApplyDeliveryPickup_Click(object sender, EventArgs e)
		{
			try
			{
				// Same sequence as the PriraVik apply button: write, refill, leave edit mode,
				// reprice.
				this.WriteShipmentInfo(Shipment);

				PopulateRecipientFields(Shipment.Recipient);

				this.DeliveryEditMode = false;

				this.PriceOrderTemp();
			}
			catch (Exception exp)
			{
				MessageBoxUtility.ShowWarning(this, exp.Message);
			}
		}

		private void btnDeliveryPickup_Click(object sender, EventArgs e)
		{
			this.DeliveryEditMode = true;
		}

		private void btnEditPayment_Click(object sender, EventArgs e)
		{
			try
			{
				bool inEditMode = this.PaymentEditMode;

				if (inEditMode)
				{
					// it is in edit mode, but this action means the editing is done and user wants to commit the data onscreen
					bool customerAgreementResult = this.OnBeforePrice(true);
					// When OnBeforePrice returns false the form stays in payment edit mode and no
					// final price is requested.
					if (!customerAgreementResult)
					{
						return;
					}

					this.PaymentEditMode = false;

					this.PriceOrderFinal();
				}
				else
				{
					// as soon as this edit mode begins, reset the data in billing info source object...
					IBillingInfo info = Order.BillingInfo;

					// Entering edit mode first writes the on-screen values into the billing info,
					// then refills the fields from it.
					WriteBillingInfo(info);
					
					PopulateBillingFields(info);
					
					if (info == null)
					{
						System.Diagnostics.Trace.WriteLine("No " + typeof(IBillingInfo).FullName + " reference for current Order object.");
						return;
					}

					this.PaymentEditMode = true;
				}
			}
			catch (ReferenceNumberRequiredException ex)
			{
				// Known validation errors put focus on the field at fault after the warning; any
				// other exception only shows the warning.
				MessageBoxUtility.ShowWarning(this, ex.Message);
				this.tbReferenceNo.Focus();
			}
			catch (InvalidCardNumberException ex)
			{
				MessageBoxUtility.ShowWarning(this, ex.Message);
				this.tbCCNo.Focus();
			}
			catch (Exception ee)
			{
				MessageBoxUtility.ShowWarning(this, ee.Message);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region Data Related Event Handlers

		private void cbPriraVikPriority_SelectedValueChanged(object sender, EventArgs e)
		{
			// A selection that is not an IPriorityType is passed on as null.
			FilterPriraVikPriority = this.cbPriraVikPriority.SelectedItem as IPriorityType;
		}

		private void cbForceDataUpdateHack_SelectedIndexChanged(object sender, EventArgs e)
		{
			// for some reason, to fix data binding problems.
			ComboBox combo = sender as ComboBox;
			// Moving focus away and back raises the combo's leave and validation events; sender is
			// expected to be a ComboBox.
			this.btnCancel.Focus();
			combo.Focus();
		}

		private void b_FormatPriceSpace(object sender, ConvertEventArgs e)
		{
			GUIFormat.b_FormatPrice(sender, e);

			// Two spaces are appended after the standard price formatting.
			e.Value = e.Value + "  ";	// formats it better for visual displaying
		}
		#endregion
	}
}
