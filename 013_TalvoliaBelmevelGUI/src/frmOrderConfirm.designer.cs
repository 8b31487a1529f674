using System.Resources;
using mdobler.XPCommonControls;
using Talvolia.Belmevel.GUI.Controls;

namespace Talvolia.Belmevel.GUI
{
	partial class frmOrderConfirm : UserInterface.frmOptionSelection
	{
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(frmOrderConfirm));
			this.panelBottomButtonHolder = new System.Windows.Forms.Panel();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnPlaceOrder = new System.Windows.Forms.Button();
			this.btnPreview = new System.Windows.Forms.Button();
			this.panelTopLabelHolder = new System.Windows.Forms.Panel();
			this.lbHeaderInfo = new System.Windows.Forms.Label();
			this.panelInstructions = new System.Windows.Forms.Panel();
			this.lbNote = new System.Windows.Forms.Label();
			this.panelMain = new System.Windows.Forms.Panel();
			this.panelCostAndPaymentHolder = new System.Windows.Forms.Panel();
			this.gbPayment = new System.Windows.Forms.GroupBox();
			this.btnEditPayment = new System.Windows.Forms.Button();
			this.panelPaymentEdit = new System.Windows.Forms.Panel();
			this.panelBillingAddr = new System.Windows.Forms.Panel();
			this.xpLine5 = new mdobler.XPCommonControls.XPLine();
			this.lbBillingAddress = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.tbBillingAddrAddress2 = new System.Windows.Forms.TextBox();
			this.cbBillingAddrState = new System.Windows.Forms.ComboBox();
			this.tbBillingZip = new System.Windows.Forms.TextBox();
			this.tbBillingCity = new System.Windows.Forms.TextBox();
			this.tbBillingAddrAddress1 = new System.Windows.Forms.TextBox();
			this.tbBillingAddrCompany = new System.Windows.Forms.TextBox();
			this.cbCard = new System.Windows.Forms.ComboBox();
			this.cbExpMonth2 = new System.Windows.Forms.ComboBox();
			this.cbExpYear2 = new System.Windows.Forms.ComboBox();
			this.lbSlash2 = new System.Windows.Forms.Label();
			this.lbExp = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tbNameOnCard = new System.Windows.Forms.TextBox();
			this.tbDiscount = new System.Windows.Forms.TextBox();
			this.tbReferenceNo = new System.Windows.Forms.TextBox();
			this.lbDiscountNo2 = new System.Windows.Forms.Label();
			this.tbCCNo = new System.Windows.Forms.TextBox();
			this.lbReferenceNo = new System.Windows.Forms.Label();
			this.panelPaymentRO = new System.Windows.Forms.Panel();
			this.lblExpYear = new System.Windows.Forms.Label();
			this.lblExpMonth = new System.Windows.Forms.Label();
			this.tbCCNumberOnROPane = new System.Windows.Forms.Label();
			this.xpLine4 = new mdobler.XPCommonControls.XPLine();
			this.lbBillingAddress2 = new System.Windows.Forms.Label();
			this.lbExp2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lbMethod = new System.Windows.Forms.Label();
			this.lbDiscountNoValue = new System.Windows.Forms.Label();
			this.lbDiscountNo = new System.Windows.Forms.Label();
			this.lbCard = new System.Windows.Forms.Label();
			this.lbCardType = new System.Windows.Forms.Label();
			this.lbNameOnCC = new System.Windows.Forms.Label();
			this.lbBillingAddressMultiline = new System.Windows.Forms.Label();
			this.lbReferenceNoValue = new System.Windows.Forms.Label();
			this.lbPaymentReferenceNo = new System.Windows.Forms.Label();
			this.panelVerticalSpacer1 = new System.Windows.Forms.Panel();
			this.panelCostHolder = new System.Windows.Forms.Panel();
			this.gbCost = new System.Windows.Forms.GroupBox();
			this.panelCostMain = new System.Windows.Forms.Panel();
			this.labelTotal = new System.Windows.Forms.Label();
			this.lbCostTax = new System.Windows.Forms.Label();
			this.lbCostShipping = new System.Windows.Forms.Label();
			this.lbCostOrder = new System.Windows.Forms.Label();
			this.labelTotalValue = new System.Windows.Forms.Label();
			this.lbCostTaxValue = new System.Windows.Forms.Label();
			this.lbCostShippingValue = new System.Windows.Forms.Label();
			this.lbCostOrderValue = new System.Windows.Forms.Label();
			this.panelTotalCost = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.gbDelivery = new System.Windows.Forms.GroupBox();
			this.panelDeliveryMain = new System.Windows.Forms.Panel();
			this.panelDeliveryBottomSwapper = new System.Windows.Forms.Panel();
			this.panelDeliveryPickup = new System.Windows.Forms.Panel();
			this.panelDeliveryPickupEdit = new System.Windows.Forms.Panel();
			this.panelPickupEditRightHandSide = new System.Windows.Forms.Panel();
			this.btnFindATalvolia = new System.Windows.Forms.Button();
			this.panelLocationSelection = new System.Windows.Forms.Panel();
			this.lbLocationAddress = new System.Windows.Forms.Label();
			this.cbMRULocation = new System.Windows.Forms.ComboBox();
			this.lbTalvoliaProducedAt = new System.Windows.Forms.Label();
			this.panelPickupEditLeft = new System.Windows.Forms.Panel();
			this.xpLine3 = new mdobler.XPCommonControls.XPLine();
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
			this.lbPickupByContactInfo = new System.Windows.Forms.Label();
			this.lbFor = new XPSubHeading();
			this.lbTalvoliaProducedAt2 = new XPSubHeading();
			this.btnDeliveryPickup = new System.Windows.Forms.Button();
			this.lbTalvoliaProducedAtAddress = new System.Windows.Forms.Label();
			this.lbTalvoliaProducedAtName = new System.Windows.Forms.Label();
			this.panelDeliveryPriraVik = new System.Windows.Forms.Panel();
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
			this.panelDeliveryPriraVikRO = new System.Windows.Forms.Panel();
			this.xpLine6 = new mdobler.XPCommonControls.XPLine();
			this.lbShipToAddressMultiLine = new System.Windows.Forms.Label();
			this.lbShipTo2 = new System.Windows.Forms.Label();
			this.btnDeliveryPriraVik = new System.Windows.Forms.Button();
			this.panelDeliveryTopSwapper = new System.Windows.Forms.Panel();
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
			this.panelDeliveryTopRO = new System.Windows.Forms.Panel();
			this.lbPriorityDescriptionValue2 = new System.Windows.Forms.Label();
			this.lbPickUporPriravikValue = new System.Windows.Forms.Label();
			this.lbPriorityValue = new System.Windows.Forms.Label();
			this.lbNeedByValue = new System.Windows.Forms.Label();
			this.gbOrder = new System.Windows.Forms.GroupBox();
			this.panelOrderMain = new System.Windows.Forms.Panel();
			this.panelOrdersSwappingSpace = new System.Windows.Forms.Panel();
			this.btnEditOrders = new System.Windows.Forms.Button();
			this.panelOrderRO = new System.Windows.Forms.Panel();
			this.panelBindingOptionsRO = new System.Windows.Forms.Panel();
			this.lbBindingOptionsBackCoverValue = new System.Windows.Forms.Label();
			this.lbBindingOptionsBackColorValue = new System.Windows.Forms.Label();
			this.lbBindingOptionsFrontColorValue = new System.Windows.Forms.Label();
			this.lbBindingOptionsFrontCoverValue = new System.Windows.Forms.Label();
			this.lbBindingOptionsTypeValue = new System.Windows.Forms.Label();
			this.lbBindingOptionsFrontCoverRO = new System.Windows.Forms.Label();
			this.lbBindingOptionsBackCoverRO = new System.Windows.Forms.Label();
			this.lbBindingOptionsBackColorRO = new System.Windows.Forms.Label();
			this.lbBindingOptionsFrontColorRO = new System.Windows.Forms.Label();
			this.lbBindingOptionsTypeRO = new System.Windows.Forms.Label();
			this.panelPrintingOptionsRO = new System.Windows.Forms.Panel();
			this.lbPrintingOptionsPaperTypeValue = new System.Windows.Forms.Label();
			this.lbPrintingOptionsSidesValue = new System.Windows.Forms.Label();
			this.lbPrintingOptionsColorValue = new System.Windows.Forms.Label();
			this.lbPrintingOptionsColorRO = new System.Windows.Forms.Label();
			this.lbPrintingOptionsSidesRO = new System.Windows.Forms.Label();
			this.lbPrintingOptionsPaperTypeRO = new System.Windows.Forms.Label();
			this.panelOrderEdit = new System.Windows.Forms.Panel();
			this.panelBindingOptionsEdit = new System.Windows.Forms.Panel();
			this.lbBindingOptionsFront = new System.Windows.Forms.Label();
			this.lbBindingOptionsBackColor = new System.Windows.Forms.Label();
			this.lbBindingOptionsColor = new System.Windows.Forms.Label();
			this.lbBindingOptionsType = new System.Windows.Forms.Label();
			this.cbFrontCoverColor = new System.Windows.Forms.ComboBox();
			this.cbFrontCover = new System.Windows.Forms.ComboBox();
			this.cbBinding = new System.Windows.Forms.ComboBox();
			this.cbBackCoverColor = new System.Windows.Forms.ComboBox();
			this.cbBackCover = new System.Windows.Forms.ComboBox();
			this.lbBindingOptionsBack = new System.Windows.Forms.Label();
			this.panelPrintingOptionsEdit = new System.Windows.Forms.Panel();
			this.lbPrintingOptionsColor = new System.Windows.Forms.Label();
			this.lbPrintingOptionsSides = new System.Windows.Forms.Label();
			this.lbPaper = new System.Windows.Forms.Label();
			this.cbSides = new System.Windows.Forms.ComboBox();
			this.cbPrintOptionsColor = new System.Windows.Forms.ComboBox();
			this.cbPaperType = new System.Windows.Forms.ComboBox();
			this.panelOrderHeadings = new System.Windows.Forms.Panel();
			this.xpLine2 = new mdobler.XPCommonControls.XPLine();
			this.xpLine1 = new mdobler.XPCommonControls.XPLine();
			this.lbBindingOptions = new System.Windows.Forms.Label();
			this.lbPrintingOptions = new System.Windows.Forms.Label();
			this.panelOrderTop = new System.Windows.Forms.Panel();
			this.panelDocName = new System.Windows.Forms.Panel();
			this.lbDocNameCap = new System.Windows.Forms.Label();
			this.lbNameOfDocument = new System.Windows.Forms.Label();
			this.panelNumCopies = new System.Windows.Forms.Panel();
			this.udCopies = new System.Windows.Forms.NumericUpDown();
			this.lbCopiesOf = new System.Windows.Forms.Label();
			this.lbCopiesOfValue = new System.Windows.Forms.Label();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.panelBottomButtonHolder.SuspendLayout();
			this.panelTopLabelHolder.SuspendLayout();
			this.panelInstructions.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.panelCostAndPaymentHolder.SuspendLayout();
			this.gbPayment.SuspendLayout();
			this.panelPaymentEdit.SuspendLayout();
			this.panelBillingAddr.SuspendLayout();
			this.panelPaymentRO.SuspendLayout();
			this.panelCostHolder.SuspendLayout();
			this.gbCost.SuspendLayout();
			this.panelCostMain.SuspendLayout();
			this.gbDelivery.SuspendLayout();
			this.panelDeliveryMain.SuspendLayout();
			this.panelDeliveryBottomSwapper.SuspendLayout();
			this.panelDeliveryPickup.SuspendLayout();
			this.panelDeliveryPickupEdit.SuspendLayout();
			this.panelPickupEditRightHandSide.SuspendLayout();
			this.panelLocationSelection.SuspendLayout();
			this.panelPickupEditLeft.SuspendLayout();
			this.panelDeliveryPickupRO.SuspendLayout();
			this.panelDeliveryPriraVik.SuspendLayout();
			this.panelDeliveryPriraVikEdit.SuspendLayout();
			this.panelDeliveryPriraVikRO.SuspendLayout();
			this.panelDeliveryTopSwapper.SuspendLayout();
			this.panelDeliveryTopEdit.SuspendLayout();
			this.panelDeliveryTopEditModeRightHandSwapper.SuspendLayout();
			this.panelPriraVikPriorityEdit.SuspendLayout();
			this.panelPickupRequestedByEdit.SuspendLayout();
			this.panelDeliveryTopLeftCBHolder.SuspendLayout();
			this.panelDeliveryTopRO.SuspendLayout();
			this.gbOrder.SuspendLayout();
			this.panelOrderMain.SuspendLayout();
			this.panelOrdersSwappingSpace.SuspendLayout();
			this.panelOrderRO.SuspendLayout();
			this.panelBindingOptionsRO.SuspendLayout();
			this.panelPrintingOptionsRO.SuspendLayout();
			this.panelOrderEdit.SuspendLayout();
			this.panelBindingOptionsEdit.SuspendLayout();
			this.panelPrintingOptionsEdit.SuspendLayout();
			this.panelOrderHeadings.SuspendLayout();
			this.panelOrderTop.SuspendLayout();
			this.panelDocName.SuspendLayout();
			this.panelNumCopies.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udCopies)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBottomButtonHolder
			// 
			this.panelBottomButtonHolder.Controls.Add(this.btnHelp);
			this.panelBottomButtonHolder.Controls.Add(this.btnCancel);
			this.panelBottomButtonHolder.Controls.Add(this.btnPlaceOrder);
			this.panelBottomButtonHolder.Controls.Add(this.btnPreview);
			this.panelBottomButtonHolder.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottomButtonHolder.Location = new System.Drawing.Point(7, 624);
			this.panelBottomButtonHolder.Name = "panelBottomButtonHolder";
			this.panelBottomButtonHolder.Size = new System.Drawing.Size(625, 33);
			this.panelBottomButtonHolder.TabIndex = 3;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(0, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 0;
			this.btnHelp.Text = "Help";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(538, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnPlaceOrder
			// 
			this.btnPlaceOrder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnPlaceOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPlaceOrder.Location = new System.Drawing.Point(451, 4);
			this.btnPlaceOrder.Name = "btnPlaceOrder";
			this.btnPlaceOrder.TabIndex = 2;
			this.btnPlaceOrder.Text = "Place Order";
			this.btnPlaceOrder.Click += new System.EventHandler(this.btnPlaceOrder_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPreview.Location = new System.Drawing.Point(364, 4);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.TabIndex = 1;
			this.btnPreview.Text = "Preview";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// panelTopLabelHolder
			// 
			this.panelTopLabelHolder.Controls.Add(this.lbHeaderInfo);
			this.panelTopLabelHolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopLabelHolder.DockPadding.Bottom = 7;
			this.panelTopLabelHolder.Location = new System.Drawing.Point(7, 7);
			this.panelTopLabelHolder.Name = "panelTopLabelHolder";
			this.panelTopLabelHolder.Size = new System.Drawing.Size(625, 22);
			this.panelTopLabelHolder.TabIndex = 1;
			// 
			// lbHeaderInfo
			// 
			this.lbHeaderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbHeaderInfo.Location = new System.Drawing.Point(0, 0);
			this.lbHeaderInfo.Name = "lbHeaderInfo";
			this.lbHeaderInfo.Size = new System.Drawing.Size(625, 15);
			this.lbHeaderInfo.TabIndex = 0;
			this.lbHeaderInfo.Text = "Please review your order below. Select the Edit button in the appropriate section" +
				" to make changes.";
			// 
			// panelInstructions
			// 
			this.panelInstructions.Controls.Add(this.lbNote);
			this.panelInstructions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelInstructions.DockPadding.All = 2;
			this.panelInstructions.Location = new System.Drawing.Point(7, 601);
			this.panelInstructions.Name = "panelInstructions";
			this.panelInstructions.Size = new System.Drawing.Size(625, 23);
			this.panelInstructions.TabIndex = 2;
			// 
			// lbNote
			// 
			this.lbNote.AutoSize = true;
			this.lbNote.Location = new System.Drawing.Point(0, 2);
			this.lbNote.Name = "lbNote";
			this.lbNote.Size = new System.Drawing.Size(607, 17);
			this.lbNote.TabIndex = 0;
			this.lbNote.Text = "Note: By clicking “Place Order” you are confirming your order choices and taking " +
				"responsibility for payment of the order.";
			// 
			// panelMain
			// 
			this.panelMain.AutoScroll = true;
			this.panelMain.Controls.Add(this.panelCostAndPaymentHolder);
			this.panelMain.Controls.Add(this.gbDelivery);
			this.panelMain.Controls.Add(this.gbOrder);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(7, 29);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(625, 572);
			this.panelMain.TabIndex = 3;
			// 
			// panelCostAndPaymentHolder
			// 
			this.panelCostAndPaymentHolder.Controls.Add(this.gbPayment);
			this.panelCostAndPaymentHolder.Controls.Add(this.panelVerticalSpacer1);
			this.panelCostAndPaymentHolder.Controls.Add(this.panelCostHolder);
			this.panelCostAndPaymentHolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCostAndPaymentHolder.Location = new System.Drawing.Point(0, 368);
			this.panelCostAndPaymentHolder.Name = "panelCostAndPaymentHolder";
			this.panelCostAndPaymentHolder.Size = new System.Drawing.Size(625, 198);
			this.panelCostAndPaymentHolder.TabIndex = 3;
			// 
			// gbPayment
			// 
			this.gbPayment.Controls.Add(this.btnEditPayment);
			this.gbPayment.Controls.Add(this.panelPaymentEdit);
			this.gbPayment.Controls.Add(this.panelPaymentRO);
			this.gbPayment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbPayment.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbPayment.Location = new System.Drawing.Point(168, 0);
			this.gbPayment.Name = "gbPayment";
			this.gbPayment.Size = new System.Drawing.Size(457, 198);
			this.gbPayment.TabIndex = 2;
			this.gbPayment.TabStop = false;
			this.gbPayment.Text = "Payment";
			// 
			// btnEditPayment
			// 
			this.btnEditPayment.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnEditPayment.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnEditPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEditPayment.Location = new System.Drawing.Point(380, 167);
			this.btnEditPayment.Name = "btnEditPayment";
			this.btnEditPayment.Size = new System.Drawing.Size(65, 20);
			this.btnEditPayment.TabIndex = 75;
			this.btnEditPayment.Text = EDIT_CAPTION;
			this.btnEditPayment.Click += new System.EventHandler(this.btnEditPayment_Click);
			// 
			// panelPaymentEdit
			// 
			this.panelPaymentEdit.Controls.Add(this.panelBillingAddr);
			this.panelPaymentEdit.Controls.Add(this.cbCard);
			this.panelPaymentEdit.Controls.Add(this.cbExpMonth2);
			this.panelPaymentEdit.Controls.Add(this.cbExpYear2);
			this.panelPaymentEdit.Controls.Add(this.lbSlash2);
			this.panelPaymentEdit.Controls.Add(this.lbExp);
			this.panelPaymentEdit.Controls.Add(this.label2);
			this.panelPaymentEdit.Controls.Add(this.label3);
			this.panelPaymentEdit.Controls.Add(this.label4);
			this.panelPaymentEdit.Controls.Add(this.tbNameOnCard);
			this.panelPaymentEdit.Controls.Add(this.tbDiscount);
			this.panelPaymentEdit.Controls.Add(this.tbReferenceNo);
			this.panelPaymentEdit.Controls.Add(this.lbDiscountNo2);
			this.panelPaymentEdit.Controls.Add(this.tbCCNo);
			this.panelPaymentEdit.Controls.Add(this.lbReferenceNo);
			this.panelPaymentEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPaymentEdit.Location = new System.Drawing.Point(3, 17);
			this.panelPaymentEdit.Name = "panelPaymentEdit";
			this.panelPaymentEdit.Size = new System.Drawing.Size(451, 178);
			this.panelPaymentEdit.TabIndex = 1;
			// 
			// panelBillingAddr
			// 
			this.panelBillingAddr.Controls.Add(this.xpLine5);
			this.panelBillingAddr.Controls.Add(this.lbBillingAddress);
			this.panelBillingAddr.Controls.Add(this.label10);
			this.panelBillingAddr.Controls.Add(this.label7);
			this.panelBillingAddr.Controls.Add(this.label6);
			this.panelBillingAddr.Controls.Add(this.label5);
			this.panelBillingAddr.Controls.Add(this.label11);
			this.panelBillingAddr.Controls.Add(this.tbBillingAddrAddress2);
			this.panelBillingAddr.Controls.Add(this.cbBillingAddrState);
			this.panelBillingAddr.Controls.Add(this.tbBillingZip);
			this.panelBillingAddr.Controls.Add(this.tbBillingCity);
			this.panelBillingAddr.Controls.Add(this.tbBillingAddrAddress1);
			this.panelBillingAddr.Controls.Add(this.tbBillingAddrCompany);
			this.panelBillingAddr.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelBillingAddr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelBillingAddr.Location = new System.Drawing.Point(207, 0);
			this.panelBillingAddr.Name = "panelBillingAddr";
			this.panelBillingAddr.Size = new System.Drawing.Size(244, 178);
			this.panelBillingAddr.TabIndex = 80;
			// 
			// xpLine5
			// 
			this.xpLine5.BackColor = System.Drawing.SystemColors.Control;
			this.xpLine5.Location = new System.Drawing.Point(86, 3);
			this.xpLine5.Name = "xpLine5";
			this.xpLine5.Size = new System.Drawing.Size(148, 15);
			this.xpLine5.TabIndex = 96;
			// 
			// lbBillingAddress
			// 
			this.lbBillingAddress.AutoSize = true;
			this.lbBillingAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lbBillingAddress.Location = new System.Drawing.Point(2, 3);
			this.lbBillingAddress.Name = "lbBillingAddress";
			this.lbBillingAddress.Size = new System.Drawing.Size(77, 17);
			this.lbBillingAddress.TabIndex = 95;
			this.lbBillingAddress.Text = "Billing Address";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label10.Location = new System.Drawing.Point(2, 125);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(57, 16);
			this.label10.TabIndex = 93;
			this.label10.Text = "*State:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label7.Location = new System.Drawing.Point(2, 101);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(57, 16);
			this.label7.TabIndex = 92;
			this.label7.Text = "*City:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label6.Location = new System.Drawing.Point(3, 29);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(57, 16);
			this.label6.TabIndex = 90;
			this.label6.Tag = "";
			this.label6.Text = "Company:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label5.Location = new System.Drawing.Point(2, 53);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(57, 16);
			this.label5.TabIndex = 91;
			this.label5.Text = "*Address:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label11.Location = new System.Drawing.Point(130, 125);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(40, 16);
			this.label11.TabIndex = 94;
			this.label11.Text = "*Zip:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbBillingAddrAddress2
			// 
			this.tbBillingAddrAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbBillingAddrAddress2.Location = new System.Drawing.Point(66, 75);
			this.tbBillingAddrAddress2.MaxLength = 80;
			this.tbBillingAddrAddress2.Name = "tbBillingAddrAddress2";
			this.tbBillingAddrAddress2.Size = new System.Drawing.Size(168, 20);
			this.tbBillingAddrAddress2.TabIndex = 85;
			this.tbBillingAddrAddress2.Text = "";
			// 
			// cbBillingAddrState
			// 
			this.cbBillingAddrState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBillingAddrState.DropDownWidth = 120;
			this.cbBillingAddrState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbBillingAddrState.Location = new System.Drawing.Point(66, 123);
			this.cbBillingAddrState.Name = "cbBillingAddrState";
			this.cbBillingAddrState.Size = new System.Drawing.Size(40, 21);
			this.cbBillingAddrState.TabIndex = 87;
			// 
			// tbBillingZip
			// 
			this.tbBillingZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbBillingZip.Location = new System.Drawing.Point(178, 123);
			this.tbBillingZip.MaxLength = 5;
			this.tbBillingZip.Name = "tbBillingZip";
			this.tbBillingZip.Size = new System.Drawing.Size(56, 20);
			this.tbBillingZip.TabIndex = 88;
			this.tbBillingZip.Text = "";
			// 
			// tbBillingCity
			// 
			this.tbBillingCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbBillingCity.Location = new System.Drawing.Point(66, 99);
			this.tbBillingCity.MaxLength = 80;
			this.tbBillingCity.Name = "tbBillingCity";
			this.tbBillingCity.Size = new System.Drawing.Size(168, 20);
			this.tbBillingCity.TabIndex = 86;
			this.tbBillingCity.Text = "";
			// 
			// tbBillingAddrAddress1
			// 
			this.tbBillingAddrAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbBillingAddrAddress1.Location = new System.Drawing.Point(66, 51);
			this.tbBillingAddrAddress1.MaxLength = 80;
			this.tbBillingAddrAddress1.Name = "tbBillingAddrAddress1";
			this.tbBillingAddrAddress1.Size = new System.Drawing.Size(168, 20);
			this.tbBillingAddrAddress1.TabIndex = 84;
			this.tbBillingAddrAddress1.Text = "";
			// 
			// tbBillingAddrCompany
			// 
			this.tbBillingAddrCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbBillingAddrCompany.Location = new System.Drawing.Point(66, 27);
			this.tbBillingAddrCompany.MaxLength = 80;
			this.tbBillingAddrCompany.Name = "tbBillingAddrCompany";
			this.tbBillingAddrCompany.Size = new System.Drawing.Size(168, 20);
			this.tbBillingAddrCompany.TabIndex = 83;
			this.tbBillingAddrCompany.Text = "";
			// 
			// cbCard
			// 
			this.cbCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCard.DropDownWidth = 180;
			this.cbCard.Location = new System.Drawing.Point(70, 3);
			this.cbCard.Name = "cbCard";
			this.cbCard.Size = new System.Drawing.Size(136, 21);
			this.cbCard.TabIndex = 0;
			// 
			// cbExpMonth2
			// 
			this.cbExpMonth2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbExpMonth2.Location = new System.Drawing.Point(70, 75);
			this.cbExpMonth2.Name = "cbExpMonth2";
			this.cbExpMonth2.Size = new System.Drawing.Size(45, 21);
			this.cbExpMonth2.TabIndex = 3;
			// 
			// cbExpYear2
			// 
			this.cbExpYear2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbExpYear2.Location = new System.Drawing.Point(150, 75);
			this.cbExpYear2.Name = "cbExpYear2";
			this.cbExpYear2.Size = new System.Drawing.Size(56, 21);
			this.cbExpYear2.TabIndex = 4;
			// 
			// lbSlash2
			// 
			this.lbSlash2.Location = new System.Drawing.Point(126, 77);
			this.lbSlash2.Name = "lbSlash2";
			this.lbSlash2.Size = new System.Drawing.Size(24, 16);
			this.lbSlash2.TabIndex = 66;
			this.lbSlash2.Text = " /  ";
			// 
			// lbExp
			// 
			this.lbExp.Location = new System.Drawing.Point(5, 78);
			this.lbExp.Name = "lbExp";
			this.lbExp.Size = new System.Drawing.Size(58, 14);
			this.lbExp.TabIndex = 64;
			this.lbExp.Text = "*Exp:";
			this.lbExp.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(7, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 16);
			this.label2.TabIndex = 60;
			this.label2.Text = "*Name:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 16);
			this.label3.TabIndex = 59;
			this.label3.Text = "*Method:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 54);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 14);
			this.label4.TabIndex = 58;
			this.label4.Text = "*Card #:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbNameOnCard
			// 
			this.tbNameOnCard.Location = new System.Drawing.Point(70, 27);
			this.tbNameOnCard.MaxLength = 80;
			this.tbNameOnCard.Name = "tbNameOnCard";
			this.tbNameOnCard.Size = new System.Drawing.Size(136, 21);
			this.tbNameOnCard.TabIndex = 1;
			this.tbNameOnCard.Text = "";
			// 
			// tbDiscount
			// 
			this.tbDiscount.Location = new System.Drawing.Point(70, 123);
			this.tbDiscount.MaxLength = 80;
			this.tbDiscount.Name = "tbDiscount";
			this.tbDiscount.Size = new System.Drawing.Size(136, 21);
			this.tbDiscount.TabIndex = 6;
			this.tbDiscount.Text = "";
			// 
			// tbReferenceNo
			// 
			this.tbReferenceNo.Location = new System.Drawing.Point(70, 99);
			this.tbReferenceNo.MaxLength = 80;
			this.tbReferenceNo.Name = "tbReferenceNo";
			this.tbReferenceNo.Size = new System.Drawing.Size(136, 21);
			this.tbReferenceNo.TabIndex = 5;
			this.tbReferenceNo.Text = "";
			// 
			// lbDiscountNo2
			// 
			this.lbDiscountNo2.Location = new System.Drawing.Point(5, 120);
			this.lbDiscountNo2.Name = "lbDiscountNo2";
			this.lbDiscountNo2.Size = new System.Drawing.Size(58, 26);
			this.lbDiscountNo2.TabIndex = 26;
			this.lbDiscountNo2.Text = "Discount Card #:";
			this.lbDiscountNo2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbCCNo
			// 
			this.tbCCNo.Location = new System.Drawing.Point(70, 51);
			this.tbCCNo.MaxLength = 16;
			this.tbCCNo.Name = "tbCCNo";
			this.tbCCNo.Size = new System.Drawing.Size(136, 21);
			this.tbCCNo.TabIndex = 2;
			this.tbCCNo.Text = "";
			// 
			// lbReferenceNo
			// 
			this.lbReferenceNo.Location = new System.Drawing.Point(-17, 102);
			this.lbReferenceNo.Name = "lbReferenceNo";
			this.lbReferenceNo.Size = new System.Drawing.Size(80, 14);
			this.lbReferenceNo.TabIndex = 25;
			this.lbReferenceNo.Text = "Reference:";
			this.lbReferenceNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelPaymentRO
			// 
			this.panelPaymentRO.Controls.Add(this.lblExpYear);
			this.panelPaymentRO.Controls.Add(this.lblExpMonth);
			this.panelPaymentRO.Controls.Add(this.tbCCNumberOnROPane);
			this.panelPaymentRO.Controls.Add(this.xpLine4);
			this.panelPaymentRO.Controls.Add(this.lbBillingAddress2);
			this.panelPaymentRO.Controls.Add(this.lbExp2);
			this.panelPaymentRO.Controls.Add(this.label1);
			this.panelPaymentRO.Controls.Add(this.lbMethod);
			this.panelPaymentRO.Controls.Add(this.lbDiscountNoValue);
			this.panelPaymentRO.Controls.Add(this.lbDiscountNo);
			this.panelPaymentRO.Controls.Add(this.lbCard);
			this.panelPaymentRO.Controls.Add(this.lbCardType);
			this.panelPaymentRO.Controls.Add(this.lbNameOnCC);
			this.panelPaymentRO.Controls.Add(this.lbBillingAddressMultiline);
			this.panelPaymentRO.Controls.Add(this.lbReferenceNoValue);
			this.panelPaymentRO.Controls.Add(this.lbPaymentReferenceNo);
			this.panelPaymentRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPaymentRO.Location = new System.Drawing.Point(3, 17);
			this.panelPaymentRO.Name = "panelPaymentRO";
			this.panelPaymentRO.Size = new System.Drawing.Size(451, 178);
			this.panelPaymentRO.TabIndex = 72;
			// 
			// lblExpYear
			// 
			this.lblExpYear.Location = new System.Drawing.Point(96, 75);
			this.lblExpYear.Name = "lblExpYear";
			this.lblExpYear.Size = new System.Drawing.Size(50, 14);
			this.lblExpYear.TabIndex = 100;
			this.lblExpYear.Text = "2002";
			// 
			// lblExpMonth
			// 
			this.lblExpMonth.Location = new System.Drawing.Point(72, 75);
			this.lblExpMonth.Name = "lblExpMonth";
			this.lblExpMonth.Size = new System.Drawing.Size(26, 14);
			this.lblExpMonth.TabIndex = 99;
			this.lblExpMonth.Text = "Dec";
			// 
			// tbCCNumberOnROPane
			// 
			this.tbCCNumberOnROPane.Location = new System.Drawing.Point(72, 51);
			this.tbCCNumberOnROPane.Name = "tbCCNumberOnROPane";
			this.tbCCNumberOnROPane.Size = new System.Drawing.Size(176, 14);
			this.tbCCNumberOnROPane.TabIndex = 98;
			// 
			// xpLine4
			// 
			this.xpLine4.BackColor = System.Drawing.SystemColors.Control;
			this.xpLine4.Location = new System.Drawing.Point(340, 4);
			this.xpLine4.Name = "xpLine4";
			this.xpLine4.Size = new System.Drawing.Size(108, 11);
			this.xpLine4.TabIndex = 97;
			// 
			// lbBillingAddress2
			// 
			this.lbBillingAddress2.AutoSize = true;
			this.lbBillingAddress2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lbBillingAddress2.Location = new System.Drawing.Point(257, 3);
			this.lbBillingAddress2.Name = "lbBillingAddress2";
			this.lbBillingAddress2.Size = new System.Drawing.Size(77, 17);
			this.lbBillingAddress2.TabIndex = 96;
			this.lbBillingAddress2.Text = "Billing Address";
			// 
			// lbExp2
			// 
			this.lbExp2.Location = new System.Drawing.Point(26, 75);
			this.lbExp2.Name = "lbExp2";
			this.lbExp2.Size = new System.Drawing.Size(40, 14);
			this.lbExp2.TabIndex = 65;
			this.lbExp2.Text = "*Exp:";
			this.lbExp2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 23;
			this.label1.Text = "*Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbMethod
			// 
			this.lbMethod.Location = new System.Drawing.Point(11, 7);
			this.lbMethod.Name = "lbMethod";
			this.lbMethod.Size = new System.Drawing.Size(56, 16);
			this.lbMethod.TabIndex = 22;
			this.lbMethod.Text = "*Method:";
			this.lbMethod.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbDiscountNoValue
			// 
			this.lbDiscountNoValue.Location = new System.Drawing.Point(72, 123);
			this.lbDiscountNoValue.Name = "lbDiscountNoValue";
			this.lbDiscountNoValue.Size = new System.Drawing.Size(120, 16);
			this.lbDiscountNoValue.TabIndex = 20;
			// 
			// lbDiscountNo
			// 
			this.lbDiscountNo.Location = new System.Drawing.Point(11, 115);
			this.lbDiscountNo.Name = "lbDiscountNo";
			this.lbDiscountNo.Size = new System.Drawing.Size(55, 32);
			this.lbDiscountNo.TabIndex = 18;
			this.lbDiscountNo.Text = "Discount Card#:";
			this.lbDiscountNo.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lbCard
			// 
			this.lbCard.Location = new System.Drawing.Point(11, 51);
			this.lbCard.Name = "lbCard";
			this.lbCard.Size = new System.Drawing.Size(56, 14);
			this.lbCard.TabIndex = 11;
			this.lbCard.Text = "*Card #:";
			this.lbCard.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbCardType
			// 
			this.lbCardType.Location = new System.Drawing.Point(72, 8);
			this.lbCardType.Name = "lbCardType";
			this.lbCardType.Size = new System.Drawing.Size(184, 14);
			this.lbCardType.TabIndex = 9;
			this.lbCardType.Text = "label1";
			// 
			// lbNameOnCC
			// 
			this.lbNameOnCC.Location = new System.Drawing.Point(72, 28);
			this.lbNameOnCC.Name = "lbNameOnCC";
			this.lbNameOnCC.Size = new System.Drawing.Size(176, 14);
			this.lbNameOnCC.TabIndex = 10;
			this.lbNameOnCC.Text = "label2";
			// 
			// lbBillingAddressMultiline
			// 
			this.lbBillingAddressMultiline.Location = new System.Drawing.Point(275, 20);
			this.lbBillingAddressMultiline.Name = "lbBillingAddressMultiline";
			this.lbBillingAddressMultiline.Size = new System.Drawing.Size(168, 88);
			this.lbBillingAddressMultiline.TabIndex = 5;
			this.lbBillingAddressMultiline.Text = "label1";
			// 
			// lbReferenceNoValue
			// 
			this.lbReferenceNoValue.Location = new System.Drawing.Point(72, 96);
			this.lbReferenceNoValue.Name = "lbReferenceNoValue";
			this.lbReferenceNoValue.Size = new System.Drawing.Size(120, 16);
			this.lbReferenceNoValue.TabIndex = 19;
			// 
			// lbPaymentReferenceNo
			// 
			this.lbPaymentReferenceNo.Location = new System.Drawing.Point(-18, 96);
			this.lbPaymentReferenceNo.Name = "lbPaymentReferenceNo";
			this.lbPaymentReferenceNo.Size = new System.Drawing.Size(84, 16);
			this.lbPaymentReferenceNo.TabIndex = 17;
			this.lbPaymentReferenceNo.Text = "*Reference:";
			this.lbPaymentReferenceNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelVerticalSpacer1
			// 
			this.panelVerticalSpacer1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelVerticalSpacer1.Location = new System.Drawing.Point(160, 0);
			this.panelVerticalSpacer1.Name = "panelVerticalSpacer1";
			this.panelVerticalSpacer1.Size = new System.Drawing.Size(8, 198);
			this.panelVerticalSpacer1.TabIndex = 72;
			// 
			// panelCostHolder
			// 
			this.panelCostHolder.Controls.Add(this.gbCost);
			this.panelCostHolder.Controls.Add(this.label8);
			this.panelCostHolder.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelCostHolder.Location = new System.Drawing.Point(0, 0);
			this.panelCostHolder.Name = "panelCostHolder";
			this.panelCostHolder.Size = new System.Drawing.Size(160, 198);
			this.panelCostHolder.TabIndex = 70;
			// 
			// gbCost
			// 
			this.gbCost.Controls.Add(this.panelCostMain);
			this.gbCost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCost.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbCost.Location = new System.Drawing.Point(0, 0);
			this.gbCost.Name = "gbCost";
			this.gbCost.Size = new System.Drawing.Size(160, 182);
			this.gbCost.TabIndex = 3;
			this.gbCost.TabStop = false;
			this.gbCost.Text = "Price";
			// 
			// panelCostMain
			// 
			this.panelCostMain.Controls.Add(this.labelTotal);
			this.panelCostMain.Controls.Add(this.lbCostTax);
			this.panelCostMain.Controls.Add(this.lbCostShipping);
			this.panelCostMain.Controls.Add(this.lbCostOrder);
			this.panelCostMain.Controls.Add(this.labelTotalValue);
			this.panelCostMain.Controls.Add(this.lbCostTaxValue);
			this.panelCostMain.Controls.Add(this.lbCostShippingValue);
			this.panelCostMain.Controls.Add(this.lbCostOrderValue);
			this.panelCostMain.Controls.Add(this.panelTotalCost);
			this.panelCostMain.Location = new System.Drawing.Point(3, 17);
			this.panelCostMain.Name = "panelCostMain";
			this.panelCostMain.Size = new System.Drawing.Size(154, 112);
			this.panelCostMain.TabIndex = 2;
			// 
			// labelTotal
			// 
			this.labelTotal.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labelTotal.Location = new System.Drawing.Point(10, 88);
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.Size = new System.Drawing.Size(59, 14);
			this.labelTotal.TabIndex = 13;
			this.labelTotal.Text = "Total:";
			this.labelTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbCostTax
			// 
			this.lbCostTax.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbCostTax.Location = new System.Drawing.Point(9, 47);
			this.lbCostTax.Name = "lbCostTax";
			this.lbCostTax.Size = new System.Drawing.Size(59, 14);
			this.lbCostTax.TabIndex = 11;
			this.lbCostTax.Text = "Tax:";
			this.lbCostTax.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbCostShipping
			// 
			this.lbCostShipping.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbCostShipping.Location = new System.Drawing.Point(12, 29);
			this.lbCostShipping.Name = "lbCostShipping";
			this.lbCostShipping.Size = new System.Drawing.Size(59, 14);
			this.lbCostShipping.TabIndex = 10;
			this.lbCostShipping.Text = "Shipping:";
			this.lbCostShipping.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbCostOrder
			// 
			this.lbCostOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbCostOrder.Location = new System.Drawing.Point(9, 11);
			this.lbCostOrder.Name = "lbCostOrder";
			this.lbCostOrder.Size = new System.Drawing.Size(59, 14);
			this.lbCostOrder.TabIndex = 6;
			this.lbCostOrder.Text = "Order:";
			this.lbCostOrder.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelTotalValue
			// 
			this.labelTotalValue.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labelTotalValue.Location = new System.Drawing.Point(56, 88);
			this.labelTotalValue.Name = "labelTotalValue";
			this.labelTotalValue.Size = new System.Drawing.Size(89, 14);
			this.labelTotalValue.TabIndex = 14;
			this.labelTotalValue.Text = "$000.00";
			this.labelTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbCostTaxValue
			// 
			this.lbCostTaxValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbCostTaxValue.Location = new System.Drawing.Point(56, 47);
			this.lbCostTaxValue.Name = "lbCostTaxValue";
			this.lbCostTaxValue.Size = new System.Drawing.Size(89, 14);
			this.lbCostTaxValue.TabIndex = 12;
			this.lbCostTaxValue.Text = "000.00";
			this.lbCostTaxValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbCostShippingValue
			// 
			this.lbCostShippingValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbCostShippingValue.Location = new System.Drawing.Point(56, 29);
			this.lbCostShippingValue.Name = "lbCostShippingValue";
			this.lbCostShippingValue.Size = new System.Drawing.Size(89, 14);
			this.lbCostShippingValue.TabIndex = 9;
			this.lbCostShippingValue.Text = "000.00";
			this.lbCostShippingValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbCostOrderValue
			// 
			this.lbCostOrderValue.Location = new System.Drawing.Point(56, 11);
			this.lbCostOrderValue.Name = "lbCostOrderValue";
			this.lbCostOrderValue.Size = new System.Drawing.Size(89, 14);
			this.lbCostOrderValue.TabIndex = 7;
			this.lbCostOrderValue.Text = "000.00";
			this.lbCostOrderValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelTotalCost
			// 
			this.panelTotalCost.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.panelTotalCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTotalCost.DockPadding.Right = 1;
			this.panelTotalCost.Location = new System.Drawing.Point(5, 78);
			this.panelTotalCost.Name = "panelTotalCost";
			this.panelTotalCost.Size = new System.Drawing.Size(142, 32);
			this.panelTotalCost.TabIndex = 15;
			// 
			// label8
			// 
			this.label8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label8.Location = new System.Drawing.Point(0, 182);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(160, 16);
			this.label8.TabIndex = 68;
			this.label8.Text = "(* Required)";
			// 
			// gbDelivery
			// 
			this.gbDelivery.Controls.Add(this.panelDeliveryMain);
			this.gbDelivery.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbDelivery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbDelivery.Location = new System.Drawing.Point(0, 176);
			this.gbDelivery.Name = "gbDelivery";
			this.gbDelivery.Size = new System.Drawing.Size(625, 192);
			this.gbDelivery.TabIndex = 1;
			this.gbDelivery.TabStop = false;
			this.gbDelivery.Text = "Delivery";
			// 
			// panelDeliveryMain
			// 
			this.panelDeliveryMain.Controls.Add(this.panelDeliveryBottomSwapper);
			this.panelDeliveryMain.Controls.Add(this.panelDeliveryTopSwapper);
			this.panelDeliveryMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryMain.DockPadding.Left = 2;
			this.panelDeliveryMain.DockPadding.Right = 2;
			this.panelDeliveryMain.Location = new System.Drawing.Point(3, 17);
			this.panelDeliveryMain.Name = "panelDeliveryMain";
			this.panelDeliveryMain.Size = new System.Drawing.Size(619, 172);
			this.panelDeliveryMain.TabIndex = 0;
			// 
			// panelDeliveryBottomSwapper
			// 
			this.panelDeliveryBottomSwapper.Controls.Add(this.panelDeliveryPickup);
			this.panelDeliveryBottomSwapper.Controls.Add(this.panelDeliveryPriraVik);
			this.panelDeliveryBottomSwapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryBottomSwapper.Location = new System.Drawing.Point(2, 40);
			this.panelDeliveryBottomSwapper.Name = "panelDeliveryBottomSwapper";
			this.panelDeliveryBottomSwapper.Size = new System.Drawing.Size(615, 132);
			this.panelDeliveryBottomSwapper.TabIndex = 3;
			// 
			// panelDeliveryPickup
			// 
			this.panelDeliveryPickup.Controls.Add(this.panelDeliveryPickupEdit);
			this.panelDeliveryPickup.Controls.Add(this.panelDeliveryPickupRO);
			this.panelDeliveryPickup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryPickup.DockPadding.Left = 7;
			this.panelDeliveryPickup.Location = new System.Drawing.Point(0, 0);
			this.panelDeliveryPickup.Name = "panelDeliveryPickup";
			this.panelDeliveryPickup.Size = new System.Drawing.Size(615, 132);
			this.panelDeliveryPickup.TabIndex = 0;
			// 
			// panelDeliveryPickupEdit
			// 
			this.panelDeliveryPickupEdit.Controls.Add(this.panelPickupEditRightHandSide);
			this.panelDeliveryPickupEdit.Controls.Add(this.panelPickupEditLeft);
			this.panelDeliveryPickupEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryPickupEdit.Location = new System.Drawing.Point(7, 0);
			this.panelDeliveryPickupEdit.Name = "panelDeliveryPickupEdit";
			this.panelDeliveryPickupEdit.Size = new System.Drawing.Size(608, 132);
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
			this.panelPickupEditRightHandSide.Size = new System.Drawing.Size(249, 132);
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
			this.btnFindATalvolia.Click += new System.EventHandler(this.btnFindATalvolia_Click);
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
			this.lbTalvoliaProducedAt.Text = "PriraVik Kinko\'s location for Pick Up";
			this.lbTalvoliaProducedAt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelPickupEditLeft
			// 
			this.panelPickupEditLeft.Controls.Add(this.xpLine3);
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
			this.panelPickupEditLeft.Location = new System.Drawing.Point(247, 0);
			this.panelPickupEditLeft.Name = "panelPickupEditLeft";
			this.panelPickupEditLeft.Size = new System.Drawing.Size(361, 132);
			this.panelPickupEditLeft.TabIndex = 1;
			// 
			// xpLine3
			// 
			this.xpLine3.BackColor = System.Drawing.SystemColors.Control;
			this.xpLine3.Location = new System.Drawing.Point(73, 9);
			this.xpLine3.Name = "xpLine3";
			this.xpLine3.Size = new System.Drawing.Size(193, 11);
			this.xpLine3.TabIndex = 31;
			// 
			// lbPickupByPhone
			// 
			this.lbPickupByPhone.Location = new System.Drawing.Point(11, 58);
			this.lbPickupByPhone.Name = "lbPickupByPhone";
			this.lbPickupByPhone.Size = new System.Drawing.Size(56, 15);
			this.lbPickupByPhone.TabIndex = 30;
			this.lbPickupByPhone.Text = "*Phone:";
			this.lbPickupByPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbPickupByEmail
			// 
			this.lbPickupByEmail.Location = new System.Drawing.Point(13, 82);
			this.lbPickupByEmail.Name = "lbPickupByEmail";
			this.lbPickupByEmail.Size = new System.Drawing.Size(56, 15);
			this.lbPickupByEmail.TabIndex = 29;
			this.lbPickupByEmail.Text = "*Email:";
			this.lbPickupByEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbPickupByName
			// 
			this.lbPickupByName.Location = new System.Drawing.Point(12, 34);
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
			this.tbPickupByPhoneExt.Size = new System.Drawing.Size(49, 21);
			this.tbPickupByPhoneExt.TabIndex = 2;
			this.tbPickupByPhoneExt.Text = "";
			// 
			// tbPickupByEmail
			// 
			this.tbPickupByEmail.Location = new System.Drawing.Point(73, 79);
			this.tbPickupByEmail.MaxLength = 50;
			this.tbPickupByEmail.Name = "tbPickupByEmail";
			this.tbPickupByEmail.Size = new System.Drawing.Size(193, 21);
			this.tbPickupByEmail.TabIndex = 3;
			this.tbPickupByEmail.Text = "";
			// 
			// tbPickupByPhone
			// 
			this.tbPickupByPhone.Location = new System.Drawing.Point(73, 55);
			this.tbPickupByPhone.MaxLength = 15;
			this.tbPickupByPhone.Name = "tbPickupByPhone";
			this.tbPickupByPhone.Size = new System.Drawing.Size(112, 21);
			this.tbPickupByPhone.TabIndex = 1;
			this.tbPickupByPhone.Text = "";
			// 
			// lbPickupByPhoneExt
			// 
			this.lbPickupByPhoneExt.Location = new System.Drawing.Point(185, 58);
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
			this.lbPickupBy.Size = new System.Drawing.Size(57, 17);
			this.lbPickupBy.TabIndex = 26;
			this.lbPickupBy.Text = "Pick Up By";
			// 
			// btnApplyDeliveryPickup
			// 
			this.btnApplyDeliveryPickup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnApplyDeliveryPickup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApplyDeliveryPickup.Location = new System.Drawing.Point(289, 104);
			this.btnApplyDeliveryPickup.Name = "btnApplyDeliveryPickup";
			this.btnApplyDeliveryPickup.Size = new System.Drawing.Size(65, 20);
			this.btnApplyDeliveryPickup.TabIndex = 6;
			this.btnApplyDeliveryPickup.Text = APPLY_CAPTION;
			this.btnApplyDeliveryPickup.Click += new System.EventHandler(this.btnApplyDeliveryPickup_Click);
			// 
			// panelDeliveryPickupRO
			// 
			this.panelDeliveryPickupRO.Controls.Add(this.lbPickupByContactInfo);
			this.panelDeliveryPickupRO.Controls.Add(this.lbFor);
			this.panelDeliveryPickupRO.Controls.Add(this.lbTalvoliaProducedAt2);
			this.panelDeliveryPickupRO.Controls.Add(this.btnDeliveryPickup);
			this.panelDeliveryPickupRO.Controls.Add(this.lbTalvoliaProducedAtAddress);
			this.panelDeliveryPickupRO.Controls.Add(this.lbTalvoliaProducedAtName);
			this.panelDeliveryPickupRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryPickupRO.Location = new System.Drawing.Point(7, 0);
			this.panelDeliveryPickupRO.Name = "panelDeliveryPickupRO";
			this.panelDeliveryPickupRO.Size = new System.Drawing.Size(608, 132);
			this.panelDeliveryPickupRO.TabIndex = 1;
			// 
			// lbPickupByContactInfo
			// 
			this.lbPickupByContactInfo.Location = new System.Drawing.Point(312, 32);
			this.lbPickupByContactInfo.Name = "lbPickupByContactInfo";
			this.lbPickupByContactInfo.Size = new System.Drawing.Size(216, 90);
			this.lbPickupByContactInfo.TabIndex = 12;
			this.lbPickupByContactInfo.Text = "label1";
			// 
			// lbFor
			// 
			this.lbFor.Caption = "Pick Up By";
			this.lbFor.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lbFor.LineIdentWidth = 4;
			this.lbFor.Location = new System.Drawing.Point(296, 8);
			this.lbFor.Name = "lbFor";
			this.lbFor.Size = new System.Drawing.Size(232, 17);
			this.lbFor.TabIndex = 7;
			// 
			// lbTalvoliaProducedAt2
			// 
			this.lbTalvoliaProducedAt2.Caption = "PriraVik Kinko\'s Location for Pick Up";
			this.lbTalvoliaProducedAt2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lbTalvoliaProducedAt2.LineIdentWidth = 6;
			this.lbTalvoliaProducedAt2.Location = new System.Drawing.Point(8, 8);
			this.lbTalvoliaProducedAt2.Name = "lbTalvoliaProducedAt2";
			this.lbTalvoliaProducedAt2.Size = new System.Drawing.Size(237, 17);
			this.lbTalvoliaProducedAt2.TabIndex = 6;
			// 
			// btnDeliveryPickup
			// 
			this.btnDeliveryPickup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnDeliveryPickup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeliveryPickup.Location = new System.Drawing.Point(536, 104);
			this.btnDeliveryPickup.Name = "btnDeliveryPickup";
			this.btnDeliveryPickup.Size = new System.Drawing.Size(65, 20);
			this.btnDeliveryPickup.TabIndex = 1;
			this.btnDeliveryPickup.Text = EDIT_CAPTION;
			this.btnDeliveryPickup.Click += new System.EventHandler(this.btnDeliveryPickup_Click);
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
			this.lbTalvoliaProducedAtName.Size = new System.Drawing.Size(218, 14);
			this.lbTalvoliaProducedAtName.TabIndex = 5;
			this.lbTalvoliaProducedAtName.Text = "label1";
			// 
			// panelDeliveryPriraVik
			// 
			this.panelDeliveryPriraVik.Controls.Add(this.panelDeliveryPriraVikEdit);
			this.panelDeliveryPriraVik.Controls.Add(this.panelDeliveryPriraVikRO);
			this.panelDeliveryPriraVik.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryPriraVik.DockPadding.Left = 7;
			this.panelDeliveryPriraVik.Location = new System.Drawing.Point(0, 0);
			this.panelDeliveryPriraVik.Name = "panelDeliveryPriraVik";
			this.panelDeliveryPriraVik.Size = new System.Drawing.Size(615, 132);
			this.panelDeliveryPriraVik.TabIndex = 1;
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
			this.panelDeliveryPriraVikEdit.Size = new System.Drawing.Size(608, 132);
			this.panelDeliveryPriraVikEdit.TabIndex = 2;
			// 
			// btnApplyDeliveryPriraVik
			// 
			this.btnApplyDeliveryPriraVik.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnApplyDeliveryPriraVik.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApplyDeliveryPriraVik.Location = new System.Drawing.Point(536, 104);
			this.btnApplyDeliveryPriraVik.Name = "btnApplyDeliveryPriraVik";
			this.btnApplyDeliveryPriraVik.Size = new System.Drawing.Size(65, 20);
			this.btnApplyDeliveryPriraVik.TabIndex = 12;
			this.btnApplyDeliveryPriraVik.Text = APPLY_CAPTION;
			this.btnApplyDeliveryPriraVik.Click += new System.EventHandler(this.btnApplyDeliveryPriraVik_Click);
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
			this.tbShipToPhoneExt.Size = new System.Drawing.Size(48, 21);
			this.tbShipToPhoneExt.TabIndex = 9;
			this.tbShipToPhoneExt.Text = "";
			// 
			// tbShipToZipPlus4
			// 
			this.tbShipToZipPlus4.Location = new System.Drawing.Point(472, 32);
			this.tbShipToZipPlus4.MaxLength = 4;
			this.tbShipToZipPlus4.Name = "tbShipToZipPlus4";
			this.tbShipToZipPlus4.Size = new System.Drawing.Size(40, 21);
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
			this.tbShipToZip.Size = new System.Drawing.Size(48, 21);
			this.tbShipToZip.TabIndex = 6;
			this.tbShipToZip.Text = "";
			// 
			// tbShipToEmail
			// 
			this.tbShipToEmail.Location = new System.Drawing.Point(320, 80);
			this.tbShipToEmail.MaxLength = 80;
			this.tbShipToEmail.Name = "tbShipToEmail";
			this.tbShipToEmail.Size = new System.Drawing.Size(192, 21);
			this.tbShipToEmail.TabIndex = 10;
			this.tbShipToEmail.Text = "";
			// 
			// tbShipToPhone
			// 
			this.tbShipToPhone.Location = new System.Drawing.Point(320, 56);
			this.tbShipToPhone.MaxLength = 15;
			this.tbShipToPhone.Name = "tbShipToPhone";
			this.tbShipToPhone.Size = new System.Drawing.Size(112, 21);
			this.tbShipToPhone.TabIndex = 8;
			this.tbShipToPhone.Text = "";
			// 
			// tbShipToCity
			// 
			this.tbShipToCity.Location = new System.Drawing.Point(320, 8);
			this.tbShipToCity.MaxLength = 80;
			this.tbShipToCity.Name = "tbShipToCity";
			this.tbShipToCity.Size = new System.Drawing.Size(192, 21);
			this.tbShipToCity.TabIndex = 4;
			this.tbShipToCity.Text = "";
			// 
			// tbShipToAddress2
			// 
			this.tbShipToAddress2.Location = new System.Drawing.Point(72, 80);
			this.tbShipToAddress2.MaxLength = 80;
			this.tbShipToAddress2.Name = "tbShipToAddress2";
			this.tbShipToAddress2.Size = new System.Drawing.Size(176, 21);
			this.tbShipToAddress2.TabIndex = 3;
			this.tbShipToAddress2.Text = "";
			// 
			// tbShipToAddress
			// 
			this.tbShipToAddress.Location = new System.Drawing.Point(72, 56);
			this.tbShipToAddress.MaxLength = 80;
			this.tbShipToAddress.Name = "tbShipToAddress";
			this.tbShipToAddress.Size = new System.Drawing.Size(176, 21);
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
			this.tbShipToCompany.Size = new System.Drawing.Size(176, 21);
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
			this.lbShipToEmail.Location = new System.Drawing.Point(267, 82);
			this.lbShipToEmail.Name = "lbShipToEmail";
			this.lbShipToEmail.Size = new System.Drawing.Size(48, 16);
			this.lbShipToEmail.TabIndex = 37;
			this.lbShipToEmail.Text = "*Email:";
			this.lbShipToEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToPhone
			// 
			this.lbShipToPhone.Location = new System.Drawing.Point(265, 58);
			this.lbShipToPhone.Name = "lbShipToPhone";
			this.lbShipToPhone.Size = new System.Drawing.Size(48, 16);
			this.lbShipToPhone.TabIndex = 36;
			this.lbShipToPhone.Text = "*Phone:";
			this.lbShipToPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToExt
			// 
			this.lbShipToExt.Location = new System.Drawing.Point(440, 58);
			this.lbShipToExt.Name = "lbShipToExt";
			this.lbShipToExt.Size = new System.Drawing.Size(24, 16);
			this.lbShipToExt.TabIndex = 35;
			this.lbShipToExt.Text = "Ext:";
			this.lbShipToExt.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToZip
			// 
			this.lbShipToZip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbShipToZip.Location = new System.Drawing.Point(360, 34);
			this.lbShipToZip.Name = "lbShipToZip";
			this.lbShipToZip.Size = new System.Drawing.Size(32, 16);
			this.lbShipToZip.TabIndex = 34;
			this.lbShipToZip.Text = "*Zip:";
			this.lbShipToZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToState
			// 
			this.lbShipToState.Location = new System.Drawing.Point(264, 34);
			this.lbShipToState.Name = "lbShipToState";
			this.lbShipToState.Size = new System.Drawing.Size(48, 16);
			this.lbShipToState.TabIndex = 33;
			this.lbShipToState.Text = "*State:";
			this.lbShipToState.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToCity
			// 
			this.lbShipToCity.Location = new System.Drawing.Point(264, 10);
			this.lbShipToCity.Name = "lbShipToCity";
			this.lbShipToCity.Size = new System.Drawing.Size(48, 16);
			this.lbShipToCity.TabIndex = 32;
			this.lbShipToCity.Text = "*City:";
			this.lbShipToCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToAddress
			// 
			this.lbShipToAddress.Location = new System.Drawing.Point(0, 58);
			this.lbShipToAddress.Name = "lbShipToAddress";
			this.lbShipToAddress.Size = new System.Drawing.Size(64, 16);
			this.lbShipToAddress.TabIndex = 31;
			this.lbShipToAddress.Text = "*Address:";
			this.lbShipToAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipToCompany
			// 
			this.lbShipToCompany.Location = new System.Drawing.Point(1, 34);
			this.lbShipToCompany.Name = "lbShipToCompany";
			this.lbShipToCompany.Size = new System.Drawing.Size(64, 16);
			this.lbShipToCompany.TabIndex = 30;
			this.lbShipToCompany.Text = "Company:";
			this.lbShipToCompany.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbShipTo
			// 
			this.lbShipTo.Location = new System.Drawing.Point(2, 10);
			this.lbShipTo.Name = "lbShipTo";
			this.lbShipTo.Size = new System.Drawing.Size(64, 16);
			this.lbShipTo.TabIndex = 28;
			this.lbShipTo.Text = "*Ship To:";
			this.lbShipTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelDeliveryPriraVikRO
			// 
			this.panelDeliveryPriraVikRO.Controls.Add(this.xpLine6);
			this.panelDeliveryPriraVikRO.Controls.Add(this.lbShipToAddressMultiLine);
			this.panelDeliveryPriraVikRO.Controls.Add(this.lbShipTo2);
			this.panelDeliveryPriraVikRO.Controls.Add(this.btnDeliveryPriraVik);
			this.panelDeliveryPriraVikRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryPriraVikRO.Location = new System.Drawing.Point(7, 0);
			this.panelDeliveryPriraVikRO.Name = "panelDeliveryPriraVikRO";
			this.panelDeliveryPriraVikRO.Size = new System.Drawing.Size(608, 132);
			this.panelDeliveryPriraVikRO.TabIndex = 1;
			// 
			// xpLine6
			// 
			this.xpLine6.BackColor = System.Drawing.SystemColors.Control;
			this.xpLine6.Location = new System.Drawing.Point(54, 8);
			this.xpLine6.Name = "xpLine6";
			this.xpLine6.Size = new System.Drawing.Size(186, 15);
			this.xpLine6.TabIndex = 71;
			// 
			// lbShipToAddressMultiLine
			// 
			this.lbShipToAddressMultiLine.Location = new System.Drawing.Point(16, 26);
			this.lbShipToAddressMultiLine.Name = "lbShipToAddressMultiLine";
			this.lbShipToAddressMultiLine.Size = new System.Drawing.Size(224, 97);
			this.lbShipToAddressMultiLine.TabIndex = 70;
			this.lbShipToAddressMultiLine.Text = "label1";
			// 
			// lbShipTo2
			// 
			this.lbShipTo2.Location = new System.Drawing.Point(-16, 9);
			this.lbShipTo2.Name = "lbShipTo2";
			this.lbShipTo2.Size = new System.Drawing.Size(64, 15);
			this.lbShipTo2.TabIndex = 54;
			this.lbShipTo2.Text = "Ship To";
			this.lbShipTo2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnDeliveryPriraVik
			// 
			this.btnDeliveryPriraVik.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnDeliveryPriraVik.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeliveryPriraVik.Location = new System.Drawing.Point(536, 104);
			this.btnDeliveryPriraVik.Name = "btnDeliveryPriraVik";
			this.btnDeliveryPriraVik.Size = new System.Drawing.Size(65, 20);
			this.btnDeliveryPriraVik.TabIndex = 2;
			this.btnDeliveryPriraVik.Text = EDIT_CAPTION;
			this.btnDeliveryPriraVik.Click += new System.EventHandler(this.btnDeliveryPriraVik_Click);
			// 
			// panelDeliveryTopSwapper
			// 
			this.panelDeliveryTopSwapper.Controls.Add(this.panelDeliveryTopEdit);
			this.panelDeliveryTopSwapper.Controls.Add(this.panelDeliveryTopRO);
			this.panelDeliveryTopSwapper.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDeliveryTopSwapper.Location = new System.Drawing.Point(2, 0);
			this.panelDeliveryTopSwapper.Name = "panelDeliveryTopSwapper";
			this.panelDeliveryTopSwapper.Size = new System.Drawing.Size(615, 40);
			this.panelDeliveryTopSwapper.TabIndex = 2;
			// 
			// panelDeliveryTopEdit
			// 
			this.panelDeliveryTopEdit.Controls.Add(this.panelDeliveryTopEditModeRightHandSwapper);
			this.panelDeliveryTopEdit.Controls.Add(this.panelDeliveryTopLeftCBHolder);
			this.panelDeliveryTopEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryTopEdit.Location = new System.Drawing.Point(0, 0);
			this.panelDeliveryTopEdit.Name = "panelDeliveryTopEdit";
			this.panelDeliveryTopEdit.Size = new System.Drawing.Size(615, 40);
			this.panelDeliveryTopEdit.TabIndex = 2;
			// 
			// panelDeliveryTopEditModeRightHandSwapper
			// 
			this.panelDeliveryTopEditModeRightHandSwapper.Controls.Add(this.panelPriraVikPriorityEdit);
			this.panelDeliveryTopEditModeRightHandSwapper.Controls.Add(this.panelPickupRequestedByEdit);
			this.panelDeliveryTopEditModeRightHandSwapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryTopEditModeRightHandSwapper.Location = new System.Drawing.Point(154, 0);
			this.panelDeliveryTopEditModeRightHandSwapper.Name = "panelDeliveryTopEditModeRightHandSwapper";
			this.panelDeliveryTopEditModeRightHandSwapper.Size = new System.Drawing.Size(461, 40);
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
			this.panelPriraVikPriorityEdit.Size = new System.Drawing.Size(461, 40);
			this.panelPriraVikPriorityEdit.TabIndex = 2;
			// 
			// lbPriorityDescription
			// 
			this.lbPriorityDescription.Location = new System.Drawing.Point(178, -2);
			this.lbPriorityDescription.Name = "lbPriorityDescription";
			this.lbPriorityDescription.Size = new System.Drawing.Size(285, 41);
			this.lbPriorityDescription.TabIndex = 67;
			this.lbPriorityDescription.Text = "-Priority Description Edit Mode goes here in two lines-";
			// 
			// cbPriraVikPriority
			// 
			this.cbPriraVikPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPriraVikPriority.Location = new System.Drawing.Point(56, 1);
			this.cbPriraVikPriority.Name = "cbPriraVikPriority";
			this.cbPriraVikPriority.Size = new System.Drawing.Size(120, 21);
			this.cbPriraVikPriority.TabIndex = 0;
			// 
			// lbPriority
			// 
			this.lbPriority.Location = new System.Drawing.Point(0, 3);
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
			this.dtPickupDate.Size = new System.Drawing.Size(104, 21);
			this.dtPickupDate.TabIndex = 0;
			this.dtPickupDate.Value = new System.DateTime(2004, 5, 12, 0, 0, 0, 0);
			// 
			// lbNeedBy
			// 
			this.lbNeedBy.Location = new System.Drawing.Point(8, 12);
			this.lbNeedBy.Name = "lbNeedBy";
			this.lbNeedBy.Size = new System.Drawing.Size(136, 23);
			this.lbNeedBy.TabIndex = 3;
			this.lbNeedBy.Text = "Requested Pick Up Time:";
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
                                                                 "Pick up at PriraVik Kinko\'s",
                                                                 "Ship via PriraVik"});
			this.cbPickupOrPriraVik.Location = new System.Drawing.Point(8, 1);
			this.cbPickupOrPriraVik.Name = "cbPickupOrPriraVik";
			this.cbPickupOrPriraVik.Size = new System.Drawing.Size(144, 21);
			this.cbPickupOrPriraVik.TabIndex = 4;
			// 
			// panelDeliveryTopRO
			// 
			this.panelDeliveryTopRO.Controls.Add(this.lbPriorityDescriptionValue2);
			this.panelDeliveryTopRO.Controls.Add(this.lbPickUporPriravikValue);
			this.panelDeliveryTopRO.Controls.Add(this.lbPriorityValue);
			this.panelDeliveryTopRO.Controls.Add(this.lbNeedByValue);
			this.panelDeliveryTopRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDeliveryTopRO.Location = new System.Drawing.Point(0, 0);
			this.panelDeliveryTopRO.Name = "panelDeliveryTopRO";
			this.panelDeliveryTopRO.Size = new System.Drawing.Size(615, 40);
			this.panelDeliveryTopRO.TabIndex = 0;
			// 
			// lbPriorityDescriptionValue2
			// 
			this.lbPriorityDescriptionValue2.Location = new System.Drawing.Point(16, 13);
			this.lbPriorityDescriptionValue2.Name = "lbPriorityDescriptionValue2";
			this.lbPriorityDescriptionValue2.Size = new System.Drawing.Size(584, 40);
			this.lbPriorityDescriptionValue2.TabIndex = 65;
			this.lbPriorityDescriptionValue2.Text = "-Priority Description RO Mode goes here in one line-";
			// 
			// lbPickUporPriravikValue
			// 
			this.lbPickUporPriravikValue.Location = new System.Drawing.Point(12, 0);
			this.lbPickUporPriravikValue.Name = "lbPickUporPriravikValue";
			this.lbPickUporPriravikValue.Size = new System.Drawing.Size(180, 16);
			this.lbPickUporPriravikValue.TabIndex = 0;
			this.lbPickUporPriravikValue.Text = "Pick Up or PriraVik Value goes here";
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
			// lbNeedByValue
			// 
			this.lbNeedByValue.Location = new System.Drawing.Point(200, 3);
			this.lbNeedByValue.Name = "lbNeedByValue";
			this.lbNeedByValue.Size = new System.Drawing.Size(344, 14);
			this.lbNeedByValue.TabIndex = 11;
			this.lbNeedByValue.Text = "Request by [Date] value goes here";
			// 
			// gbOrder
			// 
			this.gbOrder.Controls.Add(this.panelOrderMain);
			this.gbOrder.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbOrder.Location = new System.Drawing.Point(0, 0);
			this.gbOrder.Name = "gbOrder";
			this.gbOrder.Size = new System.Drawing.Size(625, 176);
			this.gbOrder.TabIndex = 0;
			this.gbOrder.TabStop = false;
			this.gbOrder.Text = "Order";
			// 
			// panelOrderMain
			// 
			this.panelOrderMain.Controls.Add(this.panelOrdersSwappingSpace);
			this.panelOrderMain.Controls.Add(this.panelOrderHeadings);
			this.panelOrderMain.Controls.Add(this.panelOrderTop);
			this.panelOrderMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOrderMain.DockPadding.Top = 7;
			this.panelOrderMain.Location = new System.Drawing.Point(3, 17);
			this.panelOrderMain.Name = "panelOrderMain";
			this.panelOrderMain.Size = new System.Drawing.Size(619, 156);
			this.panelOrderMain.TabIndex = 1;
			// 
			// panelOrdersSwappingSpace
			// 
			this.panelOrdersSwappingSpace.Controls.Add(this.btnEditOrders);
			this.panelOrdersSwappingSpace.Controls.Add(this.panelOrderRO);
			this.panelOrdersSwappingSpace.Controls.Add(this.panelOrderEdit);
			this.panelOrdersSwappingSpace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOrdersSwappingSpace.Location = new System.Drawing.Point(0, 55);
			this.panelOrdersSwappingSpace.Name = "panelOrdersSwappingSpace";
			this.panelOrdersSwappingSpace.Size = new System.Drawing.Size(619, 101);
			this.panelOrdersSwappingSpace.TabIndex = 4;
			// 
			// btnEditOrders
			// 
			this.btnEditOrders.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnEditOrders.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnEditOrders.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEditOrders.Location = new System.Drawing.Point(545, 72);
			this.btnEditOrders.Name = "btnEditOrders";
			this.btnEditOrders.Size = new System.Drawing.Size(65, 20);
			this.btnEditOrders.TabIndex = 4;
			this.btnEditOrders.Text = EDIT_CAPTION;
			this.btnEditOrders.Click += new System.EventHandler(this.btnEditOrders_Click);
			// 
			// panelOrderRO
			// 
			this.panelOrderRO.Controls.Add(this.panelBindingOptionsRO);
			this.panelOrderRO.Controls.Add(this.panelPrintingOptionsRO);
			this.panelOrderRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOrderRO.Location = new System.Drawing.Point(0, 0);
			this.panelOrderRO.Name = "panelOrderRO";
			this.panelOrderRO.Size = new System.Drawing.Size(619, 101);
			this.panelOrderRO.TabIndex = 3;
			// 
			// panelBindingOptionsRO
			// 
			this.panelBindingOptionsRO.Controls.Add(this.lbBindingOptionsBackCoverValue);
			this.panelBindingOptionsRO.Controls.Add(this.lbBindingOptionsBackColorValue);
			this.panelBindingOptionsRO.Controls.Add(this.lbBindingOptionsFrontColorValue);
			this.panelBindingOptionsRO.Controls.Add(this.lbBindingOptionsFrontCoverValue);
			this.panelBindingOptionsRO.Controls.Add(this.lbBindingOptionsTypeValue);
			this.panelBindingOptionsRO.Controls.Add(this.lbBindingOptionsFrontCoverRO);
			this.panelBindingOptionsRO.Controls.Add(this.lbBindingOptionsBackCoverRO);
			this.panelBindingOptionsRO.Controls.Add(this.lbBindingOptionsBackColorRO);
			this.panelBindingOptionsRO.Controls.Add(this.lbBindingOptionsFrontColorRO);
			this.panelBindingOptionsRO.Controls.Add(this.lbBindingOptionsTypeRO);
			this.panelBindingOptionsRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBindingOptionsRO.Location = new System.Drawing.Point(252, 0);
			this.panelBindingOptionsRO.Name = "panelBindingOptionsRO";
			this.panelBindingOptionsRO.Size = new System.Drawing.Size(367, 101);
			this.panelBindingOptionsRO.TabIndex = 6;
			// 
			// lbBindingOptionsBackCoverValue
			// 
			this.lbBindingOptionsBackCoverValue.Location = new System.Drawing.Point(92, 56);
			this.lbBindingOptionsBackCoverValue.Name = "lbBindingOptionsBackCoverValue";
			this.lbBindingOptionsBackCoverValue.Size = new System.Drawing.Size(72, 16);
			this.lbBindingOptionsBackCoverValue.TabIndex = 32;
			this.lbBindingOptionsBackCoverValue.Text = "Value";
			// 
			// lbBindingOptionsBackColorValue
			// 
			this.lbBindingOptionsBackColorValue.Location = new System.Drawing.Point(214, 56);
			this.lbBindingOptionsBackColorValue.Name = "lbBindingOptionsBackColorValue";
			this.lbBindingOptionsBackColorValue.Size = new System.Drawing.Size(72, 16);
			this.lbBindingOptionsBackColorValue.TabIndex = 31;
			this.lbBindingOptionsBackColorValue.Text = "Value";
			this.lbBindingOptionsBackColorValue.TextChanged += new System.EventHandler(this.lbBindingOptionsBackColorValue_TextChanged);
			// 
			// lbBindingOptionsFrontColorValue
			// 
			this.lbBindingOptionsFrontColorValue.Location = new System.Drawing.Point(214, 32);
			this.lbBindingOptionsFrontColorValue.Name = "lbBindingOptionsFrontColorValue";
			this.lbBindingOptionsFrontColorValue.Size = new System.Drawing.Size(72, 16);
			this.lbBindingOptionsFrontColorValue.TabIndex = 30;
			this.lbBindingOptionsFrontColorValue.Text = "Value";
			this.lbBindingOptionsFrontColorValue.TextChanged += new System.EventHandler(this.lbBindingOptionsFrontColorValue_TextChanged);
			// 
			// lbBindingOptionsFrontCoverValue
			// 
			this.lbBindingOptionsFrontCoverValue.Location = new System.Drawing.Point(92, 32);
			this.lbBindingOptionsFrontCoverValue.Name = "lbBindingOptionsFrontCoverValue";
			this.lbBindingOptionsFrontCoverValue.Size = new System.Drawing.Size(72, 16);
			this.lbBindingOptionsFrontCoverValue.TabIndex = 29;
			this.lbBindingOptionsFrontCoverValue.Text = "Value";
			// 
			// lbBindingOptionsTypeValue
			// 
			this.lbBindingOptionsTypeValue.Location = new System.Drawing.Point(92, 8);
			this.lbBindingOptionsTypeValue.Name = "lbBindingOptionsTypeValue";
			this.lbBindingOptionsTypeValue.Size = new System.Drawing.Size(112, 16);
			this.lbBindingOptionsTypeValue.TabIndex = 0;
			this.lbBindingOptionsTypeValue.Text = "Value";
			// 
			// lbBindingOptionsFrontCoverRO
			// 
			this.lbBindingOptionsFrontCoverRO.Location = new System.Drawing.Point(10, 32);
			this.lbBindingOptionsFrontCoverRO.Name = "lbBindingOptionsFrontCoverRO";
			this.lbBindingOptionsFrontCoverRO.Size = new System.Drawing.Size(69, 16);
			this.lbBindingOptionsFrontCoverRO.TabIndex = 26;
			this.lbBindingOptionsFrontCoverRO.Text = "Front Cover:";
			this.lbBindingOptionsFrontCoverRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbBindingOptionsBackCoverRO
			// 
			this.lbBindingOptionsBackCoverRO.Location = new System.Drawing.Point(12, 56);
			this.lbBindingOptionsBackCoverRO.Name = "lbBindingOptionsBackCoverRO";
			this.lbBindingOptionsBackCoverRO.Size = new System.Drawing.Size(69, 16);
			this.lbBindingOptionsBackCoverRO.TabIndex = 25;
			this.lbBindingOptionsBackCoverRO.Text = "Back Cover:";
			this.lbBindingOptionsBackCoverRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbBindingOptionsBackColorRO
			// 
			this.lbBindingOptionsBackColorRO.Location = new System.Drawing.Point(166, 56);
			this.lbBindingOptionsBackColorRO.Name = "lbBindingOptionsBackColorRO";
			this.lbBindingOptionsBackColorRO.Size = new System.Drawing.Size(40, 16);
			this.lbBindingOptionsBackColorRO.TabIndex = 24;
			this.lbBindingOptionsBackColorRO.Text = "Color:";
			this.lbBindingOptionsBackColorRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbBindingOptionsFrontColorRO
			// 
			this.lbBindingOptionsFrontColorRO.Location = new System.Drawing.Point(166, 32);
			this.lbBindingOptionsFrontColorRO.Name = "lbBindingOptionsFrontColorRO";
			this.lbBindingOptionsFrontColorRO.Size = new System.Drawing.Size(40, 16);
			this.lbBindingOptionsFrontColorRO.TabIndex = 23;
			this.lbBindingOptionsFrontColorRO.Text = "Color:";
			this.lbBindingOptionsFrontColorRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbBindingOptionsTypeRO
			// 
			this.lbBindingOptionsTypeRO.Location = new System.Drawing.Point(39, 8);
			this.lbBindingOptionsTypeRO.Name = "lbBindingOptionsTypeRO";
			this.lbBindingOptionsTypeRO.Size = new System.Drawing.Size(40, 16);
			this.lbBindingOptionsTypeRO.TabIndex = 22;
			this.lbBindingOptionsTypeRO.Text = "Type:";
			this.lbBindingOptionsTypeRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelPrintingOptionsRO
			// 
			this.panelPrintingOptionsRO.Controls.Add(this.lbPrintingOptionsPaperTypeValue);
			this.panelPrintingOptionsRO.Controls.Add(this.lbPrintingOptionsSidesValue);
			this.panelPrintingOptionsRO.Controls.Add(this.lbPrintingOptionsColorValue);
			this.panelPrintingOptionsRO.Controls.Add(this.lbPrintingOptionsColorRO);
			this.panelPrintingOptionsRO.Controls.Add(this.lbPrintingOptionsSidesRO);
			this.panelPrintingOptionsRO.Controls.Add(this.lbPrintingOptionsPaperTypeRO);
			this.panelPrintingOptionsRO.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelPrintingOptionsRO.Location = new System.Drawing.Point(0, 0);
			this.panelPrintingOptionsRO.Name = "panelPrintingOptionsRO";
			this.panelPrintingOptionsRO.Size = new System.Drawing.Size(252, 101);
			this.panelPrintingOptionsRO.TabIndex = 2;
			// 
			// lbPrintingOptionsPaperTypeValue
			// 
			this.lbPrintingOptionsPaperTypeValue.Location = new System.Drawing.Point(100, 32);
			this.lbPrintingOptionsPaperTypeValue.Name = "lbPrintingOptionsPaperTypeValue";
			this.lbPrintingOptionsPaperTypeValue.Size = new System.Drawing.Size(143, 16);
			this.lbPrintingOptionsPaperTypeValue.TabIndex = 2;
			this.lbPrintingOptionsPaperTypeValue.Text = "Value";
			// 
			// lbPrintingOptionsSidesValue
			// 
			this.lbPrintingOptionsSidesValue.Location = new System.Drawing.Point(100, 56);
			this.lbPrintingOptionsSidesValue.Name = "lbPrintingOptionsSidesValue";
			this.lbPrintingOptionsSidesValue.Size = new System.Drawing.Size(143, 16);
			this.lbPrintingOptionsSidesValue.TabIndex = 1;
			this.lbPrintingOptionsSidesValue.Text = "Value";
			// 
			// lbPrintingOptionsColorValue
			// 
			this.lbPrintingOptionsColorValue.Location = new System.Drawing.Point(100, 8);
			this.lbPrintingOptionsColorValue.Name = "lbPrintingOptionsColorValue";
			this.lbPrintingOptionsColorValue.Size = new System.Drawing.Size(143, 16);
			this.lbPrintingOptionsColorValue.TabIndex = 0;
			this.lbPrintingOptionsColorValue.Text = "Value";
			// 
			// lbPrintingOptionsColorRO
			// 
			this.lbPrintingOptionsColorRO.Location = new System.Drawing.Point(46, 8);
			this.lbPrintingOptionsColorRO.Name = "lbPrintingOptionsColorRO";
			this.lbPrintingOptionsColorRO.Size = new System.Drawing.Size(37, 16);
			this.lbPrintingOptionsColorRO.TabIndex = 14;
			this.lbPrintingOptionsColorRO.Text = "Color:";
			// 
			// lbPrintingOptionsSidesRO
			// 
			this.lbPrintingOptionsSidesRO.Location = new System.Drawing.Point(46, 56);
			this.lbPrintingOptionsSidesRO.Name = "lbPrintingOptionsSidesRO";
			this.lbPrintingOptionsSidesRO.Size = new System.Drawing.Size(39, 16);
			this.lbPrintingOptionsSidesRO.TabIndex = 13;
			this.lbPrintingOptionsSidesRO.Text = "Sides:";
			// 
			// lbPrintingOptionsPaperTypeRO
			// 
			this.lbPrintingOptionsPaperTypeRO.Location = new System.Drawing.Point(16, 32);
			this.lbPrintingOptionsPaperTypeRO.Name = "lbPrintingOptionsPaperTypeRO";
			this.lbPrintingOptionsPaperTypeRO.Size = new System.Drawing.Size(67, 16);
			this.lbPrintingOptionsPaperTypeRO.TabIndex = 10;
			this.lbPrintingOptionsPaperTypeRO.Text = "Paper Type:";
			// 
			// panelOrderEdit
			// 
			this.panelOrderEdit.Controls.Add(this.panelBindingOptionsEdit);
			this.panelOrderEdit.Controls.Add(this.panelPrintingOptionsEdit);
			this.panelOrderEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOrderEdit.Location = new System.Drawing.Point(0, 0);
			this.panelOrderEdit.Name = "panelOrderEdit";
			this.panelOrderEdit.Size = new System.Drawing.Size(619, 101);
			this.panelOrderEdit.TabIndex = 4;
			// 
			// panelBindingOptionsEdit
			// 
			this.panelBindingOptionsEdit.Controls.Add(this.lbBindingOptionsFront);
			this.panelBindingOptionsEdit.Controls.Add(this.lbBindingOptionsBackColor);
			this.panelBindingOptionsEdit.Controls.Add(this.lbBindingOptionsColor);
			this.panelBindingOptionsEdit.Controls.Add(this.lbBindingOptionsType);
			this.panelBindingOptionsEdit.Controls.Add(this.cbFrontCoverColor);
			this.panelBindingOptionsEdit.Controls.Add(this.cbFrontCover);
			this.panelBindingOptionsEdit.Controls.Add(this.cbBinding);
			this.panelBindingOptionsEdit.Controls.Add(this.cbBackCoverColor);
			this.panelBindingOptionsEdit.Controls.Add(this.cbBackCover);
			this.panelBindingOptionsEdit.Controls.Add(this.lbBindingOptionsBack);
			this.panelBindingOptionsEdit.Location = new System.Drawing.Point(264, 0);
			this.panelBindingOptionsEdit.Name = "panelBindingOptionsEdit";
			this.panelBindingOptionsEdit.Size = new System.Drawing.Size(292, 107);
			this.panelBindingOptionsEdit.TabIndex = 1;
			// 
			// lbBindingOptionsFront
			// 
			this.lbBindingOptionsFront.Location = new System.Drawing.Point(0, 34);
			this.lbBindingOptionsFront.Name = "lbBindingOptionsFront";
			this.lbBindingOptionsFront.Size = new System.Drawing.Size(71, 16);
			this.lbBindingOptionsFront.TabIndex = 26;
			this.lbBindingOptionsFront.Text = "Front Cover:";
			this.lbBindingOptionsFront.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbBindingOptionsBackColor
			// 
			this.lbBindingOptionsBackColor.Location = new System.Drawing.Point(158, 60);
			this.lbBindingOptionsBackColor.Name = "lbBindingOptionsBackColor";
			this.lbBindingOptionsBackColor.Size = new System.Drawing.Size(38, 16);
			this.lbBindingOptionsBackColor.TabIndex = 24;
			this.lbBindingOptionsBackColor.Text = "Color:";
			this.lbBindingOptionsBackColor.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbBindingOptionsColor
			// 
			this.lbBindingOptionsColor.Location = new System.Drawing.Point(158, 34);
			this.lbBindingOptionsColor.Name = "lbBindingOptionsColor";
			this.lbBindingOptionsColor.Size = new System.Drawing.Size(38, 16);
			this.lbBindingOptionsColor.TabIndex = 23;
			this.lbBindingOptionsColor.Text = "Color:";
			this.lbBindingOptionsColor.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbBindingOptionsType
			// 
			this.lbBindingOptionsType.Location = new System.Drawing.Point(31, 8);
			this.lbBindingOptionsType.Name = "lbBindingOptionsType";
			this.lbBindingOptionsType.Size = new System.Drawing.Size(40, 16);
			this.lbBindingOptionsType.TabIndex = 22;
			this.lbBindingOptionsType.Text = "Type:";
			this.lbBindingOptionsType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbFrontCoverColor
			// 
			this.cbFrontCoverColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFrontCoverColor.Location = new System.Drawing.Point(201, 32);
			this.cbFrontCoverColor.Name = "cbFrontCoverColor";
			this.cbFrontCoverColor.Size = new System.Drawing.Size(72, 21);
			this.cbFrontCoverColor.TabIndex = 2;
			// 
			// cbFrontCover
			// 
			this.cbFrontCover.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFrontCover.Location = new System.Drawing.Point(79, 32);
			this.cbFrontCover.Name = "cbFrontCover";
			this.cbFrontCover.Size = new System.Drawing.Size(78, 21);
			this.cbFrontCover.TabIndex = 1;
			// 
			// cbBinding
			// 
			this.cbBinding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBinding.Location = new System.Drawing.Point(79, 6);
			this.cbBinding.Name = "cbBinding";
			this.cbBinding.Size = new System.Drawing.Size(78, 21);
			this.cbBinding.TabIndex = 0;
			// 
			// cbBackCoverColor
			// 
			this.cbBackCoverColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBackCoverColor.Location = new System.Drawing.Point(201, 58);
			this.cbBackCoverColor.Name = "cbBackCoverColor";
			this.cbBackCoverColor.Size = new System.Drawing.Size(72, 21);
			this.cbBackCoverColor.TabIndex = 4;
			// 
			// cbBackCover
			// 
			this.cbBackCover.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBackCover.Location = new System.Drawing.Point(79, 58);
			this.cbBackCover.Name = "cbBackCover";
			this.cbBackCover.Size = new System.Drawing.Size(78, 21);
			this.cbBackCover.TabIndex = 3;
			// 
			// lbBindingOptionsBack
			// 
			this.lbBindingOptionsBack.Location = new System.Drawing.Point(2, 60);
			this.lbBindingOptionsBack.Name = "lbBindingOptionsBack";
			this.lbBindingOptionsBack.Size = new System.Drawing.Size(71, 16);
			this.lbBindingOptionsBack.TabIndex = 25;
			this.lbBindingOptionsBack.Text = "Back Cover:";
			this.lbBindingOptionsBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelPrintingOptionsEdit
			// 
			this.panelPrintingOptionsEdit.Controls.Add(this.lbPrintingOptionsColor);
			this.panelPrintingOptionsEdit.Controls.Add(this.lbPrintingOptionsSides);
			this.panelPrintingOptionsEdit.Controls.Add(this.lbPaper);
			this.panelPrintingOptionsEdit.Controls.Add(this.cbSides);
			this.panelPrintingOptionsEdit.Controls.Add(this.cbPrintOptionsColor);
			this.panelPrintingOptionsEdit.Controls.Add(this.cbPaperType);
			this.panelPrintingOptionsEdit.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelPrintingOptionsEdit.Location = new System.Drawing.Point(0, 0);
			this.panelPrintingOptionsEdit.Name = "panelPrintingOptionsEdit";
			this.panelPrintingOptionsEdit.Size = new System.Drawing.Size(248, 101);
			this.panelPrintingOptionsEdit.TabIndex = 0;
			// 
			// lbPrintingOptionsColor
			// 
			this.lbPrintingOptionsColor.Location = new System.Drawing.Point(28, 8);
			this.lbPrintingOptionsColor.Name = "lbPrintingOptionsColor";
			this.lbPrintingOptionsColor.Size = new System.Drawing.Size(66, 16);
			this.lbPrintingOptionsColor.TabIndex = 14;
			this.lbPrintingOptionsColor.Text = "Color:";
			this.lbPrintingOptionsColor.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbPrintingOptionsSides
			// 
			this.lbPrintingOptionsSides.Location = new System.Drawing.Point(28, 60);
			this.lbPrintingOptionsSides.Name = "lbPrintingOptionsSides";
			this.lbPrintingOptionsSides.Size = new System.Drawing.Size(66, 16);
			this.lbPrintingOptionsSides.TabIndex = 13;
			this.lbPrintingOptionsSides.Text = "Sides:";
			this.lbPrintingOptionsSides.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbPaper
			// 
			this.lbPaper.Location = new System.Drawing.Point(28, 34);
			this.lbPaper.Name = "lbPaper";
			this.lbPaper.Size = new System.Drawing.Size(66, 16);
			this.lbPaper.TabIndex = 8;
			this.lbPaper.Text = "Paper Type:";
			this.lbPaper.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbSides
			// 
			this.cbSides.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSides.Location = new System.Drawing.Point(99, 58);
			this.cbSides.Name = "cbSides";
			this.cbSides.Size = new System.Drawing.Size(148, 21);
			this.cbSides.TabIndex = 2;
			// 
			// cbPrintOptionsColor
			// 
			this.cbPrintOptionsColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPrintOptionsColor.Items.AddRange(new object[] {
                                                                     "Color",
                                                                     "Black and White"});
			this.cbPrintOptionsColor.Location = new System.Drawing.Point(99, 6);
			this.cbPrintOptionsColor.Name = "cbPrintOptionsColor";
			this.cbPrintOptionsColor.Size = new System.Drawing.Size(148, 21);
			this.cbPrintOptionsColor.TabIndex = 0;
			// 
			// cbPaperType
			// 
			this.cbPaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPaperType.Location = new System.Drawing.Point(99, 32);
			this.cbPaperType.Name = "cbPaperType";
			this.cbPaperType.Size = new System.Drawing.Size(148, 21);
			this.cbPaperType.TabIndex = 1;
			// 
			// panelOrderHeadings
			// 
			this.panelOrderHeadings.Controls.Add(this.xpLine2);
			this.panelOrderHeadings.Controls.Add(this.xpLine1);
			this.panelOrderHeadings.Controls.Add(this.lbBindingOptions);
			this.panelOrderHeadings.Controls.Add(this.lbPrintingOptions);
			this.panelOrderHeadings.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOrderHeadings.Location = new System.Drawing.Point(0, 37);
			this.panelOrderHeadings.Name = "panelOrderHeadings";
			this.panelOrderHeadings.Size = new System.Drawing.Size(619, 18);
			this.panelOrderHeadings.TabIndex = 3;
			// 
			// xpLine2
			// 
			this.xpLine2.BackColor = System.Drawing.SystemColors.Control;
			this.xpLine2.Location = new System.Drawing.Point(343, 2);
			this.xpLine2.Name = "xpLine2";
			this.xpLine2.Size = new System.Drawing.Size(215, 15);
			this.xpLine2.TabIndex = 33;
			// 
			// xpLine1
			// 
			this.xpLine1.BackColor = System.Drawing.SystemColors.Control;
			this.xpLine1.Location = new System.Drawing.Point(100, 2);
			this.xpLine1.Name = "xpLine1";
			this.xpLine1.Size = new System.Drawing.Size(146, 15);
			this.xpLine1.TabIndex = 32;
			// 
			// lbBindingOptions
			// 
			this.lbBindingOptions.AutoSize = true;
			this.lbBindingOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbBindingOptions.Location = new System.Drawing.Point(254, 1);
			this.lbBindingOptions.Name = "lbBindingOptions";
			this.lbBindingOptions.Size = new System.Drawing.Size(83, 17);
			this.lbBindingOptions.TabIndex = 1;
			this.lbBindingOptions.Text = "Binding Options";
			this.lbBindingOptions.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lbPrintingOptions
			// 
			this.lbPrintingOptions.AutoSize = true;
			this.lbPrintingOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbPrintingOptions.Location = new System.Drawing.Point(9, 1);
			this.lbPrintingOptions.Name = "lbPrintingOptions";
			this.lbPrintingOptions.Size = new System.Drawing.Size(84, 17);
			this.lbPrintingOptions.TabIndex = 0;
			this.lbPrintingOptions.Text = "Printing Options";
			this.lbPrintingOptions.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panelOrderTop
			// 
			this.panelOrderTop.Controls.Add(this.panelDocName);
			this.panelOrderTop.Controls.Add(this.panelNumCopies);
			this.panelOrderTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOrderTop.Location = new System.Drawing.Point(0, 7);
			this.panelOrderTop.Name = "panelOrderTop";
			this.panelOrderTop.Size = new System.Drawing.Size(619, 30);
			this.panelOrderTop.TabIndex = 0;
			// 
			// panelDocName
			// 
			this.panelDocName.Controls.Add(this.lbDocNameCap);
			this.panelDocName.Controls.Add(this.lbNameOfDocument);
			this.panelDocName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDocName.DockPadding.Top = 2;
			this.panelDocName.Location = new System.Drawing.Point(132, 0);
			this.panelDocName.Name = "panelDocName";
			this.panelDocName.Size = new System.Drawing.Size(487, 30);
			this.panelDocName.TabIndex = 9;
			// 
			// lbDocNameCap
			// 
			this.lbDocNameCap.AutoSize = true;
			this.lbDocNameCap.Location = new System.Drawing.Point(8, 1);
			this.lbDocNameCap.Name = "lbDocNameCap";
			this.lbDocNameCap.Size = new System.Drawing.Size(92, 17);
			this.lbDocNameCap.TabIndex = 13;
			this.lbDocNameCap.Text = "Document Name:";
			this.lbDocNameCap.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbNameOfDocument
			// 
			this.lbNameOfDocument.Location = new System.Drawing.Point(111, 1);
			this.lbNameOfDocument.Name = "lbNameOfDocument";
			this.lbNameOfDocument.Size = new System.Drawing.Size(376, 28);
			this.lbNameOfDocument.TabIndex = 12;
			this.lbNameOfDocument.Text = "Name of Document goes here.    This is a word-wrapped label that potentially span" +
				"s two lines onscreen.";
			// 
			// panelNumCopies
			// 
			this.panelNumCopies.Controls.Add(this.udCopies);
			this.panelNumCopies.Controls.Add(this.lbCopiesOf);
			this.panelNumCopies.Controls.Add(this.lbCopiesOfValue);
			this.panelNumCopies.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelNumCopies.Location = new System.Drawing.Point(0, 0);
			this.panelNumCopies.Name = "panelNumCopies";
			this.panelNumCopies.Size = new System.Drawing.Size(132, 30);
			this.panelNumCopies.TabIndex = 8;
			// 
			// udCopies
			// 
			this.udCopies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.udCopies.Location = new System.Drawing.Point(65, 1);
			this.udCopies.Maximum = new System.Decimal(new int[] {
                                                                     999999999,
                                                                     0,
                                                                     0,
                                                                     0});
			this.udCopies.Minimum = new System.Decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     0});
			this.udCopies.Name = "udCopies";
			this.udCopies.Size = new System.Drawing.Size(64, 21);
			this.udCopies.TabIndex = 7;
			this.udCopies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.udCopies.Value = new System.Decimal(new int[] {
                                                                   3,
                                                                   0,
                                                                   0,
                                                                   0});
			// 
			// lbCopiesOf
			// 
			this.lbCopiesOf.AutoSize = true;
			this.lbCopiesOf.Location = new System.Drawing.Point(9, 1);
			this.lbCopiesOf.Name = "lbCopiesOf";
			this.lbCopiesOf.Size = new System.Drawing.Size(41, 17);
			this.lbCopiesOf.TabIndex = 8;
			this.lbCopiesOf.Text = "Copies:";
			this.lbCopiesOf.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbCopiesOfValue
			// 
			this.lbCopiesOfValue.AutoSize = true;
			this.lbCopiesOfValue.Location = new System.Drawing.Point(100, 1);
			this.lbCopiesOfValue.Name = "lbCopiesOfValue";
			this.lbCopiesOfValue.Size = new System.Drawing.Size(10, 17);
			this.lbCopiesOfValue.TabIndex = 9;
			this.lbCopiesOfValue.Text = "0";
			this.lbCopiesOfValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// frmOrderConfirm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(639, 664);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.panelInstructions);
			this.Controls.Add(this.panelTopLabelHolder);
			this.Controls.Add(this.panelBottomButtonHolder);
			this.DockPadding.All = 7;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(645, 400);
			this.Name = "frmOrderConfirm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "File, Print PriraVik Kinko\'s - Order Confirmation";
			this.Load += new System.EventHandler(this.frmOrderConfirm_Load);
			this.panelBottomButtonHolder.ResumeLayout(false);
			this.panelTopLabelHolder.ResumeLayout(false);
			this.panelInstructions.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.panelCostAndPaymentHolder.ResumeLayout(false);
			this.gbPayment.ResumeLayout(false);
			this.panelPaymentEdit.ResumeLayout(false);
			this.panelBillingAddr.ResumeLayout(false);
			this.panelPaymentRO.ResumeLayout(false);
			this.panelCostHolder.ResumeLayout(false);
			this.gbCost.ResumeLayout(false);
			this.panelCostMain.ResumeLayout(false);
			this.gbDelivery.ResumeLayout(false);
			this.panelDeliveryMain.ResumeLayout(false);
			this.panelDeliveryBottomSwapper.ResumeLayout(false);
			this.panelDeliveryPickup.ResumeLayout(false);
			this.panelDeliveryPickupEdit.ResumeLayout(false);
			this.panelPickupEditRightHandSide.ResumeLayout(false);
			this.panelLocationSelection.ResumeLayout(false);
			this.panelPickupEditLeft.ResumeLayout(false);
			this.panelDeliveryPickupRO.ResumeLayout(false);
			this.panelDeliveryPriraVik.ResumeLayout(false);
			this.panelDeliveryPriraVikEdit.ResumeLayout(false);
			this.panelDeliveryPriraVikRO.ResumeLayout(false);
			this.panelDeliveryTopSwapper.ResumeLayout(false);
			this.panelDeliveryTopEdit.ResumeLayout(false);
			this.panelDeliveryTopEditModeRightHandSwapper.ResumeLayout(false);
			this.panelPriraVikPriorityEdit.ResumeLayout(false);
			this.panelPickupRequestedByEdit.ResumeLayout(false);
			this.panelDeliveryTopLeftCBHolder.ResumeLayout(false);
			this.panelDeliveryTopRO.ResumeLayout(false);
			this.gbOrder.ResumeLayout(false);
			this.panelOrderMain.ResumeLayout(false);
			this.panelOrdersSwappingSpace.ResumeLayout(false);
			this.panelOrderRO.ResumeLayout(false);
			this.panelBindingOptionsRO.ResumeLayout(false);
			this.panelPrintingOptionsRO.ResumeLayout(false);
			this.panelOrderEdit.ResumeLayout(false);
			this.panelBindingOptionsEdit.ResumeLayout(false);
			this.panelPrintingOptionsEdit.ResumeLayout(false);
			this.panelOrderHeadings.ResumeLayout(false);
			this.panelOrderTop.ResumeLayout(false);
			this.panelDocName.ResumeLayout(false);
			this.panelNumCopies.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udCopies)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
