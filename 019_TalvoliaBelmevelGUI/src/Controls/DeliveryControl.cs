/*
 * Shows a shipment's delivery details in one of two alternative panels, pickup or ship-to, and
 * each has a read-only view and an edit view. Panels are swapped by visibility and z-order through
 * SetPanelVisible. DeliveryType picks the bottom panel and the top-right editor. InEditMode picks
 * read-only or edit panels. AllowEdit shows or hides the action buttons. LoadShipment sets
 * DeliveryType first and then fills the read-only labels through GUIFormat. The priority editor
 * panel depends on both DeliveryType and InEditMode, so each setter recomputes it from the other's
 * current value.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Resources;
using Talvolia.Belmevel.Configuration;

using mdobler.XPCommonControls;

#endregion

namespace Talvolia.Belmevel.GUI.Controls
{
	#region GUI Control

	/// <summary>
	///		Summary description for DeliveryControl.
	/// </summary>
	public class DeliveryControl : System.Windows.Forms.UserControl
	{
		#region Designer Generated Initialization

		private const Boolean INIT_EDIT_MODE = false;
		private const Boolean INIT_ALLOW_EDIT = false;
		/// <summary>
		/// Placeholder item that the DeliveryType setter inserts at index 0 of cbPickupOrPriraVik
		/// when the type is neither pickup nor PriraVik.
		/// </summary>
		private const String CHOOSEONE = "Choose One...";

		// contained data
		private ShippingType _deliveryType;

		private System.Windows.Forms.Panel panelDeliveryMain;
		private System.Windows.Forms.Panel panelDeliveryBottomSwapper;
		private System.Windows.Forms.Panel panelDeliveryPriraVik;
		private System.Windows.Forms.Panel panelDeliveryPriraVikRO;
		private System.Windows.Forms.Label lbShipToAddressMultiLine;
		private System.Windows.Forms.Label lbShipTo2;
		private System.Windows.Forms.Button btnDeliveryPriraVik;
		private System.Windows.Forms.Panel panelDeliveryPriraVikEdit;
		private System.Windows.Forms.Button btnApplyDeliveryPriraVik;
		private System.Windows.Forms.CheckBox cbThisIsABusinessAddress;
		private System.Windows.Forms.TextBox tbShipToPhoneExt;
		private System.Windows.Forms.TextBox tbShipToZipPlus4;
		private System.Windows.Forms.ComboBox cbShipToState;
		private System.Windows.Forms.TextBox tbShipToZip;
		private System.Windows.Forms.TextBox tbShipToEmail;
		private System.Windows.Forms.TextBox tbShipToPhone;
		private System.Windows.Forms.TextBox tbShipToCity;
		private System.Windows.Forms.TextBox tbShipToAddress2;
		private System.Windows.Forms.TextBox tbShipToAddress;
		private System.Windows.Forms.ComboBox cbMRUShipToName;
		private System.Windows.Forms.TextBox tbShipToCompany;
		private System.Windows.Forms.Label lbShipToZipHyphen;
		private System.Windows.Forms.Label lbShipToEmail;
		private System.Windows.Forms.Label lbShipToPhone;
		private System.Windows.Forms.Label lbShipToExt;
		private System.Windows.Forms.Label lbShipToZip;
		private System.Windows.Forms.Label lbShipToState;
		private System.Windows.Forms.Label lbShipToCity;
		private System.Windows.Forms.Label lbShipToAddress;
		private System.Windows.Forms.Label lbShipToCompany;
		private System.Windows.Forms.Label lbShipTo;
		private System.Windows.Forms.Panel panelDeliveryPickup;
		private System.Windows.Forms.Panel panelDeliveryPickupEdit;
		private System.Windows.Forms.Panel panelPickupEditRightHandSide;
		private System.Windows.Forms.Button btnFindATalvolia;
		private System.Windows.Forms.Panel panelLocationSelection;
		private System.Windows.Forms.Label lbLocationAddress;
		private System.Windows.Forms.ComboBox cbMRULocation;
		private System.Windows.Forms.Label lbTalvoliaProducedAt;
		private System.Windows.Forms.Panel panelPickupEditLeft;
		private System.Windows.Forms.Label lbPickupByPhone;
		private System.Windows.Forms.Label lbPickupByEmail;
		private System.Windows.Forms.Label lbPickupByName;
		private System.Windows.Forms.ComboBox cbMRUPickupByName;
		private System.Windows.Forms.TextBox tbPickupByPhoneExt;
		private System.Windows.Forms.TextBox tbPickupByEmail;
		private System.Windows.Forms.TextBox tbPickupByPhone;
		private System.Windows.Forms.Label lbPickupByPhoneExt;
		private System.Windows.Forms.Label lbPickupBy;
		private System.Windows.Forms.Button btnApplyDeliveryPickup;
		private System.Windows.Forms.Panel panelDeliveryTopSwapper;
		private System.Windows.Forms.Panel panelDeliveryTopEdit;
		private System.Windows.Forms.Panel panelDeliveryTopEditModeRightHandSwapper;
		private System.Windows.Forms.Panel panelPriraVikPriorityEdit;
		private System.Windows.Forms.Label lbPriorityDescription;
		private System.Windows.Forms.ComboBox cbPriraVikPriority;
		private System.Windows.Forms.Label lbPriority;
		private System.Windows.Forms.Panel panelPickupRequestedByEdit;
		private System.Windows.Forms.DateTimePicker dtPickupDate;
		private System.Windows.Forms.Label lbNeedBy;
		private System.Windows.Forms.ComboBox cbPickupHour;
		private System.Windows.Forms.Panel panelDeliveryTopLeftCBHolder;
		private System.Windows.Forms.ComboBox cbPickupOrPriraVik;
		private System.Windows.Forms.Panel panelDeliveryTopRO;
		private System.Windows.Forms.Label lbPickUporPriravikValue;
		private System.Windows.Forms.Label lbPriorityValue;
		private System.Windows.Forms.Label lbPriorityDescriptionValue2;
		private System.Windows.Forms.Label lbNeedByValue;
		private XPLine xpLine1;
		private System.Windows.Forms.Panel panelDeliveryPickupRO;
		private System.Windows.Forms.Label lbPickupByContactInfo;
		private System.Windows.Forms.Label lbFor;
		private System.Windows.Forms.Label lbTalvoliaProducedAt2;
		private System.Windows.Forms.Button btnDeliveryPickup;
		private System.Windows.Forms.Label lbTalvoliaProducedAtAddress;
		private System.Windows.Forms.Label lbTalvoliaProducedAtName;
		private XPLine xpLine2;
		private XPLine xpLine3;
		/// <summary>
		/// Backing value for AllowEdit; the constructor writes it back through the setter so the
		/// buttons match it.
		/// </summary>
		private Boolean _allowEdit=INIT_ALLOW_EDIT;
		private System.ComponentModel.Container components = null;

		public DeliveryControl()
		{
			InitializeComponent();
			// became necessary with changes to .Net 1.1/IE6/WinXP/WindowsServer2003
			SetStyle(ControlStyles.DoubleBuffer | 
				ControlStyles.UserPaint | 
				ControlStyles.AllPaintingInWmPaint, true);

			// Passes the field's default enum value through the setter so the combo box and panels
			// are synced before any shipment loads. InEditMode is set afterwards, so it overrides
			// the edit mode that DeliveryType forces for None.
			DeliveryType=_deliveryType;
			InEditMode=INIT_EDIT_MODE;
			AllowEdit = _allowEdit;
		}

		#endregion

		#region Properties

		public ShippingType DeliveryType
		{
			get
			{
				return _deliveryType;
			}
			set
			{
				_deliveryType=value;

				// The designer adds two items, so a count above two means the placeholder sits at
				// index 0; it is removed before every lookup so the FindString indexes refer to
				// the two real items.
				if (cbPickupOrPriraVik.Items.Count>2) cbPickupOrPriraVik.Items.RemoveAt(0);

				// FindString does a case-insensitive prefix match, so "Ship" selects index 1 and
				// "Pick" selects index 0 once the placeholder is gone; a miss returns -1, which
				// clears the selection.
				if (value==ShippingType.PriraVikDelivery)
					cbPickupOrPriraVik.SelectedIndex=cbPickupOrPriraVik.FindString("Ship");
				else if (value==ShippingType.Pickup)
					cbPickupOrPriraVik.SelectedIndex=cbPickupOrPriraVik.FindString("Pick");
				else
				{
					// After the removal above, the count is at most two, so exactly one
					// placeholder is inserted. For example, None gives three items with index 0
					// selected.
					if (cbPickupOrPriraVik.Items.Count<=2)
						cbPickupOrPriraVik.Items.Insert(0,CHOOSEONE);
					cbPickupOrPriraVik.SelectedIndex=0;
				}

				// performs the actual swapping between the priravik mode panel and pickup panel.
				SetPanelVisible(panelDeliveryPickup,value==ShippingType.Pickup);
				SetPanelVisible(panelDeliveryPriraVik,value==ShippingType.PriraVikDelivery);

				//special case: need to switch the right hand edit controls in the top panel
				SetPanelVisible(panelPickupRequestedByEdit,value==ShippingType.Pickup);
				SetPanelVisible(panelPriraVikPriorityEdit,value==ShippingType.PriraVikDelivery);

				// needed to make the RO labels in a panel's top panel visible
				// after being made invisible from the previous BO (if any)
				lbNeedByValue.Visible=(value==ShippingType.Pickup);
				// For None, all three labels are hidden, and only the pickup/ship type text below
				// remains in the top read-only panel.
				lbPriorityValue.Visible=(value==ShippingType.PriraVikDelivery);
				lbPriorityDescriptionValue2.Visible=(value==ShippingType.PriraVikDelivery);

				// With no type chosen, the edit panels are forced on so the user can pick one from
				// the combo box.
				if (value==ShippingType.None) InEditMode=true;
				// Recomputed here because InEditMode's setter may have run earlier with a
				// different DeliveryType; the priority editor shows only for PriraVik while editing.
				panelPriraVikPriorityEdit.Visible=(InEditMode&&DeliveryType==ShippingType.PriraVikDelivery);

				// this is just for the RO mode top lables.
				lbPickUporPriravikValue.Text=GUIFormat.FormatDeliveryType(value);
			}
		}

		// permits edit button to show up when not in edit mode
		public Boolean AllowEdit
		{
			get
			{
				return _allowEdit;
			}
			set
			{
				// Each button is null-checked before use; the apply, edit and find buttons are all
				// switched together, whatever the current edit mode.
				if (btnApplyDeliveryPriraVik!=null)
					btnApplyDeliveryPriraVik.Visible=value;

				if (btnApplyDeliveryPickup!=null)
					btnApplyDeliveryPickup.Visible=value;

				if (btnDeliveryPriraVik!=null)
					btnDeliveryPriraVik.Visible=value;

				if (btnDeliveryPickup!=null)
					btnDeliveryPickup.Visible=value;

				if (btnFindATalvolia!=null)
					btnFindATalvolia.Visible=value;

				_allowEdit=value;
			}
		}

		#endregion

		#region Functionality

		// uses gui format types that parse the bo into the proper
		// multiline readable strings for display
		public void LoadShipment(IShipment shipment)
		{
			// A null shipment leaves every label and the delivery type as they were.
			if(shipment==null) return;

			// Setting the type first fixes which labels are visible before their text is filled
			// below.
			this.DeliveryType=shipment.ShippingType;

			// Only the name, phone and email of the recipient go into the pickup contact label;
			// the ship-to label at the end uses the full field set.
			lbPickupByContactInfo.Text=GUIFormat.MultilineAddress(shipment.Recipient,
				ContactField.Name,ContactField.Phone,ContactField.Email);

			if (shipment.ShippingType==ShippingType.Pickup)
			{
				// A pickup without a pickup method formats DateTime.MinValue instead of a real
				// time.
				DateTime pickupDateTime=(shipment.PickupDeliveryMethod!=null)?
					shipment.PickupDeliveryMethod.PickupDateAndTime:DateTime.MinValue;
				lbNeedByValue.Text=GUIFormat.FormatPickupDateTime(pickupDateTime);
			}
			else
			{
				lbNeedByValue.Text=String.Empty;
				// Outside pickup the PriraVik method and its priority are dereferenced without a null
				// check, so non-pickup shipments are expected to carry them.
				lbPriorityValue.Text=shipment.PriraVikDeliveryMethod.Priority.Name;
				// The edit-mode description label and the read-only one get the same text, so
				// switching modes shows matching content.
				lbPriorityDescription.Text=shipment.PriraVikDeliveryMethod.PriorityDescription;
				lbPriorityDescriptionValue2.Text=shipment.PriraVikDeliveryMethod.PriorityDescription;
			}

			// The production location is read only from the pickup method, even for ship-to
			// shipments.
			ITalvoliaProductionLocation loc=(shipment.PickupDeliveryMethod!=null)?
				((IDeliveryMethod)shipment.PickupDeliveryMethod).ProductionLocation:null;

			// With no location, the store name and address labels keep the text from the previous
			// shipment or designer.
			if (loc!=null)
			{
				lbTalvoliaProducedAtName.Text=loc.StoreName;
				lbTalvoliaProducedAtAddress.Text=GUIFormat.MultilineAddress(loc.LocationContactInfo,
					ContactField.Address,ContactField.Address2,ContactField.CityStateZip,ContactField.Phone,ContactField.Email);
			}			

			// The ship-to label is filled for every shipment type, although only the PriraVik
			// panel shows it.
			lbShipToAddressMultiLine.Text=GUIFormat.MultilineAddress(shipment.Recipient,
				ContactField.Name,ContactField.Company,ContactField.Address,ContactField.Address2,
				ContactField.CityStateZip,ContactField.Phone,ContactField.Email);
		}

		#endregion

		#region Properties

		// switches panels on and offf based on the edit mode submitted
		public Boolean InEditMode
		{
			get
			{
				// No separate field holds the mode; it is read back from the top edit panel, whose
				// Visible WinForms reports as false while any parent is hidden.
				return panelDeliveryTopEdit.Visible;
			}
			set
			{
				// Edit panels are shown and read-only panels hidden, or the reverse; each pair
				// shares a parent and docks Fill, so the front one covers the area.
				SetPanelVisible(panelDeliveryPickupEdit,value);

				SetPanelVisible(panelDeliveryTopEdit,value);

				SetPanelVisible(panelDeliveryPriraVikEdit,value);
				SetPanelVisible(panelDeliveryPriraVikRO,!value);

				SetPanelVisible(panelDeliveryPickupRO,!value);
				SetPanelVisible(panelDeliveryTopRO,!value);

				// special case for priority list
				panelPriraVikPriorityEdit.Visible=(value && DeliveryType==ShippingType.PriraVikDelivery);
                                                                     
                // The buttons are raised above other controls in their own panels whenever editing
                // is allowed or active, so docked siblings do not cover them.
                if (AllowEdit||value)
				{
					// special case - always need to move these up so apply and edit buttons are present.
					btnApplyDeliveryPriraVik.BringToFront();
					btnApplyDeliveryPickup.BringToFront();

					btnDeliveryPriraVik.BringToFront();
					btnDeliveryPickup.BringToFront();
				}
			}
		}

		#endregion

		/// <summary>
		/// Showing brings the panel to the front of its parent's z-order; hiding sends it to the
		/// back first, so the other Fill-docked sibling ends up in front. Null panels are ignored.
		/// </summary>
		private void SetPanelVisible(Panel panel,Boolean visisble)
		{
			if (panel==null) return;

			if (visisble)
			{
				panel.Visible=true;
				panel.BringToFront();
			}
			else
			{
				panel.SendToBack();
				panel.Visible=false;
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// The main panel holds a 40-pixel top swapper, which pairs the read-only and edit headers,
		/// and a filling bottom swapper, which pairs the pickup and PriraVik panels; each of those
		/// holds its own read-only and edit panel.
		/// </summary>
		private void InitializeComponent() 
		{
			this.panelDeliveryMain = new System.Windows.Forms.Panel();
			this.panelDeliveryBottomSwapper = new System.Windows.Forms.Panel();
			this.panelDeliveryPriraVik = new System.Windows.Forms.Panel();
			this.panelDeliveryPriraVikRO = new System.Windows.Forms.Panel();
			this.xpLine1 = new XPLine();
			this.lbShipToAddressMultiLine = new System.Windows.Forms.Label();
			this.lbShipTo2 = new System.Windows.Forms.Label();
			this.btnDeliveryPriraVik = new System.Windows.Forms.Button();
			this.panelDeliveryPriraVikEdit = new System.Windows.Forms.Panel();
			this.btnApplyDeliveryPriraVik = new System.Windows.Forms.Button();
			this.cbThisIsABusinessAddress = new System.Windows.Forms.CheckBox();
			this.tbShipToPhoneExt = new System.Windows.Forms.TextBox();
			this.tbShipToZipPlus4 = new System.Windows.Forms.TextBox();
			this.cbShipToState = new System.Windows.Forms.ComboBox();
			this.tbShipToZip = new System.Windows.Forms.TextBox();
			this.tbShipToEmail = new System.Windows.Forms.TextBox();
			this.tbShipToPhone = new System.Windows.Forms.TextBox();
			this.tbShipToCity = new System.Windows.Forms.TextBox();
			this.tbShipToAddress2 = new System.Windows.Forms.TextBox();
			this.tbShipToAddress = new System.Windows.Forms.TextBox();
			this.cbMRUShipToName = new System.Windows.Forms.ComboBox();
			this.tbShipToCompany = new System.Windows.Forms.TextBox();
			this.lbShipToZipHyphen = new System.Windows.Forms.Label();
			this.lbShipToEmail = new System.Windows.Forms.Label();
			this.lbShipToPhone = new System.Windows.Forms.Label();
			this.lbShipToExt = new System.Windows.Forms.Label();
			this.lbShipToZip = new System.Windows.Forms.Label();
			this.lbShipToState = new System.Windows.Forms.Label();
			this.lbShipToCity = new System.Windows.Forms.Label();
			this.lbShipToAddress = new System.Windows.Forms.Label();
			this.lbShipToCompany = new System.Windows.Forms.Label();
			this.lbShipTo = new System.Windows.Forms.Label();
			this.panelDeliveryPickup = new System.Windows.Forms.Panel();
			this.panelDeliveryPickupEdit = new System.Windows.Forms.Panel();
			this.panelPickupEditRightHandSide = new System.Windows.Forms.Panel();
			this.btnFindATalvolia = new System.Windows.Forms.Button();
			this.panelLocationSelection = new System.Windows.Forms.Panel();
			this.lbLocationAddress = new System.Windows.Forms.Label();
			this.cbMRULocation = new System.Windows.Forms.ComboBox();
			this.lbTalvoliaProducedAt = new System.Windows.Forms.Label();
			this.panelPickupEditLeft = new System.Windows.Forms.Panel();
			this.lbPickupByPhone = new System.Windows.Forms.Label();
			this.lbPickupByEmail = new System.Windows.Forms.Label();
			this.lbPickupByName = new System.Windows.Forms.Label();
			this.cbMRUPickupByName = new System.Windows.Forms.ComboBox();
			this.tbPickupByPhoneExt = new System.Windows.Forms.TextBox();
			this.tbPickupByEmail = new System.Windows.Forms.TextBox();
			this.tbPickupByPhone = new System.Windows.Forms.TextBox();
			this.lbPickupByPhoneExt = new System.Windows.Forms.Label();
			this.lbPickupBy = new System.Windows.Forms.Label();
			this.btnApplyDeliveryPickup = new System.Windows.Forms.Button();
			this.panelDeliveryPickupRO = new System.Windows.Forms.Panel();
			this.xpLine3 = new XPLine();
			this.xpLine2 = new XPLine();
			this.btnDeliveryPickup = new System.Windows.Forms.Button();
			this.lbPickupByContactInfo = new System.Windows.Forms.Label();
			this.lbFor = new System.Windows.Forms.Label();
			this.lbTalvoliaProducedAt2 = new System.Windows.Forms.Label();
			this.lbTalvoliaProducedAtAddress = new System.Windows.Forms.Label();
			this.lbTalvoliaProducedAtName = new System.Windows.Forms.Label();
			this.panelDeliveryTopSwapper = new System.Windows.Forms.Panel();
			this.panelDeliveryTopRO = new System.Windows.Forms.Panel();
			this.lbPickUporPriravikValue = new System.Windows.Forms.Label();
			this.lbPriorityValue = new System.Windows.Forms.Label();
			this.lbPriorityDescriptionValue2 = new System.Windows.Forms.Label();
			this.lbNeedByValue = new System.Windows.Forms.Label();
			this.panelDeliveryTopEdit = new System.Windows.Forms.Panel();
			this.panelDeliveryTopEditModeRightHandSwapper = new System.Windows.Forms.Panel();
			this.panelPriraVikPriorityEdit = new System.Windows.Forms.Panel();
			this.lbPriorityDescription = new System.Windows.Forms.Label();
			this.cbPriraVikPriority = new System.Windows.Forms.ComboBox();
			this.lbPriority = new System.Windows.Forms.Label();
			this.panelPickupRequestedByEdit = new System.Windows.Forms.Panel();
			this.dtPickupDate = new System.Windows.Forms.DateTimePicker();
			this.lbNeedBy = new System.Windows.Forms.Label();
			this.cbPickupHour = new System.Windows.Forms.ComboBox();
			this.panelDeliveryTopLeftCBHolder = new System.Windows.Forms.Panel();
			this.cbPickupOrPriraVik = new System.Windows.Forms.ComboBox();
			this.panelDeliveryMain.SuspendLayout();
			this.panelDeliveryBottomSwapper.SuspendLayout();
			this.panelDeliveryPriraVik.SuspendLayout();
			this.panelDeliveryPriraVikRO.SuspendLayout();
			this.panelDeliveryPriraVikEdit.SuspendLayout();
			this.panelDeliveryPickup.SuspendLayout();
			this.panelDeliveryPickupEdit.SuspendLayout();
			this.panelPickupEditRightHandSide.SuspendLayout();
			this.panelLocationSelection.SuspendLayout();
			this.panelPickupEditLeft.SuspendLayout();
			this.panelDeliveryPickupRO.SuspendLayout();
			this.panelDeliveryTopSwapper.SuspendLayout();
			this.panelDeliveryTopRO.SuspendLayout();
			this.panelDeliveryTopEdit.SuspendLayout();
			this.panelDeliveryTopEditModeRightHandSwapper.SuspendLayout();
			this.panelPriraVikPriorityEdit.SuspendLayout();
			this.panelPickupRequestedByEdit.SuspendLayout();
			this.panelDeliveryTopLeftCBHolder.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDeliveryMain
			// 
			this.panelDeliveryMain.Controls.Add(this.panelDeliveryBottomSwapper);
			this.panelDeliveryMain.Controls.Add(this.panelDeliveryTopSwapper);
			this.panelDeliveryMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryMain.DockPadding.Left = 2;
			this.panelDeliveryMain.DockPadding.Right = 2;
			this.panelDeliveryMain.Location = new System.Drawing.Point(0, 0);
			this.panelDeliveryMain.Name = "panelDeliveryMain";
			this.panelDeliveryMain.Size = new System.Drawing.Size(602, 173);
			this.panelDeliveryMain.TabIndex = 0;
			// 
			// panelDeliveryBottomSwapper
			// 
			this.panelDeliveryBottomSwapper.Controls.Add(this.panelDeliveryPriraVik);
			this.panelDeliveryBottomSwapper.Controls.Add(this.panelDeliveryPickup);
			this.panelDeliveryBottomSwapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryBottomSwapper.Location = new System.Drawing.Point(2, 40);
			this.panelDeliveryBottomSwapper.Name = "panelDeliveryBottomSwapper";
			this.panelDeliveryBottomSwapper.Size = new System.Drawing.Size(598, 133);
			this.panelDeliveryBottomSwapper.TabIndex = 3;
			// 
			// panelDeliveryPriraVik
			// 
			this.panelDeliveryPriraVik.Controls.Add(this.panelDeliveryPriraVikRO);
			this.panelDeliveryPriraVik.Controls.Add(this.panelDeliveryPriraVikEdit);
			this.panelDeliveryPriraVik.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryPriraVik.DockPadding.Left = 7;
			this.panelDeliveryPriraVik.Location = new System.Drawing.Point(0, 0);
			this.panelDeliveryPriraVik.Name = "panelDeliveryPriraVik";
			this.panelDeliveryPriraVik.Size = new System.Drawing.Size(598, 133);
			this.panelDeliveryPriraVik.TabIndex = 1;
			// 
			// panelDeliveryPriraVikRO
			// 
			this.panelDeliveryPriraVikRO.Controls.Add(this.xpLine1);
			this.panelDeliveryPriraVikRO.Controls.Add(this.lbShipToAddressMultiLine);
			this.panelDeliveryPriraVikRO.Controls.Add(this.lbShipTo2);
			this.panelDeliveryPriraVikRO.Controls.Add(this.btnDeliveryPriraVik);
			this.panelDeliveryPriraVikRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryPriraVikRO.Location = new System.Drawing.Point(7, 0);
			this.panelDeliveryPriraVikRO.Name = "panelDeliveryPriraVikRO";
			this.panelDeliveryPriraVikRO.Size = new System.Drawing.Size(591, 133);
			this.panelDeliveryPriraVikRO.TabIndex = 1;
			// 
			// xpLine1
			// 
			this.xpLine1.BackColor = System.Drawing.SystemColors.Control;
			this.xpLine1.Location = new System.Drawing.Point(52, 8);
			this.xpLine1.Name = "xpLine1";
			this.xpLine1.Size = new System.Drawing.Size(188, 16);
			this.xpLine1.TabIndex = 71;
			// 
			// lbShipToAddressMultiLine
			// 
			this.lbShipToAddressMultiLine.Location = new System.Drawing.Point(16, 26);
			this.lbShipToAddressMultiLine.Name = "lbShipToAddressMultiLine";
			this.lbShipToAddressMultiLine.Size = new System.Drawing.Size(224, 98);
			this.lbShipToAddressMultiLine.TabIndex = 70;
			this.lbShipToAddressMultiLine.Text = "label1";
			// 
			// lbShipTo2
			// 
			this.lbShipTo2.Location = new System.Drawing.Point(-16, 8);
			this.lbShipTo2.Name = "lbShipTo2";
			this.lbShipTo2.Size = new System.Drawing.Size(64, 16);
			this.lbShipTo2.TabIndex = 54;
			this.lbShipTo2.Text = "Ship To";
			this.lbShipTo2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnDeliveryPriraVik
			// 
			this.btnDeliveryPriraVik.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnDeliveryPriraVik.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeliveryPriraVik.Location = new System.Drawing.Point(519, 105);
			this.btnDeliveryPriraVik.Name = "btnDeliveryPriraVik";
			this.btnDeliveryPriraVik.Size = new System.Drawing.Size(65, 20);
			this.btnDeliveryPriraVik.TabIndex = 2;
			this.btnDeliveryPriraVik.Text = "Edit";
			// 
			// panelDeliveryPriraVikEdit
			// 
			this.panelDeliveryPriraVikEdit.Controls.Add(this.btnApplyDeliveryPriraVik);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.cbThisIsABusinessAddress);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.tbShipToPhoneExt);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.tbShipToZipPlus4);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.cbShipToState);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.tbShipToZip);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.tbShipToEmail);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.tbShipToPhone);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.tbShipToCity);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.tbShipToAddress2);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.tbShipToAddress);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.cbMRUShipToName);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.tbShipToCompany);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.lbShipToZipHyphen);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.lbShipToEmail);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.lbShipToPhone);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.lbShipToExt);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.lbShipToZip);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.lbShipToState);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.lbShipToCity);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.lbShipToAddress);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.lbShipToCompany);
			this.panelDeliveryPriraVikEdit.Controls.Add(this.lbShipTo);
			this.panelDeliveryPriraVikEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryPriraVikEdit.Location = new System.Drawing.Point(7, 0);
			this.panelDeliveryPriraVikEdit.Name = "panelDeliveryPriraVikEdit";
			this.panelDeliveryPriraVikEdit.Size = new System.Drawing.Size(591, 133);
			this.panelDeliveryPriraVikEdit.TabIndex = 2;
			// 
			// btnApplyDeliveryPriraVik
			// 
			this.btnApplyDeliveryPriraVik.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnApplyDeliveryPriraVik.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApplyDeliveryPriraVik.Location = new System.Drawing.Point(519, 105);
			this.btnApplyDeliveryPriraVik.Name = "btnApplyDeliveryPriraVik";
			this.btnApplyDeliveryPriraVik.Size = new System.Drawing.Size(65, 20);
			this.btnApplyDeliveryPriraVik.TabIndex = 12;
			this.btnApplyDeliveryPriraVik.Text = "Apply";
			// 
			// cbThisIsABusinessAddress
			// 
			this.cbThisIsABusinessAddress.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbThisIsABusinessAddress.Location = new System.Drawing.Point(320, 104);
			this.cbThisIsABusinessAddress.Name = "cbThisIsABusinessAddress";
			this.cbThisIsABusinessAddress.Size = new System.Drawing.Size(192, 16);
			this.cbThisIsABusinessAddress.TabIndex = 11;
			this.cbThisIsABusinessAddress.Text = "This is a business address";
			this.cbThisIsABusinessAddress.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// tbShipToPhoneExt
			// 
			this.tbShipToPhoneExt.Location = new System.Drawing.Point(464, 56);
			this.tbShipToPhoneExt.MaxLength = 5;
			this.tbShipToPhoneExt.Name = "tbShipToPhoneExt";
			this.tbShipToPhoneExt.Size = new System.Drawing.Size(48, 20);
			this.tbShipToPhoneExt.TabIndex = 9;
			this.tbShipToPhoneExt.Text = "";
			// 
			// tbShipToZipPlus4
			// 
			this.tbShipToZipPlus4.Location = new System.Drawing.Point(472, 32);
			this.tbShipToZipPlus4.MaxLength = 4;
			this.tbShipToZipPlus4.Name = "tbShipToZipPlus4";
			this.tbShipToZipPlus4.Size = new System.Drawing.Size(40, 20);
			this.tbShipToZipPlus4.TabIndex = 7;
			this.tbShipToZipPlus4.Text = "";
			// 
			// cbShipToState
			// 
			this.cbShipToState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbShipToState.DropDownWidth = 120;
			this.cbShipToState.Location = new System.Drawing.Point(320, 32);
			this.cbShipToState.Name = "cbShipToState";
			this.cbShipToState.Size = new System.Drawing.Size(40, 21);
			this.cbShipToState.TabIndex = 5;
			// 
			// tbShipToZip
			// 
			this.tbShipToZip.Location = new System.Drawing.Point(400, 32);
			this.tbShipToZip.MaxLength = 5;
			this.tbShipToZip.Name = "tbShipToZip";
			this.tbShipToZip.Size = new System.Drawing.Size(48, 20);
			this.tbShipToZip.TabIndex = 6;
			this.tbShipToZip.Text = "";
			// 
			// tbShipToEmail
			// 
			this.tbShipToEmail.Location = new System.Drawing.Point(320, 80);
			this.tbShipToEmail.MaxLength = 80;
			this.tbShipToEmail.Name = "tbShipToEmail";
			this.tbShipToEmail.Size = new System.Drawing.Size(192, 20);
			this.tbShipToEmail.TabIndex = 10;
			this.tbShipToEmail.Text = "";
			// 
			// tbShipToPhone
			// 
			this.tbShipToPhone.Location = new System.Drawing.Point(320, 56);
			this.tbShipToPhone.MaxLength = 15;
			this.tbShipToPhone.Name = "tbShipToPhone";
			this.tbShipToPhone.Size = new System.Drawing.Size(112, 20);
			this.tbShipToPhone.TabIndex = 8;
			this.tbShipToPhone.Text = "";
			// 
			// tbShipToCity
			// 
			this.tbShipToCity.Location = new System.Drawing.Point(320, 8);
			this.tbShipToCity.MaxLength = 80;
			this.tbShipToCity.Name = "tbShipToCity";
			this.tbShipToCity.Size = new System.Drawing.Size(192, 20);
			this.tbShipToCity.TabIndex = 4;
			this.tbShipToCity.Text = "";
			// 
			// tbShipToAddress2
			// 
			this.tbShipToAddress2.Location = new System.Drawing.Point(72, 80);
			this.tbShipToAddress2.MaxLength = 80;
			this.tbShipToAddress2.Name = "tbShipToAddress2";
			this.tbShipToAddress2.Size = new System.Drawing.Size(176, 20);
			this.tbShipToAddress2.TabIndex = 3;
			this.tbShipToAddress2.Text = "";
			// 
			// tbShipToAddress
			// 
			this.tbShipToAddress.Location = new System.Drawing.Point(72, 56);
			this.tbShipToAddress.MaxLength = 80;
			this.tbShipToAddress.Name = "tbShipToAddress";
			this.tbShipToAddress.Size = new System.Drawing.Size(176, 20);
			this.tbShipToAddress.TabIndex = 2;
			this.tbShipToAddress.Text = "";
			// 
			// cbMRUShipToName
			// 
			this.cbMRUShipToName.Location = new System.Drawing.Point(72, 8);
			this.cbMRUShipToName.Name = "cbMRUShipToName";
			this.cbMRUShipToName.Size = new System.Drawing.Size(176, 21);
			this.cbMRUShipToName.TabIndex = 0;
			// 
			// tbShipToCompany
			// 
			this.tbShipToCompany.Location = new System.Drawing.Point(72, 32);
			this.tbShipToCompany.MaxLength = 80;
			this.tbShipToCompany.Name = "tbShipToCompany";
			this.tbShipToCompany.Size = new System.Drawing.Size(176, 20);
			this.tbShipToCompany.TabIndex = 1;
			this.tbShipToCompany.Text = "";
			// 
			// lbShipToZipHyphen
			// 
			this.lbShipToZipHyphen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbShipToZipHyphen.Location = new System.Drawing.Point(456, 32);
			this.lbShipToZipHyphen.Name = "lbShipToZipHyphen";
			this.lbShipToZipHyphen.Size = new System.Drawing.Size(8, 16);
			this.lbShipToZipHyphen.TabIndex = 38;
			this.lbShipToZipHyphen.Text = "-";
			this.lbShipToZipHyphen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbShipToEmail
			// 
			this.lbShipToEmail.Location = new System.Drawing.Point(264, 80);
			this.lbShipToEmail.Name = "lbShipToEmail";
			this.lbShipToEmail.Size = new System.Drawing.Size(48, 16);
			this.lbShipToEmail.TabIndex = 37;
			this.lbShipToEmail.Text = "*E-mail:";
			this.lbShipToEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToPhone
			// 
			this.lbShipToPhone.Location = new System.Drawing.Point(264, 56);
			this.lbShipToPhone.Name = "lbShipToPhone";
			this.lbShipToPhone.Size = new System.Drawing.Size(48, 16);
			this.lbShipToPhone.TabIndex = 36;
			this.lbShipToPhone.Text = "*Phone:";
			this.lbShipToPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToExt
			// 
			this.lbShipToExt.Location = new System.Drawing.Point(440, 56);
			this.lbShipToExt.Name = "lbShipToExt";
			this.lbShipToExt.Size = new System.Drawing.Size(24, 16);
			this.lbShipToExt.TabIndex = 35;
			this.lbShipToExt.Text = "Ext:";
			this.lbShipToExt.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToZip
			// 
			this.lbShipToZip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbShipToZip.Location = new System.Drawing.Point(360, 32);
			this.lbShipToZip.Name = "lbShipToZip";
			this.lbShipToZip.Size = new System.Drawing.Size(32, 16);
			this.lbShipToZip.TabIndex = 34;
			this.lbShipToZip.Text = "*ZIP:";
			this.lbShipToZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToState
			// 
			this.lbShipToState.Location = new System.Drawing.Point(264, 32);
			this.lbShipToState.Name = "lbShipToState";
			this.lbShipToState.Size = new System.Drawing.Size(48, 16);
			this.lbShipToState.TabIndex = 33;
			this.lbShipToState.Text = "*State:";
			this.lbShipToState.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToCity
			// 
			this.lbShipToCity.Location = new System.Drawing.Point(264, 8);
			this.lbShipToCity.Name = "lbShipToCity";
			this.lbShipToCity.Size = new System.Drawing.Size(48, 16);
			this.lbShipToCity.TabIndex = 32;
			this.lbShipToCity.Text = "*City:";
			this.lbShipToCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToAddress
			// 
			this.lbShipToAddress.Location = new System.Drawing.Point(0, 56);
			this.lbShipToAddress.Name = "lbShipToAddress";
			this.lbShipToAddress.Size = new System.Drawing.Size(64, 16);
			this.lbShipToAddress.TabIndex = 31;
			this.lbShipToAddress.Text = "*Address:";
			this.lbShipToAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToCompany
			// 
			this.lbShipToCompany.Location = new System.Drawing.Point(0, 32);
			this.lbShipToCompany.Name = "lbShipToCompany";
			this.lbShipToCompany.Size = new System.Drawing.Size(64, 16);
			this.lbShipToCompany.TabIndex = 30;
			this.lbShipToCompany.Text = "Company:";
			this.lbShipToCompany.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipTo
			// 
			this.lbShipTo.Location = new System.Drawing.Point(0, 8);
			this.lbShipTo.Name = "lbShipTo";
			this.lbShipTo.Size = new System.Drawing.Size(64, 16);
			this.lbShipTo.TabIndex = 28;
			this.lbShipTo.Text = "*Ship To:";
			this.lbShipTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelDeliveryPickup
			// 
			this.panelDeliveryPickup.Controls.Add(this.panelDeliveryPickupEdit);
			this.panelDeliveryPickup.Controls.Add(this.panelDeliveryPickupRO);
			this.panelDeliveryPickup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryPickup.DockPadding.Left = 7;
			this.panelDeliveryPickup.Location = new System.Drawing.Point(0, 0);
			this.panelDeliveryPickup.Name = "panelDeliveryPickup";
			this.panelDeliveryPickup.Size = new System.Drawing.Size(598, 133);
			this.panelDeliveryPickup.TabIndex = 0;
			// 
			// panelDeliveryPickupEdit
			// 
			this.panelDeliveryPickupEdit.Controls.Add(this.panelPickupEditRightHandSide);
			this.panelDeliveryPickupEdit.Controls.Add(this.panelPickupEditLeft);
			this.panelDeliveryPickupEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryPickupEdit.Location = new System.Drawing.Point(7, 0);
			this.panelDeliveryPickupEdit.Name = "panelDeliveryPickupEdit";
			this.panelDeliveryPickupEdit.Size = new System.Drawing.Size(591, 133);
			this.panelDeliveryPickupEdit.TabIndex = 0;
			// 
			// panelPickupEditRightHandSide
			// 
			this.panelPickupEditRightHandSide.Controls.Add(this.btnFindATalvolia);
			this.panelPickupEditRightHandSide.Controls.Add(this.panelLocationSelection);
			this.panelPickupEditRightHandSide.Controls.Add(this.lbTalvoliaProducedAt);
			this.panelPickupEditRightHandSide.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelPickupEditRightHandSide.Location = new System.Drawing.Point(0, 0);
			this.panelPickupEditRightHandSide.Name = "panelPickupEditRightHandSide";
			this.panelPickupEditRightHandSide.Size = new System.Drawing.Size(249, 133);
			this.panelPickupEditRightHandSide.TabIndex = 2;
			// 
			// btnFindATalvolia
			// 
			this.btnFindATalvolia.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnFindATalvolia.Location = new System.Drawing.Point(0, 96);
			this.btnFindATalvolia.Name = "btnFindATalvolia";
			this.btnFindATalvolia.Size = new System.Drawing.Size(120, 24);
			this.btnFindATalvolia.TabIndex = 1;
			this.btnFindATalvolia.Text = "Find a PriraVik Kinko\'s...";
			// 
			// panelLocationSelection
			// 
			this.panelLocationSelection.Controls.Add(this.lbLocationAddress);
			this.panelLocationSelection.Controls.Add(this.cbMRULocation);
			this.panelLocationSelection.Location = new System.Drawing.Point(0, 23);
			this.panelLocationSelection.Name = "panelLocationSelection";
			this.panelLocationSelection.Size = new System.Drawing.Size(256, 73);
			this.panelLocationSelection.TabIndex = 0;
			this.panelLocationSelection.Visible = false;
			// 
			// lbLocationAddress
			// 
			this.lbLocationAddress.Location = new System.Drawing.Point(0, 24);
			this.lbLocationAddress.Name = "lbLocationAddress";
			this.lbLocationAddress.Size = new System.Drawing.Size(184, 48);
			this.lbLocationAddress.TabIndex = 2;
			this.lbLocationAddress.Text = "label1";
			// 
			// cbMRULocation
			// 
			this.cbMRULocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMRULocation.Location = new System.Drawing.Point(0, 0);
			this.cbMRULocation.Name = "cbMRULocation";
			this.cbMRULocation.Size = new System.Drawing.Size(220, 21);
			this.cbMRULocation.TabIndex = 0;
			// 
			// lbTalvoliaProducedAt
			// 
			this.lbTalvoliaProducedAt.Location = new System.Drawing.Point(0, 8);
			this.lbTalvoliaProducedAt.Name = "lbTalvoliaProducedAt";
			this.lbTalvoliaProducedAt.Size = new System.Drawing.Size(256, 16);
			this.lbTalvoliaProducedAt.TabIndex = 0;
			this.lbTalvoliaProducedAt.Text = "PriraVik Kinko\'s location for Pickup";
			this.lbTalvoliaProducedAt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelPickupEditLeft
			// 
			this.panelPickupEditLeft.Controls.Add(this.lbPickupByPhone);
			this.panelPickupEditLeft.Controls.Add(this.lbPickupByEmail);
			this.panelPickupEditLeft.Controls.Add(this.lbPickupByName);
			this.panelPickupEditLeft.Controls.Add(this.cbMRUPickupByName);
			this.panelPickupEditLeft.Controls.Add(this.tbPickupByPhoneExt);
			this.panelPickupEditLeft.Controls.Add(this.tbPickupByEmail);
			this.panelPickupEditLeft.Controls.Add(this.tbPickupByPhone);
			this.panelPickupEditLeft.Controls.Add(this.lbPickupByPhoneExt);
			this.panelPickupEditLeft.Controls.Add(this.lbPickupBy);
			this.panelPickupEditLeft.Controls.Add(this.btnApplyDeliveryPickup);
			this.panelPickupEditLeft.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelPickupEditLeft.Location = new System.Drawing.Point(230, 0);
			this.panelPickupEditLeft.Name = "panelPickupEditLeft";
			this.panelPickupEditLeft.Size = new System.Drawing.Size(361, 133);
			this.panelPickupEditLeft.TabIndex = 1;
			// 
			// lbPickupByPhone
			// 
			this.lbPickupByPhone.Location = new System.Drawing.Point(12, 55);
			this.lbPickupByPhone.Name = "lbPickupByPhone";
			this.lbPickupByPhone.Size = new System.Drawing.Size(56, 15);
			this.lbPickupByPhone.TabIndex = 30;
			this.lbPickupByPhone.Text = "*Phone:";
			this.lbPickupByPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbPickupByEmail
			// 
			this.lbPickupByEmail.Location = new System.Drawing.Point(12, 79);
			this.lbPickupByEmail.Name = "lbPickupByEmail";
			this.lbPickupByEmail.Size = new System.Drawing.Size(56, 15);
			this.lbPickupByEmail.TabIndex = 29;
			this.lbPickupByEmail.Text = "*E-mail:";
			this.lbPickupByEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbPickupByName
			// 
			this.lbPickupByName.Location = new System.Drawing.Point(12, 31);
			this.lbPickupByName.Name = "lbPickupByName";
			this.lbPickupByName.Size = new System.Drawing.Size(56, 15);
			this.lbPickupByName.TabIndex = 28;
			this.lbPickupByName.Text = "*Name:";
			this.lbPickupByName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbMRUPickupByName
			// 
			this.cbMRUPickupByName.Location = new System.Drawing.Point(73, 31);
			this.cbMRUPickupByName.MaxLength = 50;
			this.cbMRUPickupByName.Name = "cbMRUPickupByName";
			this.cbMRUPickupByName.Size = new System.Drawing.Size(193, 21);
			this.cbMRUPickupByName.TabIndex = 0;
			this.cbMRUPickupByName.Text = "comboBox1";
			// 
			// tbPickupByPhoneExt
			// 
			this.tbPickupByPhoneExt.Location = new System.Drawing.Point(217, 55);
			this.tbPickupByPhoneExt.MaxLength = 6;
			this.tbPickupByPhoneExt.Name = "tbPickupByPhoneExt";
			this.tbPickupByPhoneExt.Size = new System.Drawing.Size(49, 20);
			this.tbPickupByPhoneExt.TabIndex = 2;
			this.tbPickupByPhoneExt.Text = "";
			// 
			// tbPickupByEmail
			// 
			this.tbPickupByEmail.Location = new System.Drawing.Point(73, 79);
			this.tbPickupByEmail.MaxLength = 50;
			this.tbPickupByEmail.Name = "tbPickupByEmail";
			this.tbPickupByEmail.Size = new System.Drawing.Size(193, 20);
			this.tbPickupByEmail.TabIndex = 3;
			this.tbPickupByEmail.Text = "";
			// 
			// tbPickupByPhone
			// 
			this.tbPickupByPhone.Location = new System.Drawing.Point(73, 55);
			this.tbPickupByPhone.MaxLength = 15;
			this.tbPickupByPhone.Name = "tbPickupByPhone";
			this.tbPickupByPhone.Size = new System.Drawing.Size(112, 20);
			this.tbPickupByPhone.TabIndex = 1;
			this.tbPickupByPhone.Text = "";
			// 
			// lbPickupByPhoneExt
			// 
			this.lbPickupByPhoneExt.Location = new System.Drawing.Point(185, 55);
			this.lbPickupByPhoneExt.Name = "lbPickupByPhoneExt";
			this.lbPickupByPhoneExt.Size = new System.Drawing.Size(32, 15);
			this.lbPickupByPhoneExt.TabIndex = 27;
			this.lbPickupByPhoneExt.Text = "Ext:";
			this.lbPickupByPhoneExt.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbPickupBy
			// 
			this.lbPickupBy.AutoSize = true;
			this.lbPickupBy.Location = new System.Drawing.Point(7, 8);
			this.lbPickupBy.Name = "lbPickupBy";
			this.lbPickupBy.Size = new System.Drawing.Size(59, 16);
			this.lbPickupBy.TabIndex = 26;
			this.lbPickupBy.Text = "Pickup By";
			// 
			// btnApplyDeliveryPickup
			// 
			this.btnApplyDeliveryPickup.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnApplyDeliveryPickup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApplyDeliveryPickup.Location = new System.Drawing.Point(289, 105);
			this.btnApplyDeliveryPickup.Name = "btnApplyDeliveryPickup";
			this.btnApplyDeliveryPickup.Size = new System.Drawing.Size(65, 20);
			this.btnApplyDeliveryPickup.TabIndex = 6;
			this.btnApplyDeliveryPickup.Text = "Apply";
			// 
			// panelDeliveryPickupRO
			// 
			this.panelDeliveryPickupRO.Controls.Add(this.xpLine3);
			this.panelDeliveryPickupRO.Controls.Add(this.xpLine2);
			this.panelDeliveryPickupRO.Controls.Add(this.btnDeliveryPickup);
			this.panelDeliveryPickupRO.Controls.Add(this.lbPickupByContactInfo);
			this.panelDeliveryPickupRO.Controls.Add(this.lbFor);
			this.panelDeliveryPickupRO.Controls.Add(this.lbTalvoliaProducedAt2);
			this.panelDeliveryPickupRO.Controls.Add(this.lbTalvoliaProducedAtAddress);
			this.panelDeliveryPickupRO.Controls.Add(this.lbTalvoliaProducedAtName);
			this.panelDeliveryPickupRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryPickupRO.Location = new System.Drawing.Point(7, 0);
			this.panelDeliveryPickupRO.Name = "panelDeliveryPickupRO";
			this.panelDeliveryPickupRO.Size = new System.Drawing.Size(591, 133);
			this.panelDeliveryPickupRO.TabIndex = 4;
			// 
			// xpLine3
			// 
			this.xpLine3.BackColor = System.Drawing.SystemColors.Control;
			this.xpLine3.Location = new System.Drawing.Point(192, 8);
			this.xpLine3.Name = "xpLine3";
			this.xpLine3.Size = new System.Drawing.Size(56, 16);
			this.xpLine3.TabIndex = 14;
			// 
			// xpLine2
			// 
			this.xpLine2.BackColor = System.Drawing.SystemColors.Control;
			this.xpLine2.Location = new System.Drawing.Point(360, 8);
			this.xpLine2.Name = "xpLine2";
			this.xpLine2.Size = new System.Drawing.Size(168, 16);
			this.xpLine2.TabIndex = 13;
			// 
			// btnDeliveryPickup
			// 
			this.btnDeliveryPickup.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnDeliveryPickup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeliveryPickup.Location = new System.Drawing.Point(519, 105);
			this.btnDeliveryPickup.Name = "btnDeliveryPickup";
			this.btnDeliveryPickup.Size = new System.Drawing.Size(65, 20);
			this.btnDeliveryPickup.TabIndex = 1;
			this.btnDeliveryPickup.Text = "Edit";
			// 
			// lbPickupByContactInfo
			// 
			this.lbPickupByContactInfo.Location = new System.Drawing.Point(312, 32);
			this.lbPickupByContactInfo.Name = "lbPickupByContactInfo";
			this.lbPickupByContactInfo.Size = new System.Drawing.Size(216, 80);
			this.lbPickupByContactInfo.TabIndex = 12;
			this.lbPickupByContactInfo.Text = "label1";
			// 
			// lbFor
			// 
			this.lbFor.AutoSize = true;
			this.lbFor.Location = new System.Drawing.Point(296, 8);
			this.lbFor.Name = "lbFor";
			this.lbFor.Size = new System.Drawing.Size(59, 16);
			this.lbFor.TabIndex = 7;
			this.lbFor.Text = "Pickup By";
			// 
			// lbTalvoliaProducedAt2
			// 
			this.lbTalvoliaProducedAt2.AutoSize = true;
			this.lbTalvoliaProducedAt2.Location = new System.Drawing.Point(8, 8);
			this.lbTalvoliaProducedAt2.Name = "lbTalvoliaProducedAt2";
			this.lbTalvoliaProducedAt2.Size = new System.Drawing.Size(180, 16);
			this.lbTalvoliaProducedAt2.TabIndex = 6;
			this.lbTalvoliaProducedAt2.Text = "PriraVik Kinko\'s Location for Pickup";
			// 
			// lbTalvoliaProducedAtAddress
			// 
			this.lbTalvoliaProducedAtAddress.Location = new System.Drawing.Point(24, 48);
			this.lbTalvoliaProducedAtAddress.Name = "lbTalvoliaProducedAtAddress";
			this.lbTalvoliaProducedAtAddress.Size = new System.Drawing.Size(220, 80);
			this.lbTalvoliaProducedAtAddress.TabIndex = 1;
			this.lbTalvoliaProducedAtAddress.Text = "label1";
			// 
			// lbTalvoliaProducedAtName
			// 
			this.lbTalvoliaProducedAtName.Location = new System.Drawing.Point(24, 32);
			this.lbTalvoliaProducedAtName.Name = "lbTalvoliaProducedAtName";
			this.lbTalvoliaProducedAtName.Size = new System.Drawing.Size(220, 14);
			this.lbTalvoliaProducedAtName.TabIndex = 5;
			this.lbTalvoliaProducedAtName.Text = "label1";
			// 
			// panelDeliveryTopSwapper
			// 
			this.panelDeliveryTopSwapper.Controls.Add(this.panelDeliveryTopRO);
			this.panelDeliveryTopSwapper.Controls.Add(this.panelDeliveryTopEdit);
			this.panelDeliveryTopSwapper.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDeliveryTopSwapper.Location = new System.Drawing.Point(2, 0);
			this.panelDeliveryTopSwapper.Name = "panelDeliveryTopSwapper";
			this.panelDeliveryTopSwapper.Size = new System.Drawing.Size(598, 40);
			this.panelDeliveryTopSwapper.TabIndex = 2;
			// 
			// panelDeliveryTopRO
			// 
			this.panelDeliveryTopRO.Controls.Add(this.lbPickUporPriravikValue);
			this.panelDeliveryTopRO.Controls.Add(this.lbPriorityValue);
			this.panelDeliveryTopRO.Controls.Add(this.lbPriorityDescriptionValue2);
			this.panelDeliveryTopRO.Controls.Add(this.lbNeedByValue);
			this.panelDeliveryTopRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryTopRO.Location = new System.Drawing.Point(0, 0);
			this.panelDeliveryTopRO.Name = "panelDeliveryTopRO";
			this.panelDeliveryTopRO.Size = new System.Drawing.Size(598, 40);
			this.panelDeliveryTopRO.TabIndex = 0;
			// 
			// lbPickUporPriravikValue
			// 
			this.lbPickUporPriravikValue.Location = new System.Drawing.Point(12, -1);
			this.lbPickUporPriravikValue.Name = "lbPickUporPriravikValue";
			this.lbPickUporPriravikValue.Size = new System.Drawing.Size(180, 16);
			this.lbPickUporPriravikValue.TabIndex = 0;
			this.lbPickUporPriravikValue.Text = "Pickup or PriraVik Value goes here";
			// 
			// lbPriorityValue
			// 
			this.lbPriorityValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbPriorityValue.Location = new System.Drawing.Point(192, 0);
			this.lbPriorityValue.Name = "lbPriorityValue";
			this.lbPriorityValue.Size = new System.Drawing.Size(216, 14);
			this.lbPriorityValue.TabIndex = 72;
			this.lbPriorityValue.Text = "Priority Value goes here";
			// 
			// lbPriorityDescriptionValue2
			// 
			this.lbPriorityDescriptionValue2.Location = new System.Drawing.Point(24, 14);
			this.lbPriorityDescriptionValue2.Name = "lbPriorityDescriptionValue2";
			this.lbPriorityDescriptionValue2.Size = new System.Drawing.Size(520, 42);
			this.lbPriorityDescriptionValue2.TabIndex = 65;
			this.lbPriorityDescriptionValue2.Text = "-Priority Description RO Mode goes here in two lines-";
			// 
			// lbNeedByValue
			// 
			this.lbNeedByValue.Location = new System.Drawing.Point(200, -1);
			this.lbNeedByValue.Name = "lbNeedByValue";
			this.lbNeedByValue.Size = new System.Drawing.Size(344, 14);
			this.lbNeedByValue.TabIndex = 11;
			this.lbNeedByValue.Text = "Request by [Date] value goes here";
			// 
			// panelDeliveryTopEdit
			// 
			this.panelDeliveryTopEdit.Controls.Add(this.panelDeliveryTopEditModeRightHandSwapper);
			this.panelDeliveryTopEdit.Controls.Add(this.panelDeliveryTopLeftCBHolder);
			this.panelDeliveryTopEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryTopEdit.Location = new System.Drawing.Point(0, 0);
			this.panelDeliveryTopEdit.Name = "panelDeliveryTopEdit";
			this.panelDeliveryTopEdit.Size = new System.Drawing.Size(598, 40);
			this.panelDeliveryTopEdit.TabIndex = 2;
			// 
			// panelDeliveryTopEditModeRightHandSwapper
			// 
			this.panelDeliveryTopEditModeRightHandSwapper.Controls.Add(this.panelPriraVikPriorityEdit);
			this.panelDeliveryTopEditModeRightHandSwapper.Controls.Add(this.panelPickupRequestedByEdit);
			this.panelDeliveryTopEditModeRightHandSwapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryTopEditModeRightHandSwapper.Location = new System.Drawing.Point(154, 0);
			this.panelDeliveryTopEditModeRightHandSwapper.Name = "panelDeliveryTopEditModeRightHandSwapper";
			this.panelDeliveryTopEditModeRightHandSwapper.Size = new System.Drawing.Size(444, 40);
			this.panelDeliveryTopEditModeRightHandSwapper.TabIndex = 3;
			// 
			// panelPriraVikPriorityEdit
			// 
			this.panelPriraVikPriorityEdit.Controls.Add(this.lbPriorityDescription);
			this.panelPriraVikPriorityEdit.Controls.Add(this.cbPriraVikPriority);
			this.panelPriraVikPriorityEdit.Controls.Add(this.lbPriority);
			this.panelPriraVikPriorityEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPriraVikPriorityEdit.Location = new System.Drawing.Point(0, 0);
			this.panelPriraVikPriorityEdit.Name = "panelPriraVikPriorityEdit";
			this.panelPriraVikPriorityEdit.Size = new System.Drawing.Size(444, 40);
			this.panelPriraVikPriorityEdit.TabIndex = 2;
			// 
			// lbPriorityDescription
			// 
			this.lbPriorityDescription.Location = new System.Drawing.Point(178, 8);
			this.lbPriorityDescription.Name = "lbPriorityDescription";
			this.lbPriorityDescription.Size = new System.Drawing.Size(285, 30);
			this.lbPriorityDescription.TabIndex = 67;
			this.lbPriorityDescription.Text = "-Priority Description Edit Mode goes here in two lines-";
			// 
			// cbPriraVikPriority
			// 
			this.cbPriraVikPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPriraVikPriority.Location = new System.Drawing.Point(56, 8);
			this.cbPriraVikPriority.Name = "cbPriraVikPriority";
			this.cbPriraVikPriority.Size = new System.Drawing.Size(120, 21);
			this.cbPriraVikPriority.TabIndex = 0;
			// 
			// lbPriority
			// 
			this.lbPriority.Location = new System.Drawing.Point(0, 11);
			this.lbPriority.Name = "lbPriority";
			this.lbPriority.Size = new System.Drawing.Size(48, 16);
			this.lbPriority.TabIndex = 27;
			this.lbPriority.Text = "Service:";
			this.lbPriority.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelPickupRequestedByEdit
			// 
			this.panelPickupRequestedByEdit.Controls.Add(this.dtPickupDate);
			this.panelPickupRequestedByEdit.Controls.Add(this.lbNeedBy);
			this.panelPickupRequestedByEdit.Controls.Add(this.cbPickupHour);
			this.panelPickupRequestedByEdit.Location = new System.Drawing.Point(8, 0);
			this.panelPickupRequestedByEdit.Name = "panelPickupRequestedByEdit";
			this.panelPickupRequestedByEdit.Size = new System.Drawing.Size(464, 40);
			this.panelPickupRequestedByEdit.TabIndex = 1;
			// 
			// dtPickupDate
			// 
			this.dtPickupDate.CustomFormat = "MMMM d";
			this.dtPickupDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtPickupDate.Location = new System.Drawing.Point(152, 8);
			this.dtPickupDate.Name = "dtPickupDate";
			this.dtPickupDate.Size = new System.Drawing.Size(104, 20);
			this.dtPickupDate.TabIndex = 0;
			this.dtPickupDate.Value = new System.DateTime(2004, 5, 12, 0, 0, 0, 0);
			// 
			// lbNeedBy
			// 
			this.lbNeedBy.Location = new System.Drawing.Point(8, 12);
			this.lbNeedBy.Name = "lbNeedBy";
			this.lbNeedBy.Size = new System.Drawing.Size(136, 23);
			this.lbNeedBy.TabIndex = 3;
			this.lbNeedBy.Text = "Requested Pickup Time:";
			// 
			// cbPickupHour
			// 
			this.cbPickupHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPickupHour.Location = new System.Drawing.Point(272, 8);
			this.cbPickupHour.Name = "cbPickupHour";
			this.cbPickupHour.Size = new System.Drawing.Size(96, 21);
			this.cbPickupHour.TabIndex = 1;
			// 
			// panelDeliveryTopLeftCBHolder
			// 
			this.panelDeliveryTopLeftCBHolder.Controls.Add(this.cbPickupOrPriraVik);
			this.panelDeliveryTopLeftCBHolder.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDeliveryTopLeftCBHolder.Location = new System.Drawing.Point(0, 0);
			this.panelDeliveryTopLeftCBHolder.Name = "panelDeliveryTopLeftCBHolder";
			this.panelDeliveryTopLeftCBHolder.Size = new System.Drawing.Size(154, 40);
			this.panelDeliveryTopLeftCBHolder.TabIndex = 0;
			// 
			// cbPickupOrPriraVik
			// 
			this.cbPickupOrPriraVik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPickupOrPriraVik.Items.AddRange(new object[] {
																 "Pickup at PriraVik Kinko\'s",
																 "Ship via PriraVik"});
			this.cbPickupOrPriraVik.Location = new System.Drawing.Point(8, 8);
			this.cbPickupOrPriraVik.Name = "cbPickupOrPriraVik";
			this.cbPickupOrPriraVik.Size = new System.Drawing.Size(144, 21);
			this.cbPickupOrPriraVik.TabIndex = 4;
			// 
			// DeliveryControl
			// 
			this.Controls.Add(this.panelDeliveryMain);
			this.Name = "DeliveryControl";
			this.Size = new System.Drawing.Size(602, 173);
			this.panelDeliveryMain.ResumeLayout(false);
			this.panelDeliveryBottomSwapper.ResumeLayout(false);
			this.panelDeliveryPriraVik.ResumeLayout(false);
			this.panelDeliveryPriraVikRO.ResumeLayout(false);
			this.panelDeliveryPriraVikEdit.ResumeLayout(false);
			this.panelDeliveryPickup.ResumeLayout(false);
			this.panelDeliveryPickupEdit.ResumeLayout(false);
			this.panelPickupEditRightHandSide.ResumeLayout(false);
			this.panelLocationSelection.ResumeLayout(false);
			this.panelPickupEditLeft.ResumeLayout(false);
			this.panelDeliveryPickupRO.ResumeLayout(false);
			this.panelDeliveryTopSwapper.ResumeLayout(false);
			this.panelDeliveryTopRO.ResumeLayout(false);
			this.panelDeliveryTopEdit.ResumeLayout(false);
			this.panelDeliveryTopEditModeRightHandSwapper.ResumeLayout(false);
			this.panelPriraVikPriorityEdit.ResumeLayout(false);
			this.panelPickupRequestedByEdit.ResumeLayout(false);
			this.panelDeliveryTopLeftCBHolder.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit dispose, and the base class
			// then releases the child controls.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}

	#endregion

}
