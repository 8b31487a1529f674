/*
 * Declares the state of an order confirmation form derived from frmOptionSelection: two public
 * events, a few private text constants, an MRUCatalog reference, an untyped month list and the
 * Windows Forms controls the form holds. The controls cover order options, delivery, payment and
 * cost. Many of these sections come as an edit panel paired with a read-only panel whose labels
 * show the chosen values. Apart from the constants, no field has an initializer, so every
 * reference here, events included, is null until assigned.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.GUI.AppUpdate;



namespace Talvolia.Belmevel.GUI
{
    public partial class frmOrderConfirm : Talvolia.Belmevel.GUI.UserInterface.frmOptionSelection
    {

        /// <summary>
        /// Field-like event that stays null until a handler is attached, so raising it needs a null
        /// check or a copy to a local first; handlers get the usual sender and EventArgs.
        /// </summary>
        public event EventHandler PlaceOrderPressed;
        /// <summary>
        /// A separate event from PlaceOrderPressed, so a subscriber to one is not notified when the
        /// other is raised.
        /// </summary>
        public event EventHandler OrderPlaced;
        /// <summary>
        /// Compile-time constant text, so any code that matches a selection against it must use the
        /// exact string, ellipsis included.
        /// </summary>
        private const string CHOOSEONE = "Choose One...";
        /// <summary>
        /// Despite the name, the value is a root-relative page path rather than a full address, so
        /// it must be combined with a base location before it can be opened.
        /// </summary>
        private const string OrderConfirmHelpURL = "/BRADADEXPayForYourOrder.html";
        /// <summary>
        /// Apply and Edit are kept as constants so that code assigning a control's Text and code
        /// comparing against it share one spelling; changing a value here changes every use in this
        /// class.
        /// </summary>
        private const string APPLY_CAPTION = "Apply";
        private const string EDIT_CAPTION = "Edit";

        /// <summary>
        /// Reference field with no initializer, so it is null until assigned and any member access
        /// before then throws NullReferenceException.
        /// </summary>
        private MRUCatalog _mruCatalog;
        /// <summary>
        /// Non-generic ArrayList with default private access: its items are typed as object and
        /// must be cast when read, and a wrong cast fails only at run time with
        /// InvalidCastException.
        /// </summary>
        System.Collections.ArrayList months;
        
        /// <summary>
        /// Each control field is null until constructed, and it is only shown once it is added to a
        /// parent's Controls collection.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPrintOptionsColor;
        private System.Windows.Forms.ComboBox cbSides;
        private System.Windows.Forms.Label lbShipToZip;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbExp;
        private System.Windows.Forms.Label lbPickupByContactInfo;
        private System.Windows.Forms.Label lbTalvoliaProducedAtAddress;
        private System.Windows.Forms.Label lbShipToAddressMultiLine;
        private System.Windows.Forms.Label lbPriorityValue;
        private System.Windows.Forms.Label lbLocationAddress;
        /// <summary>
        /// The expiry month and year selectors carry a 2 suffix; lblExpMonth and lblExpYear further
        /// down are separate Labels, not these combo boxes.
        /// </summary>
        private System.Windows.Forms.ComboBox cbExpMonth2;
        private System.Windows.Forms.ComboBox cbExpYear2;
        private System.Windows.Forms.Label lbSlash2;
        /// <summary>
        /// A HelpProvider does nothing for a control until SetShowHelp, SetHelpString or
        /// SetHelpKeyword registers that control with it.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Panel panelDeliveryTopEdit;
        private System.Windows.Forms.Panel panelDeliveryTopEditModeRightHandSwapper;
        private System.Windows.Forms.Panel panelBottomButtonHolder;
        private System.Windows.Forms.Panel panelTopLabelHolder;
        private System.Windows.Forms.Panel panelInstructions;
        private System.Windows.Forms.Panel panelMain;
        /// <summary>
        /// gbOrder, gbDelivery, gbPayment and gbCost are the only GroupBox fields in the form.
        /// </summary>
        private System.Windows.Forms.GroupBox gbOrder;
        private System.Windows.Forms.GroupBox gbDelivery;
        private System.Windows.Forms.Panel panelCostAndPaymentHolder;
        private System.Windows.Forms.GroupBox gbPayment;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnPlaceOrder;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lbNote;
        private System.Windows.Forms.Label lbHeaderInfo;
        private System.Windows.Forms.Panel panelOrderMain;
        private System.Windows.Forms.Panel panelOrderHeadings;
        private System.Windows.Forms.Panel panelOrdersSwappingSpace;
        /// <summary>
        /// panelOrderEdit and panelOrderRO form an edit and read-only pair, as do the
        /// PrintingOptions, BindingOptions, DeliveryTop and Payment panels;
        /// panelPriraVikPriorityEdit and panelPickupRequestedByEdit have no RO counterpart.
        /// </summary>
        private System.Windows.Forms.Panel panelOrderEdit;
        private System.Windows.Forms.Panel panelOrderRO;
        private System.Windows.Forms.Panel panelPrintingOptionsEdit;
        private System.Windows.Forms.Panel panelBindingOptionsEdit;
        private System.Windows.Forms.Label lbPrintingOptions;
        private System.Windows.Forms.Label lbBindingOptions;
        private System.Windows.Forms.ComboBox cbPaperType;
        private System.Windows.Forms.Label lbPaper;
        private System.Windows.Forms.Label lbPrintingOptionsColor;
        private System.Windows.Forms.Label lbPrintingOptionsSides;
        private System.Windows.Forms.ComboBox cbFrontCover;
        private System.Windows.Forms.ComboBox cbBinding;
        private System.Windows.Forms.ComboBox cbBackCoverColor;
        private System.Windows.Forms.ComboBox cbBackCover;
        private System.Windows.Forms.ComboBox cbFrontCoverColor;
        private System.Windows.Forms.Label lbBindingOptionsType;
        private System.Windows.Forms.Label lbBindingOptionsColor;
        private System.Windows.Forms.Label lbBindingOptionsBackColor;
        private System.Windows.Forms.Label lbBindingOptionsBack;
        private System.Windows.Forms.Label lbBindingOptionsFront;
        private System.Windows.Forms.Panel panelPrintingOptionsRO;
        /// <summary>
        /// Read-only labels come in pairs: a caption ending in RO and a Value label that shows the
        /// chosen option, as with lbPrintingOptionsColorRO and lbPrintingOptionsColorValue.
        /// </summary>
        private System.Windows.Forms.Label lbPrintingOptionsColorRO;
        private System.Windows.Forms.Label lbPrintingOptionsSidesRO;
        private System.Windows.Forms.Label lbPrintingOptionsPaperTypeRO;
        private System.Windows.Forms.Label lbPrintingOptionsColorValue;
        private System.Windows.Forms.Label lbPrintingOptionsSidesValue;
        private System.Windows.Forms.Label lbPrintingOptionsPaperTypeValue;
        private System.Windows.Forms.Panel panelDeliveryMain;
        private System.Windows.Forms.Panel panelDeliveryBottomSwapper;
        private System.Windows.Forms.Panel panelDeliveryTopSwapper;
        private System.Windows.Forms.Panel panelDeliveryTopRO;
        /// <summary>
        /// Shows the chosen delivery method in read-only mode. The matching selector in edit mode
        /// is cbPickupOrPriraVik.
        /// </summary>
        private System.Windows.Forms.Label lbPickUporPriravikValue;
        private System.Windows.Forms.Panel panelDeliveryPickup;
        /// <summary>
        /// panelDeliveryPickup and panelDeliveryPriraVik are alternatives: only the panel for the
        /// selected delivery method belongs on screen, each with its own edit and read-only child.
        /// </summary>
        private System.Windows.Forms.Panel panelDeliveryPriraVik;
        private System.Windows.Forms.Panel panelDeliveryPriraVikRO;
        private System.Windows.Forms.Panel panelDeliveryPickupEdit;
        private System.Windows.Forms.Panel panelDeliveryPickupRO;
        private System.Windows.Forms.Button btnDeliveryPickup;
        private System.Windows.Forms.Button btnDeliveryPriraVik;
        private System.Windows.Forms.Panel panelDeliveryPriraVikEdit;
        /// <summary>
        /// With ThreeState off, Checked is a plain bool; turning ThreeState on lets CheckState also
        /// be Indeterminate.
        /// </summary>
        private System.Windows.Forms.CheckBox cbThisIsABusinessAddress;
        private System.Windows.Forms.TextBox tbShipToPhoneExt;
        /// <summary>
        /// ZIP and ZIP+4 are separate TextBoxes with lbShipToZipHyphen between them, so a full code
        /// has to be joined from both, and the plus-four box can be empty.
        /// </summary>
        private System.Windows.Forms.TextBox tbShipToZipPlus4;
        private System.Windows.Forms.ComboBox cbShipToState;
        private System.Windows.Forms.TextBox tbShipToZip;
        private System.Windows.Forms.TextBox tbShipToEmail;
        private System.Windows.Forms.TextBox tbShipToPhone;
        private System.Windows.Forms.TextBox tbShipToCity;
        private System.Windows.Forms.TextBox tbShipToAddress2;
        private System.Windows.Forms.TextBox tbShipToAddress;
        /// <summary>
        /// In DropDown style a ComboBox's Text can hold a typed name that matches no item, and
        /// SelectedIndex is then -1.
        /// </summary>
        private System.Windows.Forms.ComboBox cbMRUShipToName;
        private System.Windows.Forms.TextBox tbShipToCompany;
        private System.Windows.Forms.Label lbShipToZipHyphen;
        private System.Windows.Forms.Label lbShipToEmail;
        private System.Windows.Forms.Label lbShipToPhone;
        private System.Windows.Forms.Label lbShipToExt;
        private System.Windows.Forms.Label lbShipToState;
        private System.Windows.Forms.Label lbShipToCity;
        private System.Windows.Forms.Label lbShipToAddress;
        private System.Windows.Forms.Label lbShipToCompany;
        private System.Windows.Forms.Label lbShipTo;
        private System.Windows.Forms.Panel panelPickupEditRightHandSide;
        private System.Windows.Forms.Label lbTalvoliaProducedAt;
        private System.Windows.Forms.Button btnFindATalvolia;
        private System.Windows.Forms.Panel panelLocationSelection;
        private System.Windows.Forms.ComboBox cbMRULocation;
        private System.Windows.Forms.Label lbTalvoliaProducedAtName;
        /// <summary>
        /// Declared as XPSubHeading rather than Label despite the lb prefix; lbFor below has the
        /// same type.
        /// </summary>
        private Talvolia.Belmevel.GUI.Controls.XPSubHeading lbTalvoliaProducedAt2;
        private Talvolia.Belmevel.GUI.Controls.XPSubHeading lbFor;
        private System.Windows.Forms.Label lbNeedByValue;
        private System.Windows.Forms.Label lbPriorityDescriptionValue2;
        private System.Windows.Forms.Label lbShipTo2;
        private System.Windows.Forms.Panel panelPaymentEdit;
        private System.Windows.Forms.Label lbReferenceNo;
        private System.Windows.Forms.Label lbDiscountNo2;
        /// <summary>
        /// A TextBox keeps its Text in full as typed; PasswordChar or UseSystemPasswordChar change
        /// only how it is drawn, not the stored value.
        /// </summary>
        private System.Windows.Forms.TextBox tbCCNo;
        private System.Windows.Forms.TextBox tbReferenceNo;
        private System.Windows.Forms.TextBox tbDiscount;
        private System.Windows.Forms.ComboBox cbCard;
        private System.Windows.Forms.TextBox tbNameOnCard;
        /// <summary>
        /// The pickup and PriraVik delivery panels each have their own Apply button.
        /// </summary>
        private System.Windows.Forms.Button btnApplyDeliveryPriraVik;
        private System.Windows.Forms.Button btnApplyDeliveryPickup;
        private System.Windows.Forms.Panel panelCostHolder;
        private System.Windows.Forms.GroupBox gbCost;
        private System.Windows.Forms.Panel panelCostMain;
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
        private System.Windows.Forms.ComboBox cbPickupOrPriraVik;
        private System.Windows.Forms.Panel panelDeliveryTopLeftCBHolder;
        private System.Windows.Forms.Panel panelPriraVikPriorityEdit;
        /// <summary>
        /// SelectedIndex is -1 while nothing is chosen, so code that reads the priority must handle
        /// that case before indexing Items.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPriraVikPriority;
        private System.Windows.Forms.Label lbPriorityDescription;
        private System.Windows.Forms.Label lbPriority;
        private System.Windows.Forms.Panel panelPickupRequestedByEdit;
        /// <summary>
        /// Setting Value outside MinDate and MaxDate throws ArgumentOutOfRangeException, so check
        /// the current Value before narrowing those bounds.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtPickupDate;
        private System.Windows.Forms.Label lbNeedBy;
        private System.Windows.Forms.Panel panelVerticalSpacer1;
        private System.Windows.Forms.Panel panelPaymentRO;
        private System.Windows.Forms.Label lbExp2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbMethod;
        private System.Windows.Forms.Label lbDiscountNoValue;
        private System.Windows.Forms.Label lbDiscountNo;
        private System.Windows.Forms.Label lbCard;
        private System.Windows.Forms.Label lbCardType;
        private System.Windows.Forms.Label lbNameOnCC;
        private System.Windows.Forms.Label lbBillingAddressMultiline;
        private System.Windows.Forms.Label lbReferenceNoValue;
        private System.Windows.Forms.Label lbPaymentReferenceNo;
        private System.Windows.Forms.Button btnEditOrders;
        private System.Windows.Forms.Panel panelBillingAddr;
        private System.Windows.Forms.Label lbBillingAddress;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// The billing fields cover company, two address lines, city, state and one ZIP box, with
        /// no phone, email or ZIP+4 boxes like the ship-to set.
        /// </summary>
        private System.Windows.Forms.TextBox tbBillingAddrAddress2;
        private System.Windows.Forms.ComboBox cbBillingAddrState;
        private System.Windows.Forms.TextBox tbBillingZip;
        private System.Windows.Forms.TextBox tbBillingCity;
        private System.Windows.Forms.TextBox tbBillingAddrAddress1;
        private System.Windows.Forms.TextBox tbBillingAddrCompany;
        private System.Windows.Forms.Button btnEditPayment;
        private System.Windows.Forms.Label lbBillingAddress2;
        /// <summary>
        /// Cost figures sit in Labels as strings, so any arithmetic on them needs parsing back from
        /// text.
        /// </summary>
        private System.Windows.Forms.Label lbCostTax;
        private System.Windows.Forms.Label lbCostShipping;
        private System.Windows.Forms.Label lbCostTaxValue;
        private System.Windows.Forms.Label lbCostOrder;
        private System.Windows.Forms.Label lbCostShippingValue;
        private System.Windows.Forms.Label lbCostOrderValue;
        /// <summary>
        /// labelTotalValue and labelTotal use a label prefix instead of lb but make up the same
        /// caption and value pair.
        /// </summary>
        private System.Windows.Forms.Label labelTotalValue;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Panel panelTotalCost;
        private System.Windows.Forms.Panel panelNumCopies;
        private System.Windows.Forms.Label lbCopiesOf;
        /// <summary>
        /// Value is a decimal bounded by Minimum and Maximum, and assigning outside that range
        /// throws ArgumentOutOfRangeException, so a copy count must be clamped before it is set and
        /// converted when read.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udCopies;
        private System.Windows.Forms.Panel panelOrderTop;
        private System.Windows.Forms.Panel panelDocName;
        private System.Windows.Forms.Label lbNameOfDocument;
        /// <summary>
        /// The six XPLine fields come from the mdobler.XPCommonControls library, so that assembly
        /// must be referenced for the form to build.
        /// </summary>
        private mdobler.XPCommonControls.XPLine xpLine1;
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
        private mdobler.XPCommonControls.XPLine xpLine2;
        private mdobler.XPCommonControls.XPLine xpLine3;
        private mdobler.XPCommonControls.XPLine xpLine4;
        private mdobler.XPCommonControls.XPLine xpLine5;
        private mdobler.XPCommonControls.XPLine xpLine6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbCopiesOfValue;
        private System.Windows.Forms.Label lbDocNameCap;
        /// <summary>
        /// Declared as a Label despite the tb prefix, so it only displays text and takes no input.
        /// </summary>
        private System.Windows.Forms.Label tbCCNumberOnROPane;
        private System.Windows.Forms.Label lblExpMonth;
        private System.Windows.Forms.Label lblExpYear;
        /// <summary>
        /// The hour is a separate ComboBox from dtPickupDate, so the picker's own time part and
        /// this selection are independent values.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPickupHour;
    }
}
