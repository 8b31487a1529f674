/*
 * Shows a read-only summary of a placed order in a fixed dialog. The constructor walks from the
 * order to its first shipment, shipment item, document and content, and SetBindings fills the
 * labels through data bindings, format handlers and directly set price text. Printing renders the
 * order to HTML through ThankYouPage, writes it to a temporary file, loads it into a hidden web
 * browser control and opens the print prompt once loading completes; the button is re-enabled when
 * the print template is torn down. Saving writes the same HTML to a file the user picks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.GUI.Resources;

namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// Thank you page. Data bindings are used for showing order data.
	/// </summary>
	public class dlgThankYou : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnPrintPage;
		private System.Windows.Forms.Panel panelTopLabelHolder;
		private System.Windows.Forms.GroupBox gbOrder;
		private System.Windows.Forms.Panel panelOrderMain;
		private System.Windows.Forms.Panel panelOrdersSwappingSpace;
		private System.Windows.Forms.Panel panelOrderRO;
		private System.Windows.Forms.Panel panelBindingOptionsRO;
		private System.Windows.Forms.Label lbBindingOptionsBackCoverValue;
		private System.Windows.Forms.Label lbBindingOptionsBackColorValue;
		private System.Windows.Forms.Label lbBindingOptionsFrontColorValue;
		private System.Windows.Forms.Label lbBindingOptionsFrontCoverValue;
		private System.Windows.Forms.Label lbBindingOptionsTypeValue;
		private System.Windows.Forms.Label lbBindingOptionsFrontCoverRO;
		private System.Windows.Forms.Label lbBindingOptionsBackCoverRO;
		private System.Windows.Forms.Label lbBindingOptionsBackColorRO;
		private System.Windows.Forms.Label lbBindingOptionsFrontColorRO;
		private System.Windows.Forms.Label lbBindingOptionsTypeRO;
		private System.Windows.Forms.Panel panelPrintingOptionsRO;
		private System.Windows.Forms.Label lbPrintingOptionsPaperTypeValue;
		private System.Windows.Forms.Label lbPrintingOptionsSidesValue;
		private System.Windows.Forms.Label lbPrintingOptionsColorValue;
		private System.Windows.Forms.Label lbPrintingOptionsColorRO;
		private System.Windows.Forms.Label lbPrintingOptionsSidesRO;
		private System.Windows.Forms.Label lbPrintingOptionsPaperRO;
		private System.Windows.Forms.Panel panelOrderHeadings;
		private Talvolia.Belmevel.GUI.Controls.XPSubHeading lbBindingOptions;
		private Talvolia.Belmevel.GUI.Controls.XPSubHeading lbPrintingOptions;
		private System.Windows.Forms.GroupBox gbDelivery;
		private System.Windows.Forms.Panel panelCostAndPaymentHolder;
		private System.Windows.Forms.GroupBox gbCost;
		private System.Windows.Forms.Panel panelCostMain;
		private System.Windows.Forms.Panel panelCostRightValues;
		private System.Windows.Forms.Label lbCostTaxValue;
		private System.Windows.Forms.Label lbCostShippingValue;
		private System.Windows.Forms.Label lbCostOrderValue;
		private System.Windows.Forms.Panel panelCostLabelsLeft;
		private System.Windows.Forms.Label lbCostTax;
		private System.Windows.Forms.Label lbCostShipping;
		private System.Windows.Forms.Label lbCostOrder;
		private System.Windows.Forms.Panel panelCostTotalBoxHolder;
		private System.Windows.Forms.Panel panelTotalCost;
		private System.Windows.Forms.Label labelTotalValue;
		private System.Windows.Forms.Label labelTotal;
		private System.Windows.Forms.Panel panelVerticalSpacer1;
		private System.Windows.Forms.GroupBox gbPayment;
		private System.Windows.Forms.Panel panelPaymentMain;
		private System.Windows.Forms.Panel panelPaymentRO;
		private System.Windows.Forms.Label lbPaymentReferenceNo;
		private System.Windows.Forms.Label lbCard;
		private System.Windows.Forms.Label lbCardType;
		private System.Windows.Forms.Label lbNameOnCC;
		private System.Windows.Forms.Label lbBillingAddress;
		/// <summary>
		/// Cached links into the order graph, set once in the constructor and read by the bindings,
		/// the Filter properties and the price labels.
		/// </summary>
		private IOrder _order;
		private IDocument _document;
		private IContent _content;
		private IShipmentItem _shipmentItem;
		private System.Windows.Forms.Label lbOrderNum;
		private System.Windows.Forms.Label lbThankYou;
		private System.Windows.Forms.Label lbBillingAddressMultiline;
		private System.Windows.Forms.Button btnSaveThisPage;
		private Talvolia.Belmevel.BO.Interfaces.IShipment _shipment;
		private AxSHDocVw.AxWebBrowser axWebBrowser;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lbReferenceNoValue;
		private Talvolia.Belmevel.GUI.Controls.DeliveryControl deliveryControl1;
		private mdobler.XPCommonControls.XPLine xpLine1;
		private System.Windows.Forms.Label lbCopiesOfDoc;
		/// <summary>
		/// Temporary HTML file used only by the print flow, written before navigation and deleted
		/// after the print prompt.
		/// </summary>
		private string htmFileName;

		private System.ComponentModel.Container components = null;

		private string DefaultHtmlFileName
		{
			get
			{
				// Reads the suggested save file name from configuration, falling back to "Thank
				// You Page.html" when the setting is absent.
				return Talvolia.Belmevel.Configuration.AppSettings.GetAppSetting("ThankYouHtmlPageName", "Thank You Page.html");
			}
		}

		public dlgThankYou(Talvolia.Belmevel.BO.Interfaces.IOrder order)
		{
			InitializeComponent();
			// The print file always lands in the process's current directory, so it moves with
			// that directory at construction time.
			htmFileName = System.IO.Path.Combine(System.Environment.CurrentDirectory, "ty.htm");
			_order = order; //All of order is ro
			// Each step takes index 0, so the order must have at least one shipment, item and
			// content entry; any later elements are not shown.
			_shipment = _order.Shipments[0] as IShipment;  //one shipment only
			_shipmentItem = _shipment.ShipmentItems[0] as IShipmentItem; //one shipmentItem only
			_document = _shipmentItem.Document; //one document only
			_content = _document.Content[0] as IContent; //one content only

			// Must run after the fields above are set, because the bindings and price labels read
			// them.
			SetBindings();

			btnPrintPage.Click += new EventHandler(btnPrintPage_Click);
			btnSaveThisPage.Click += new EventHandler(btnSaveThisPage_Click);
			// The browser is built here rather than in InitializeComponent; it has zero size and
			// stays hidden, serving only to render and print the HTML.
			axWebBrowser = new AxSHDocVw.AxWebBrowser();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgThankYou));
			this.axWebBrowser.ContainingControl = this;
			this.axWebBrowser.Enabled = true;
			this.axWebBrowser.Location = new System.Drawing.Point(509, 42);
			// The control's initial ActiveX state comes from the form's resources under this key.
			this.axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser.OcxState")));
			this.axWebBrowser.Size = new System.Drawing.Size(0, 0);
			this.axWebBrowser.TabStop = false;
			this.axWebBrowser.Visible = false;
			// Teardown fires when printing finishes, and its handler re-enables the print button
			// that btnPrintPage_Click disabled.
			this.axWebBrowser.PrintTemplateTeardown += new global::AxSHDocVw.DWebBrowserEvents2_PrintTemplateTeardownEventHandler(this.axWebBrowser_PrintTemplateTeardown);
			this.Controls.Add(this.axWebBrowser);
			axWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(axWebBrowser_DocumentComplete);
			this.Load += new EventHandler(dlgThankYou_Load);
		}


		private void SetBindings()
		{
			int numberOfCopies = _shipmentItem.NumCopies;
			string docName = _document.Name;
			string copiesString = MessagesText.GetText("COPIES_OF_DOC");
			// The localized format receives the copy count as {0} and the document name as {1},
			// e.g. 3 and "Report" give "3 copies of Report" with the designer's default pattern.
			lbCopiesOfDoc.Text = string.Format(copiesString, numberOfCopies, docName);

			//order stuff
			Binding orderNumFmt = lbOrderNum.DataBindings.Add("Text",_order,"GTN");
			// The format handler prefixes the bound order number before display.
			orderNumFmt.Format += new ConvertEventHandler(b_FormatGTN);


			//printing options
			lbPrintingOptionsColorValue.DataBindings.Add("Text",this,"FilterPrintingOptionsColor");
			// Color and sides bind to this form's own string properties, which map the content's
			// boolean flags to text.
			lbPrintingOptionsSidesValue.DataBindings.Add("Text",this,"FilterPrintingOptionsSides");
			lbPrintingOptionsPaperTypeValue.DataBindings.Add("Text",_content,"DocumentPaper.PaperType");


			//binding options
			lbBindingOptionsTypeValue.DataBindings.Add("Text",_document,"DocumentBinding.BindingType");
			//backcover
			lbBindingOptionsBackColorValue.DataBindings.Add("Text", _document, "DocumentBinding.BackCoverColor");
			lbBindingOptionsBackCoverValue.DataBindings.Add("Text", _document, "DocumentBinding.BackCover");
			

			//frontcover
			lbBindingOptionsFrontColorValue.DataBindings.Add("Text",_document,"DocumentBinding.FrontCoverColor");
			lbBindingOptionsFrontCoverValue.DataBindings.Add("Text",_document,"DocumentBinding.FrontCover");

			// Each color value and its "Color:" caption share the same validity flag, so both hide
			// together when that cover color does not apply.
			lbBindingOptionsBackColorValue.DataBindings.Add("Visible",_document,"DocumentBinding.BackCoverColorValid");
			lbBindingOptionsFrontColorValue.DataBindings.Add("Visible",_document,"DocumentBinding.FrontCoverColorValid");
			lbBindingOptionsBackColorRO.DataBindings.Add("Visible",_document,"DocumentBinding.BackCoverColorValid");
			lbBindingOptionsFrontColorRO.DataBindings.Add("Visible",_document,"DocumentBinding.FrontCoverColorValid");
			
			//delivery stuff
			IDeliveryMethod dm = _shipment.PickupDeliveryMethod;

			//payment stuff
			Talvolia.Belmevel.BO.Interfaces.IBillingInfo billing = _order.BillingInfo;
			lbCardType.DataBindings.Add("Text", billing, "CreditCard.Name");
			lbNameOnCC.DataBindings.Add("Text",billing,"NameOnCard");
			lbReferenceNoValue.DataBindings.Add("Text",billing,"ReferenceNumber");

			Binding bindAcctNumber = lbCard.DataBindings.Add("Text",billing,"CreditCardNumber");
			// Only the masked form of the card number reaches the label.
			bindAcctNumber.Format += new ConvertEventHandler(b_FormatCC);

			// The reference number and its caption are shown only when the card's Value equals
			// zero.
			lbReferenceNoValue.Visible = lbPaymentReferenceNo.Visible = (_order.BillingInfo.CreditCard.Value) == 0;

			deliveryControl1.LoadShipment(_shipment);
			// Loads the shipment and keeps the delivery control in view mode.
			deliveryControl1.InEditMode = false;

			bool hasContactInfo = _order.BillingInfo.IsContactInfoRequired;
			// One flag drives the address label, its heading and the separator line together.
			lbBillingAddressMultiline.Visible = lbBillingAddress.Visible = xpLine1.Visible = hasContactInfo;
			//complete billing info read-only
			if (billing.ContactInfo != null)
			{
				lbBillingAddressMultiline.Text = GUIFormat.MultilineAddress(billing.ContactInfo,
					ContactField.AddressStreetAddress,
					ContactField.CityStateZip);
												  }
			else
			{
				// Without contact info the label is cleared so its designer text "label1" does not
				// show.
				lbBillingAddressMultiline.Text = string.Empty;
			}

			// Prices are set once as text, not bound, so they do not follow later changes to the
			// shipment.
			lbCostOrderValue.Text = FormatPrice(_shipment.PrintPrice.PrintPrice);
			lbCostShippingValue.Text = FormatPrice(_shipment.DeliveryPrice.DeliveryPrice);
			lbCostTaxValue.Text = FormatPrice(_shipment.TotalTax);
			labelTotalValue.Text = FormatPrice(_shipment.TotalPrice);

		}
		

		private void b_FormatPickupDateTime(object sender, ConvertEventArgs e)
		{
			DateTime d = (DateTime)e.Value;
			// "htt" gives the hour without a leading zero plus the AM/PM designator, e.g. "3PM",
			// followed by the long weekday and date form.
			e.Value = d.ToString("htt") + " " + d.ToString("dddd, MMMM dd, yyyy");
		}

		/// <summary>
		/// Reuses the shared price format handler by wrapping the value in ConvertEventArgs,
		/// passing a null sender, and returning whatever string it writes back.
		/// </summary>
		private string FormatPrice(decimal val)
		{
			ConvertEventArgs args = new ConvertEventArgs(val, typeof(string));
			GUIFormat.b_FormatPrice(null,args);
			return args.Value.ToString();
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// Frees designer-owned components before the base form disposes its controls.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Designer-generated layout: creates the panels and labels, docks them top to bottom, and
		/// sets the placeholder texts that SetBindings later replaces.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgThankYou));
			this.panelBottom = new System.Windows.Forms.Panel();
			this.btnSaveThisPage = new System.Windows.Forms.Button();
			this.btnPrintPage = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.panelTopLabelHolder = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lbThankYou = new System.Windows.Forms.Label();
			this.lbOrderNum = new System.Windows.Forms.Label();
			this.gbOrder = new System.Windows.Forms.GroupBox();
			this.panelOrderMain = new System.Windows.Forms.Panel();
			this.lbCopiesOfDoc = new System.Windows.Forms.Label();
			this.panelOrderHeadings = new System.Windows.Forms.Panel();
			this.lbBindingOptions = new Talvolia.Belmevel.GUI.Controls.XPSubHeading();
			this.lbPrintingOptions = new Talvolia.Belmevel.GUI.Controls.XPSubHeading();
			this.panelOrdersSwappingSpace = new System.Windows.Forms.Panel();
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
			this.lbPrintingOptionsPaperRO = new System.Windows.Forms.Label();
			this.gbDelivery = new System.Windows.Forms.GroupBox();
			this.deliveryControl1 = new Talvolia.Belmevel.GUI.Controls.DeliveryControl();

			this.panelCostAndPaymentHolder = new System.Windows.Forms.Panel();
			this.gbCost = new System.Windows.Forms.GroupBox();
			this.panelCostMain = new System.Windows.Forms.Panel();
			this.panelCostLabelsLeft = new System.Windows.Forms.Panel();
			this.lbCostTax = new System.Windows.Forms.Label();
			this.lbCostShipping = new System.Windows.Forms.Label();
			this.lbCostOrder = new System.Windows.Forms.Label();
			this.panelCostTotalBoxHolder = new System.Windows.Forms.Panel();
			this.panelTotalCost = new System.Windows.Forms.Panel();
			this.labelTotalValue = new System.Windows.Forms.Label();
			this.labelTotal = new System.Windows.Forms.Label();
			this.panelCostRightValues = new System.Windows.Forms.Panel();
			this.lbCostTaxValue = new System.Windows.Forms.Label();
			this.lbCostShippingValue = new System.Windows.Forms.Label();
			this.lbCostOrderValue = new System.Windows.Forms.Label();
			this.panelVerticalSpacer1 = new System.Windows.Forms.Panel();
			this.gbPayment = new System.Windows.Forms.GroupBox();
			this.panelPaymentMain = new System.Windows.Forms.Panel();
			this.panelPaymentRO = new System.Windows.Forms.Panel();
			this.lbBillingAddressMultiline = new System.Windows.Forms.Label();
			this.xpLine1 = new mdobler.XPCommonControls.XPLine();
			this.lbCard = new System.Windows.Forms.Label();
			this.lbCardType = new System.Windows.Forms.Label();
			this.lbNameOnCC = new System.Windows.Forms.Label();
			this.lbBillingAddress = new System.Windows.Forms.Label();
			this.lbPaymentReferenceNo = new System.Windows.Forms.Label();
			this.lbReferenceNoValue = new System.Windows.Forms.Label();
			this.panelBottom.SuspendLayout();
			this.panelTopLabelHolder.SuspendLayout();
			this.gbOrder.SuspendLayout();
			this.panelOrderMain.SuspendLayout();
			this.panelOrderHeadings.SuspendLayout();
			this.panelOrdersSwappingSpace.SuspendLayout();
			this.panelOrderRO.SuspendLayout();
			this.panelBindingOptionsRO.SuspendLayout();
			this.panelPrintingOptionsRO.SuspendLayout();
			this.gbDelivery.SuspendLayout();
			this.panelCostAndPaymentHolder.SuspendLayout();
			this.gbCost.SuspendLayout();
			this.panelCostMain.SuspendLayout();
			this.panelCostLabelsLeft.SuspendLayout();
			this.panelCostTotalBoxHolder.SuspendLayout();
			this.panelTotalCost.SuspendLayout();
			this.panelCostRightValues.SuspendLayout();
			this.gbPayment.SuspendLayout();
			this.panelPaymentMain.SuspendLayout();
			this.panelPaymentRO.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.btnSaveThisPage);
			this.panelBottom.Controls.Add(this.btnPrintPage);
			this.panelBottom.Controls.Add(this.btnClose);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(10, 544);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(564, 32);
			this.panelBottom.TabIndex = 3;
			// 
			// btnSaveThisPage
			// 
			this.btnSaveThisPage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnSaveThisPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSaveThisPage.Location = new System.Drawing.Point(192, 4);
			this.btnSaveThisPage.Name = "btnSaveThisPage";
			this.btnSaveThisPage.Size = new System.Drawing.Size(120, 24);
			this.btnSaveThisPage.TabIndex = 3;
			this.btnSaveThisPage.Text = "Save This Page...";
			// 
			// btnPrintPage
			// 
			this.btnPrintPage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnPrintPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPrintPage.Location = new System.Drawing.Point(332, 4);
			this.btnPrintPage.Name = "btnPrintPage";
			this.btnPrintPage.Size = new System.Drawing.Size(120, 24);
			this.btnPrintPage.TabIndex = 2;
			this.btnPrintPage.Text = "Print This Page...";
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(468, 4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panelTopLabelHolder
			// 
			this.panelTopLabelHolder.Controls.Add(this.pictureBox1);
			this.panelTopLabelHolder.Controls.Add(this.lbThankYou);
			this.panelTopLabelHolder.Controls.Add(this.lbOrderNum);
			this.panelTopLabelHolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopLabelHolder.DockPadding.Left = 5;
			this.panelTopLabelHolder.DockPadding.Right = 5;
			this.panelTopLabelHolder.DockPadding.Top = 10;
			this.panelTopLabelHolder.Location = new System.Drawing.Point(10, 0);
			this.panelTopLabelHolder.Name = "panelTopLabelHolder";
			this.panelTopLabelHolder.Size = new System.Drawing.Size(564, 72);
			this.panelTopLabelHolder.TabIndex = 4;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(344, 1);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(216, 31);
			this.pictureBox1.TabIndex = 8;
			this.pictureBox1.TabStop = false;
			// 
			// lbThankYou
			// 
			this.lbThankYou.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbThankYou.Location = new System.Drawing.Point(5, 32);
			this.lbThankYou.Name = "lbThankYou";
			this.lbThankYou.Size = new System.Drawing.Size(554, 31);
			this.lbThankYou.TabIndex = 1;
			this.lbThankYou.Text = "Thank you. We have received your order and sent a confirmation to the e-mail addre" +
				"ss you provided. Please print or save this page for your records.";
			// 
			// lbOrderNum
			// 
			this.lbOrderNum.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbOrderNum.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOrderNum.Location = new System.Drawing.Point(5, 10);
			this.lbOrderNum.Name = "lbOrderNum";
			this.lbOrderNum.Size = new System.Drawing.Size(554, 22);
			this.lbOrderNum.TabIndex = 0;
			this.lbOrderNum.Text = "Order Number : nnnn-nnnn-nnnn-nnnn-nnn";
			// 
			// gbOrder
			// 
			this.gbOrder.Controls.Add(this.panelOrderMain);
			this.gbOrder.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbOrder.Location = new System.Drawing.Point(10, 72);
			this.gbOrder.Name = "gbOrder";
			this.gbOrder.Size = new System.Drawing.Size(564, 128);
			this.gbOrder.TabIndex = 5;
			this.gbOrder.TabStop = false;
			this.gbOrder.Text = "Order";
			// 
			// panelOrderMain
			// 
			this.panelOrderMain.Controls.Add(this.lbCopiesOfDoc);
			this.panelOrderMain.Controls.Add(this.panelOrderHeadings);
			this.panelOrderMain.Controls.Add(this.panelOrdersSwappingSpace);
			this.panelOrderMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOrderMain.DockPadding.Left = 20;
			this.panelOrderMain.DockPadding.Right = 20;
			this.panelOrderMain.DockPadding.Top = 5;
			this.panelOrderMain.Location = new System.Drawing.Point(3, 17);
			this.panelOrderMain.Name = "panelOrderMain";
			this.panelOrderMain.Size = new System.Drawing.Size(558, 108);
			this.panelOrderMain.TabIndex = 1;
			// 
			// lbCopiesOfDoc
			// 
			this.lbCopiesOfDoc.AutoSize = true;
			this.lbCopiesOfDoc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbCopiesOfDoc.Location = new System.Drawing.Point(20, 5);
			this.lbCopiesOfDoc.Name = "lbCopiesOfDoc";
			this.lbCopiesOfDoc.Size = new System.Drawing.Size(90, 17);
			this.lbCopiesOfDoc.TabIndex = 5;
			this.lbCopiesOfDoc.Text = "{0} copies of {1}";
			// 
			// panelOrderHeadings
			// 
			this.panelOrderHeadings.Controls.Add(this.lbBindingOptions);
			this.panelOrderHeadings.Controls.Add(this.lbPrintingOptions);
			this.panelOrderHeadings.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOrderHeadings.Location = new System.Drawing.Point(20, 28);
			this.panelOrderHeadings.Name = "panelOrderHeadings";
			this.panelOrderHeadings.Size = new System.Drawing.Size(518, 16);
			this.panelOrderHeadings.TabIndex = 3;
			// 
			// lbBindingOptions
			// 
			this.lbBindingOptions.Caption = "Binding Options";
			this.lbBindingOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbBindingOptions.LineIdentWidth = 6;
			this.lbBindingOptions.Location = new System.Drawing.Point(248, 0);
			this.lbBindingOptions.Name = "lbBindingOptions";
			this.lbBindingOptions.Size = new System.Drawing.Size(264, 17);
			this.lbBindingOptions.TabIndex = 1;
			// 
			// lbPrintingOptions
			// 
			this.lbPrintingOptions.Caption = "Printing Options";
			this.lbPrintingOptions.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbPrintingOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbPrintingOptions.LineIdentWidth = 6;
			this.lbPrintingOptions.Location = new System.Drawing.Point(0, 0);
			this.lbPrintingOptions.Name = "lbPrintingOptions";
			this.lbPrintingOptions.Size = new System.Drawing.Size(240, 17);
			this.lbPrintingOptions.TabIndex = 0;
			// 
			// panelOrdersSwappingSpace
			// 
			this.panelOrdersSwappingSpace.Controls.Add(this.panelOrderRO);
			this.panelOrdersSwappingSpace.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOrdersSwappingSpace.Location = new System.Drawing.Point(20, 44);
			this.panelOrdersSwappingSpace.Name = "panelOrdersSwappingSpace";
			this.panelOrdersSwappingSpace.Size = new System.Drawing.Size(518, 64);
			this.panelOrdersSwappingSpace.TabIndex = 4;
			// 
			// panelOrderRO
			// 
			this.panelOrderRO.Controls.Add(this.panelBindingOptionsRO);
			this.panelOrderRO.Controls.Add(this.panelPrintingOptionsRO);
			this.panelOrderRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOrderRO.Location = new System.Drawing.Point(0, 0);
			this.panelOrderRO.Name = "panelOrderRO";
			this.panelOrderRO.Size = new System.Drawing.Size(518, 64);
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
			this.panelBindingOptionsRO.Location = new System.Drawing.Point(248, 0);
			this.panelBindingOptionsRO.Name = "panelBindingOptionsRO";
			this.panelBindingOptionsRO.Size = new System.Drawing.Size(270, 64);
			this.panelBindingOptionsRO.TabIndex = 3;
			this.panelBindingOptionsRO.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBindingOptionsRO_Paint);
			// 
			// lbBindingOptionsBackCoverValue
			// 
			this.lbBindingOptionsBackCoverValue.Location = new System.Drawing.Point(88, 40);
			this.lbBindingOptionsBackCoverValue.Name = "lbBindingOptionsBackCoverValue";
			this.lbBindingOptionsBackCoverValue.Size = new System.Drawing.Size(72, 16);
			this.lbBindingOptionsBackCoverValue.TabIndex = 32;
			this.lbBindingOptionsBackCoverValue.Text = "Value";
			// 
			// lbBindingOptionsBackColorValue
			// 
			this.lbBindingOptionsBackColorValue.Location = new System.Drawing.Point(192, 40);
			this.lbBindingOptionsBackColorValue.Name = "lbBindingOptionsBackColorValue";
			this.lbBindingOptionsBackColorValue.Size = new System.Drawing.Size(72, 16);
			this.lbBindingOptionsBackColorValue.TabIndex = 31;
			this.lbBindingOptionsBackColorValue.Text = "Value";
			// 
			// lbBindingOptionsFrontColorValue
			// 
			this.lbBindingOptionsFrontColorValue.Location = new System.Drawing.Point(192, 24);
			this.lbBindingOptionsFrontColorValue.Name = "lbBindingOptionsFrontColorValue";
			this.lbBindingOptionsFrontColorValue.Size = new System.Drawing.Size(72, 16);
			this.lbBindingOptionsFrontColorValue.TabIndex = 30;
			this.lbBindingOptionsFrontColorValue.Text = "Value";
			// 
			// lbBindingOptionsFrontCoverValue
			// 
			this.lbBindingOptionsFrontCoverValue.Location = new System.Drawing.Point(88, 24);
			this.lbBindingOptionsFrontCoverValue.Name = "lbBindingOptionsFrontCoverValue";
			this.lbBindingOptionsFrontCoverValue.Size = new System.Drawing.Size(72, 16);
			this.lbBindingOptionsFrontCoverValue.TabIndex = 29;
			this.lbBindingOptionsFrontCoverValue.Text = "Value";
			// 
			// lbBindingOptionsTypeValue
			// 
			this.lbBindingOptionsTypeValue.Location = new System.Drawing.Point(88, 8);
			this.lbBindingOptionsTypeValue.Name = "lbBindingOptionsTypeValue";
			this.lbBindingOptionsTypeValue.Size = new System.Drawing.Size(112, 16);
			this.lbBindingOptionsTypeValue.TabIndex = 28;
			this.lbBindingOptionsTypeValue.Text = "Value";
			// 
			// lbBindingOptionsFrontCoverRO
			// 
			this.lbBindingOptionsFrontCoverRO.Location = new System.Drawing.Point(8, 24);
			this.lbBindingOptionsFrontCoverRO.Name = "lbBindingOptionsFrontCoverRO";
			this.lbBindingOptionsFrontCoverRO.Size = new System.Drawing.Size(72, 16);
			this.lbBindingOptionsFrontCoverRO.TabIndex = 26;
			this.lbBindingOptionsFrontCoverRO.Text = "Front Cover:";
			this.lbBindingOptionsFrontCoverRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbBindingOptionsBackCoverRO
			// 
			this.lbBindingOptionsBackCoverRO.Location = new System.Drawing.Point(10, 40);
			this.lbBindingOptionsBackCoverRO.Name = "lbBindingOptionsBackCoverRO";
			this.lbBindingOptionsBackCoverRO.Size = new System.Drawing.Size(72, 16);
			this.lbBindingOptionsBackCoverRO.TabIndex = 25;
			this.lbBindingOptionsBackCoverRO.Text = "Back Cover:";
			this.lbBindingOptionsBackCoverRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbBindingOptionsBackColorRO
			// 
			this.lbBindingOptionsBackColorRO.Location = new System.Drawing.Point(152, 40);
			this.lbBindingOptionsBackColorRO.Name = "lbBindingOptionsBackColorRO";
			this.lbBindingOptionsBackColorRO.Size = new System.Drawing.Size(40, 16);
			this.lbBindingOptionsBackColorRO.TabIndex = 24;
			this.lbBindingOptionsBackColorRO.Text = "Color:";
			this.lbBindingOptionsBackColorRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbBindingOptionsFrontColorRO
			// 
			this.lbBindingOptionsFrontColorRO.Location = new System.Drawing.Point(152, 24);
			this.lbBindingOptionsFrontColorRO.Name = "lbBindingOptionsFrontColorRO";
			this.lbBindingOptionsFrontColorRO.Size = new System.Drawing.Size(40, 16);
			this.lbBindingOptionsFrontColorRO.TabIndex = 23;
			this.lbBindingOptionsFrontColorRO.Text = "Color:";
			this.lbBindingOptionsFrontColorRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbBindingOptionsTypeRO
			// 
			this.lbBindingOptionsTypeRO.Location = new System.Drawing.Point(8, 8);
			this.lbBindingOptionsTypeRO.Name = "lbBindingOptionsTypeRO";
			this.lbBindingOptionsTypeRO.Size = new System.Drawing.Size(72, 16);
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
			this.panelPrintingOptionsRO.Controls.Add(this.lbPrintingOptionsPaperRO);
			this.panelPrintingOptionsRO.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelPrintingOptionsRO.Location = new System.Drawing.Point(0, 0);
			this.panelPrintingOptionsRO.Name = "panelPrintingOptionsRO";
			this.panelPrintingOptionsRO.Size = new System.Drawing.Size(248, 64);
			this.panelPrintingOptionsRO.TabIndex = 2;
			// 
			// lbPrintingOptionsPaperTypeValue
			// 
			this.lbPrintingOptionsPaperTypeValue.Location = new System.Drawing.Point(88, 24);
			this.lbPrintingOptionsPaperTypeValue.Name = "lbPrintingOptionsPaperTypeValue";
			this.lbPrintingOptionsPaperTypeValue.Size = new System.Drawing.Size(152, 16);
			this.lbPrintingOptionsPaperTypeValue.TabIndex = 17;
			this.lbPrintingOptionsPaperTypeValue.Text = "Value";
			// 
			// lbPrintingOptionsSidesValue
			// 
			this.lbPrintingOptionsSidesValue.Location = new System.Drawing.Point(88, 40);
			this.lbPrintingOptionsSidesValue.Name = "lbPrintingOptionsSidesValue";
			this.lbPrintingOptionsSidesValue.Size = new System.Drawing.Size(152, 16);
			this.lbPrintingOptionsSidesValue.TabIndex = 16;
			this.lbPrintingOptionsSidesValue.Text = "Value";
			// 
			// lbPrintingOptionsColorValue
			// 
			this.lbPrintingOptionsColorValue.Location = new System.Drawing.Point(88, 8);
			this.lbPrintingOptionsColorValue.Name = "lbPrintingOptionsColorValue";
			this.lbPrintingOptionsColorValue.Size = new System.Drawing.Size(152, 16);
			this.lbPrintingOptionsColorValue.TabIndex = 15;
			this.lbPrintingOptionsColorValue.Text = "Value";
			// 
			// lbPrintingOptionsColorRO
			// 
			this.lbPrintingOptionsColorRO.Location = new System.Drawing.Point(8, 8);
			this.lbPrintingOptionsColorRO.Name = "lbPrintingOptionsColorRO";
			this.lbPrintingOptionsColorRO.Size = new System.Drawing.Size(72, 16);
			this.lbPrintingOptionsColorRO.TabIndex = 14;
			this.lbPrintingOptionsColorRO.Text = "Color:";
			this.lbPrintingOptionsColorRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbPrintingOptionsSidesRO
			// 
			this.lbPrintingOptionsSidesRO.Location = new System.Drawing.Point(8, 40);
			this.lbPrintingOptionsSidesRO.Name = "lbPrintingOptionsSidesRO";
			this.lbPrintingOptionsSidesRO.Size = new System.Drawing.Size(72, 16);
			this.lbPrintingOptionsSidesRO.TabIndex = 13;
			this.lbPrintingOptionsSidesRO.Text = "Sides:";
			this.lbPrintingOptionsSidesRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbPrintingOptionsPaperRO
			// 
			this.lbPrintingOptionsPaperRO.Location = new System.Drawing.Point(8, 24);
			this.lbPrintingOptionsPaperRO.Name = "lbPrintingOptionsPaperRO";
			this.lbPrintingOptionsPaperRO.Size = new System.Drawing.Size(72, 16);
			this.lbPrintingOptionsPaperRO.TabIndex = 8;
			this.lbPrintingOptionsPaperRO.Text = "Paper Type:";
			this.lbPrintingOptionsPaperRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// gbDelivery
			// 
			this.gbDelivery.Controls.Add(this.deliveryControl1);
			this.gbDelivery.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbDelivery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbDelivery.Location = new System.Drawing.Point(10, 200);
			this.gbDelivery.Name = "gbDelivery";
			this.gbDelivery.Size = new System.Drawing.Size(564, 184);
			this.gbDelivery.TabIndex = 6;
			this.gbDelivery.TabStop = false;
			this.gbDelivery.Text = "Delivery";
			// 
			// deliveryControl1
			// 
			this.deliveryControl1.AllowEdit = false;
			this.deliveryControl1.DeliveryType = Talvolia.Belmevel.BO.Interfaces.ShippingType.Store;
			this.deliveryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.deliveryControl1.InEditMode = false;
			this.deliveryControl1.Location = new System.Drawing.Point(3, 17);
			this.deliveryControl1.Name = "deliveryControl1";
			this.deliveryControl1.Size = new System.Drawing.Size(558, 164);
			this.deliveryControl1.TabIndex = 0;

			// 
			// panelCostAndPaymentHolder
			// 
			this.panelCostAndPaymentHolder.Controls.Add(this.gbCost);
			this.panelCostAndPaymentHolder.Controls.Add(this.panelVerticalSpacer1);
			this.panelCostAndPaymentHolder.Controls.Add(this.gbPayment);
			this.panelCostAndPaymentHolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCostAndPaymentHolder.DockPadding.Top = 10;
			this.panelCostAndPaymentHolder.Location = new System.Drawing.Point(10, 384);
			this.panelCostAndPaymentHolder.Name = "panelCostAndPaymentHolder";
			this.panelCostAndPaymentHolder.Size = new System.Drawing.Size(564, 160);
			this.panelCostAndPaymentHolder.TabIndex = 7;
			// 
			// gbCost
			// 
			this.gbCost.Controls.Add(this.panelCostMain);
			this.gbCost.Dock = System.Windows.Forms.DockStyle.Left;
			this.gbCost.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbCost.Location = new System.Drawing.Point(0, 10);
			this.gbCost.Name = "gbCost";
			this.gbCost.Size = new System.Drawing.Size(170, 150);
			this.gbCost.TabIndex = 2;
			this.gbCost.TabStop = false;
			this.gbCost.Text = "Price";
			// 
			// panelCostMain
			// 
			this.panelCostMain.Controls.Add(this.panelCostLabelsLeft);
			this.panelCostMain.Controls.Add(this.panelCostTotalBoxHolder);
			this.panelCostMain.Controls.Add(this.panelCostRightValues);
			this.panelCostMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCostMain.DockPadding.All = 10;
			this.panelCostMain.Location = new System.Drawing.Point(3, 17);
			this.panelCostMain.Name = "panelCostMain";
			this.panelCostMain.Size = new System.Drawing.Size(164, 95);
			this.panelCostMain.TabIndex = 2;
			// 
			// panelCostLabelsLeft
			// 
			this.panelCostLabelsLeft.Controls.Add(this.lbCostTax);
			this.panelCostLabelsLeft.Controls.Add(this.lbCostShipping);
			this.panelCostLabelsLeft.Controls.Add(this.lbCostOrder);
			this.panelCostLabelsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelCostLabelsLeft.DockPadding.Right = 3;
			this.panelCostLabelsLeft.Location = new System.Drawing.Point(10, 10);
			this.panelCostLabelsLeft.Name = "panelCostLabelsLeft";
			this.panelCostLabelsLeft.Size = new System.Drawing.Size(54, 43);
			this.panelCostLabelsLeft.TabIndex = 2;
			// 
			// lbCostTax
			// 
			this.lbCostTax.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbCostTax.Location = new System.Drawing.Point(0, 28);
			this.lbCostTax.Name = "lbCostTax";
			this.lbCostTax.Size = new System.Drawing.Size(51, 14);
			this.lbCostTax.TabIndex = 4;
			this.lbCostTax.Text = "Tax:";
			this.lbCostTax.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbCostShipping
			// 
			this.lbCostShipping.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbCostShipping.Location = new System.Drawing.Point(0, 14);
			this.lbCostShipping.Name = "lbCostShipping";
			this.lbCostShipping.Size = new System.Drawing.Size(51, 14);
			this.lbCostShipping.TabIndex = 3;
			this.lbCostShipping.Text = "Shipping: ";
			this.lbCostShipping.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbCostOrder
			// 
			this.lbCostOrder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbCostOrder.Location = new System.Drawing.Point(0, 0);
			this.lbCostOrder.Name = "lbCostOrder";
			this.lbCostOrder.Size = new System.Drawing.Size(51, 14);
			this.lbCostOrder.TabIndex = 0;
			this.lbCostOrder.Text = "Order:";
			this.lbCostOrder.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelCostTotalBoxHolder
			// 
			this.panelCostTotalBoxHolder.Controls.Add(this.panelTotalCost);
			this.panelCostTotalBoxHolder.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCostTotalBoxHolder.Location = new System.Drawing.Point(10, 53);
			this.panelCostTotalBoxHolder.Name = "panelCostTotalBoxHolder";
			this.panelCostTotalBoxHolder.Size = new System.Drawing.Size(144, 32);
			this.panelCostTotalBoxHolder.TabIndex = 1;
			// 
			// panelTotalCost
			// 
			this.panelTotalCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTotalCost.Controls.Add(this.labelTotalValue);
			this.panelTotalCost.Controls.Add(this.labelTotal);
			this.panelTotalCost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTotalCost.Location = new System.Drawing.Point(0, 0);
			this.panelTotalCost.Name = "panelTotalCost";
			this.panelTotalCost.Size = new System.Drawing.Size(144, 32);
			this.panelTotalCost.TabIndex = 0;
			// 
			// labelTotalValue
			// 
			this.labelTotalValue.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelTotalValue.Location = new System.Drawing.Point(54, 0);
			this.labelTotalValue.Name = "labelTotalValue";
			this.labelTotalValue.Size = new System.Drawing.Size(88, 30);
			this.labelTotalValue.TabIndex = 1;
			this.labelTotalValue.Text = "$000.00";
			this.labelTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTotal
			// 
			this.labelTotal.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelTotal.Location = new System.Drawing.Point(0, 0);
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.Size = new System.Drawing.Size(51, 30);
			this.labelTotal.TabIndex = 0;
			this.labelTotal.Text = "Total:";
			this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelCostRightValues
			// 
			this.panelCostRightValues.Controls.Add(this.lbCostTaxValue);
			this.panelCostRightValues.Controls.Add(this.lbCostShippingValue);
			this.panelCostRightValues.Controls.Add(this.lbCostOrderValue);
			this.panelCostRightValues.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCostRightValues.DockPadding.Right = 5;
			this.panelCostRightValues.Location = new System.Drawing.Point(10, 10);
			this.panelCostRightValues.Name = "panelCostRightValues";
			this.panelCostRightValues.Size = new System.Drawing.Size(144, 75);
			this.panelCostRightValues.TabIndex = 3;
			// 
			// lbCostTaxValue
			// 
			this.lbCostTaxValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbCostTaxValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbCostTaxValue.Location = new System.Drawing.Point(0, 28);
			this.lbCostTaxValue.Name = "lbCostTaxValue";
			this.lbCostTaxValue.Size = new System.Drawing.Size(139, 14);
			this.lbCostTaxValue.TabIndex = 4;
			this.lbCostTaxValue.Text = "000.00";
			this.lbCostTaxValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbCostShippingValue
			// 
			this.lbCostShippingValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbCostShippingValue.Location = new System.Drawing.Point(0, 14);
			this.lbCostShippingValue.Name = "lbCostShippingValue";
			this.lbCostShippingValue.Size = new System.Drawing.Size(139, 14);
			this.lbCostShippingValue.TabIndex = 3;
			this.lbCostShippingValue.Text = "000.00";
			this.lbCostShippingValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbCostOrderValue
			// 
			this.lbCostOrderValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbCostOrderValue.Location = new System.Drawing.Point(0, 0);
			this.lbCostOrderValue.Name = "lbCostOrderValue";
			this.lbCostOrderValue.Size = new System.Drawing.Size(139, 14);
			this.lbCostOrderValue.TabIndex = 0;
			this.lbCostOrderValue.Text = "000.00";
			this.lbCostOrderValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelVerticalSpacer1
			// 
			this.panelVerticalSpacer1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelVerticalSpacer1.Location = new System.Drawing.Point(170, 10);
			this.panelVerticalSpacer1.Name = "panelVerticalSpacer1";
			this.panelVerticalSpacer1.Size = new System.Drawing.Size(10, 150);
			this.panelVerticalSpacer1.TabIndex = 1;
			// 
			// gbPayment
			// 
			this.gbPayment.Controls.Add(this.panelPaymentMain);
			this.gbPayment.Dock = System.Windows.Forms.DockStyle.Right;
			this.gbPayment.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbPayment.Location = new System.Drawing.Point(180, 10);
			this.gbPayment.Name = "gbPayment";
			this.gbPayment.Size = new System.Drawing.Size(384, 150);
			this.gbPayment.TabIndex = 0;
			this.gbPayment.TabStop = false;
			this.gbPayment.Text = "Payment";
			// 
			// panelPaymentMain
			// 
			this.panelPaymentMain.Controls.Add(this.panelPaymentRO);
			this.panelPaymentMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPaymentMain.DockPadding.All = 5;
			this.panelPaymentMain.Location = new System.Drawing.Point(3, 17);
			this.panelPaymentMain.Name = "panelPaymentMain";
			this.panelPaymentMain.Size = new System.Drawing.Size(378, 130);
			this.panelPaymentMain.TabIndex = 0;
			// 
			// panelPaymentRO
			// 
			this.panelPaymentRO.Controls.Add(this.lbBillingAddressMultiline);
			this.panelPaymentRO.Controls.Add(this.xpLine1);
			this.panelPaymentRO.Controls.Add(this.lbCard);
			this.panelPaymentRO.Controls.Add(this.lbCardType);
			this.panelPaymentRO.Controls.Add(this.lbNameOnCC);
			this.panelPaymentRO.Controls.Add(this.lbBillingAddress);
			this.panelPaymentRO.Controls.Add(this.lbPaymentReferenceNo);
			this.panelPaymentRO.Controls.Add(this.lbReferenceNoValue);
			this.panelPaymentRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPaymentRO.Location = new System.Drawing.Point(5, 5);
			this.panelPaymentRO.Name = "panelPaymentRO";
			this.panelPaymentRO.Size = new System.Drawing.Size(368, 120);
			this.panelPaymentRO.TabIndex = 0;
			// 
			// lbBillingAddressMultiline
			// 
			this.lbBillingAddressMultiline.Location = new System.Drawing.Point(208, 24);
			this.lbBillingAddressMultiline.Name = "lbBillingAddressMultiline";
			this.lbBillingAddressMultiline.Size = new System.Drawing.Size(146, 72);
			this.lbBillingAddressMultiline.TabIndex = 5;
			this.lbBillingAddressMultiline.Text = "label1";
			// 
			// xpLine1
			// 
			this.xpLine1.BackColor = System.Drawing.SystemColors.Control;
			this.xpLine1.Location = new System.Drawing.Point(272, 8);
			this.xpLine1.Name = "xpLine1";
			this.xpLine1.Size = new System.Drawing.Size(88, 17);
			this.xpLine1.TabIndex = 20;
			// 
			// lbCard
			// 
			this.lbCard.Location = new System.Drawing.Point(8, 40);
			this.lbCard.Name = "lbCard";
			this.lbCard.Size = new System.Drawing.Size(176, 14);
			this.lbCard.TabIndex = 11;
			// 
			// lbCardType
			// 
			this.lbCardType.Location = new System.Drawing.Point(8, 8);
			this.lbCardType.Name = "lbCardType";
			this.lbCardType.Size = new System.Drawing.Size(184, 14);
			this.lbCardType.TabIndex = 9;
			this.lbCardType.Text = "label1";
			// 
			// lbNameOnCC
			// 
			this.lbNameOnCC.Location = new System.Drawing.Point(8, 24);
			this.lbNameOnCC.Name = "lbNameOnCC";
			this.lbNameOnCC.Size = new System.Drawing.Size(120, 14);
			this.lbNameOnCC.TabIndex = 10;
			this.lbNameOnCC.Text = "label2";
			// 
			// lbBillingAddress
			// 
			this.lbBillingAddress.AutoSize = true;
			this.lbBillingAddress.Location = new System.Drawing.Point(192, 8);
			this.lbBillingAddress.Name = "lbBillingAddress";
			this.lbBillingAddress.Size = new System.Drawing.Size(77, 17);
			this.lbBillingAddress.TabIndex = 3;
			this.lbBillingAddress.Text = "Billing Address";
			// 
			// lbPaymentReferenceNo
			// 
			this.lbPaymentReferenceNo.Location = new System.Drawing.Point(0, 80);
			this.lbPaymentReferenceNo.Name = "lbPaymentReferenceNo";
			this.lbPaymentReferenceNo.Size = new System.Drawing.Size(64, 14);
			this.lbPaymentReferenceNo.TabIndex = 17;
			this.lbPaymentReferenceNo.Text = "Reference:";
			this.lbPaymentReferenceNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbReferenceNoValue
			// 
			this.lbReferenceNoValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbReferenceNoValue.Location = new System.Drawing.Point(64, 80);
			this.lbReferenceNoValue.Name = "lbReferenceNoValue";
			this.lbReferenceNoValue.Size = new System.Drawing.Size(120, 14);
			this.lbReferenceNoValue.TabIndex = 19;
			this.lbReferenceNoValue.Text = "label1";
			// 
			// dlgThankYou
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(584, 576);
			this.Controls.Add(this.panelCostAndPaymentHolder);
			this.Controls.Add(this.gbDelivery);
			this.Controls.Add(this.gbOrder);
			this.Controls.Add(this.panelTopLabelHolder);
			this.Controls.Add(this.panelBottom);
			this.DockPadding.Left = 10;
			this.DockPadding.Right = 10;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgThankYou";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "File, Print PriraVik Kinko\'s - Thank You";
			this.panelBottom.ResumeLayout(false);
			this.panelTopLabelHolder.ResumeLayout(false);
			this.gbOrder.ResumeLayout(false);
			this.panelOrderMain.ResumeLayout(false);
			this.panelOrderHeadings.ResumeLayout(false);
			this.panelOrdersSwappingSpace.ResumeLayout(false);
			this.panelOrderRO.ResumeLayout(false);
			this.panelBindingOptionsRO.ResumeLayout(false);
			this.panelPrintingOptionsRO.ResumeLayout(false);
			this.gbDelivery.ResumeLayout(false);
			this.panelCostAndPaymentHolder.ResumeLayout(false);
			this.gbCost.ResumeLayout(false);
			this.panelCostMain.ResumeLayout(false);
			this.panelCostLabelsLeft.ResumeLayout(false);
			this.panelCostTotalBoxHolder.ResumeLayout(false);
			this.panelTotalCost.ResumeLayout(false);
			this.panelCostRightValues.ResumeLayout(false);
			this.gbPayment.ResumeLayout(false);
			this.panelPaymentMain.ResumeLayout(false);
			this.panelPaymentRO.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#region closing handler

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closes the dialog; the order itself is not changed here.
			this.Close();
		}

		#endregion

		#region property methods

		
		public decimal FilterCalcTax
		{
			get
			{
				// Total tax is the delivery tax plus the print tax of the cached shipment.
				return _shipment.DeliveryPrice.DeliveryTax + _shipment.PrintPrice.PrintTax;
			}
		}

		public bool FilterIsBusinessAddress
		{
			get
			{
				return (_shipment.Recipient.Address.AddressType == Talvolia.Belmevel.BO.Interfaces.AddressType.Business);
			}
			set
			{
				// True maps to a business address and false to a residential one, written straight
				// onto the shipment's recipient.
				_shipment.Recipient.Address.AddressType = value? Talvolia.Belmevel.BO.Interfaces.AddressType.Business : Talvolia.Belmevel.BO.Interfaces.AddressType.Residential;
			}
		}


		public string FilterPrintingOptionsColor
		{
			get
			{
				// Bound to the color value label, turning the content's flag into display text.
				return _content.IsBlackAndWhite ? "Black and White" : "Color";
			}
		}

		public string FilterPrintingOptionsSides
		{	get
			{
				// Bound to the sides value label in the same way.
				return _content.IsDoubleSided ? "Double" : "Single";
			}
		}

		#endregion Property methods
	
		#region formatters

		private void b_FormatGTN(object sender, ConvertEventArgs e)
		{
			// e.g. a bound value of "1234" becomes "Order Number : 1234".
			e.Value = "Order Number : " + e.Value.ToString();
		}



		private void b_FormatCC(object sender, ConvertEventArgs e)
		{
			string cc = e.Value.ToString();
			if (cc.Length > 4)
			{
				// Keeps the last four characters behind twelve asterisks, e.g. "1234567890123456"
				// becomes "************3456"; a value of four or fewer characters is shown
				// unchanged.
				e.Value = "************" + cc.Substring(cc.Length-4);
			}
		}
	
		#endregion

		private void btnPrintPage_Click(object sender,EventArgs e)
		{
			// Disabled until PrintTemplateTeardown fires, which keeps a second print from starting
			// while one is in progress.
			btnPrintPage.Enabled = false;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			Talvolia.Belmevel.GUI.ThankYou.ThankYouPage page = new Talvolia.Belmevel.GUI.ThankYou.ThankYouPage(_order);
			string html = page.GenerateHTML();
			// Any earlier file with this name is removed before the fresh HTML is written.
			if (System.IO.File.Exists(htmFileName))
				System.IO.File.Delete(htmFileName);
			System.IO.FileInfo newFI = new System.IO.FileInfo(htmFileName);
			System.IO.StreamWriter writer = newFI.CreateText();

			writer.Write(html);
			writer.Close();
			// The browser is made visible only while it loads the page.
			axWebBrowser.Visible = true;
			System.Object o2m = null, otf = null, oth = null, ocx = null;
			// Navigation is asynchronous; printing continues in axWebBrowser_DocumentComplete.
			axWebBrowser.Navigate(htmFileName,ref o2m, ref otf, ref oth,ref ocx);
		}

		private void axWebBrowser_DocumentComplete(object sender,AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			axWebBrowser.Visible = false;
			Object o1 = null;
			Object o2 = null;
			// Opens the print dialog for the loaded page, then restores the cursor and removes the
			// temporary file.
			axWebBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT,SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref o1,ref o2);
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			if (System.IO.File.Exists(htmFileName))
				System.IO.File.Delete(htmFileName);
		}

		private void axWebBrowser_PrintTemplateTeardown(object sender, AxSHDocVw.DWebBrowserEvents2_PrintTemplateTeardownEvent e)
		{
			btnPrintPage.Enabled=true;
		}

		private void btnSaveThisPage_Click(object sender,EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "HTML Files|*.html";
			dlg.FileName = this.DefaultHtmlFileName;
			// Cancel leaves everything untouched; otherwise an existing file at the chosen path is
			// replaced.
			if (dlg.ShowDialog() == DialogResult.Cancel)
				return;
			string fileName = dlg.FileName;

			// Generates the same HTML that the print flow uses.
			Talvolia.Belmevel.GUI.ThankYou.ThankYouPage page = new Talvolia.Belmevel.GUI.ThankYou.ThankYouPage(_order);
			string html = page.GenerateHTML();
			if (System.IO.File.Exists(fileName))
				System.IO.File.Delete(fileName);
			System.IO.FileInfo newFI = new System.IO.FileInfo(fileName);
			System.IO.StreamWriter writer = newFI.CreateText();

			writer.Write(html);
			writer.Close();
		}

		private void dlgThankYou_Load(object sender, EventArgs e)
		{
		
		}

		private void panelBindingOptionsRO_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

			   
	}
}
