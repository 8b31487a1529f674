/*
 * Lets the user set copies, collation, print color, sides, paper and binding/cover options for one
 * shipment item of the order held by OrderManager, and keeps those options consistent with each
 * other. Control changes only mark the state tracker dirty. The tracker's StateChanged event runs
 * OnOptionStateChanged, which reads the controls into an option selection set, repairs the set
 * step by step until it checks valid, writes it to the order and then reloads the controls from
 * the order. A filtered options engine decides which choices each combo box offers; its
 * FilterSettings hold the last accepted selection and are the fallback when no repair works. Setup
 * runs on Load through InitializeOrder, whose event subscriptions Dispose removes, and pricing
 * runs through a Pricer with a cancellable status dialog whose result is raised again as
 * PricerComplete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Classes.OptionEngine;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Resources;

using Talvolia.Belmevel.Configuration;

using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.GUI.UserInterface.Controls;
using Talvolia.Belmevel.GUI.UserInterface.OrderFlow;
using Talvolia.Belmevel.GUI.Resources;
using Talvolia.Belmevel.GUI.CommercialConfiguration;

namespace Talvolia.Belmevel.GUI.UserInterface
{
    #region Form

    public partial class frmDocumentOption : Form, IOrderFlowForm
    {
        #region AutoGen
        /// <summary>
        /// Upper bound of the copies spinner. The value-changed handler checks against it again.
        /// </summary>
        private const int MAX_COPIES_COUNT = 999999;

        /// <summary>
        /// Help topic given as the keyword to every control by RecursiveSetHelp and used by the
        /// Help button; it is looked up in the help file set in InitializeOrder.
        /// </summary>
        private const string HelpURL = "/Ch5 Printing and Binding Options.html";
        /// <summary>
        /// Pieces joined by RefreshPrintJobsDisplay. The link area there is measured back from the
        /// end of the last piece, so editing printJobsText4 moves the link.
        /// </summary>
        private const string printJobsText1 = "You currently have ";
        private const string printJobsText2 = " other print job";
        private const string printJobsText3 = " in your order.";
        private const string printJobsText4 = " Click here to edit or remove print jobs from this order.";
        #region Private Class Members, Constants & Fields

        #region ViewTypeEnum
        /// <summary>
        /// Chooses the title wording and cancel behaviour: the standalone view edits an existing
        /// job, hides the print-jobs line and cancels without asking the order flow.
        /// </summary>
        public enum ViewTypeEnum
        {
            OrderFlowView,
            StandaloneView
        }

        #endregion
        /// <summary>
        /// Index of the shipment item being edited. Every order lookup in the form passes this
        /// value to OrderManager.
        /// </summary>
        private int _index;
        private ViewTypeEnum _viewType;

        public EventHandler OrderCancelledHandler;

        private System.Windows.Forms.GroupBox gbCopies;
        private System.Windows.Forms.Label lblNumberOfCopiesStatic;
        private System.Windows.Forms.NumericUpDown nudNumberOfCopies;
        private System.Windows.Forms.CheckBox ckbCollate;
        private System.Windows.Forms.PictureBox pbCollatePicture;
        private System.Windows.Forms.GroupBox gbPrintOptions;
        private System.Windows.Forms.Label lblPrintStatic;
        private System.Windows.Forms.RadioButton rbPrintBlackAndWhite;
        private System.Windows.Forms.RadioButton rbPrintColor;
        private System.Windows.Forms.Label lblPaperStatic;
        private System.Windows.Forms.Label lblPaperTypeStatic;
        private System.Windows.Forms.Label lblPaperColorStatic;
        private System.Windows.Forms.ComboBox cbPaperType;
        private System.Windows.Forms.Label lblPaperSidesStatic;
        private System.Windows.Forms.RadioButton rbDoubledSided;
        private System.Windows.Forms.RadioButton rbSingleSided;
        private System.Windows.Forms.PictureBox pbPaperPicture;
        private System.Windows.Forms.Label lblPaperDescription;
        private System.Windows.Forms.GroupBox gbBindingAndStapling;
        private System.Windows.Forms.Label lblBindingTypeStatic;
        private System.Windows.Forms.Label lblFrontCoverStatic;
        private System.Windows.Forms.Label lblFrontCoverTypeStatic;
        private System.Windows.Forms.Label lblFrontCoverColorStatic;
        private System.Windows.Forms.ComboBox cbFrontCoverType;
        private System.Windows.Forms.ComboBox cbFrontCoverColor;
        private System.Windows.Forms.Label lblBackCoverStatic;
        private System.Windows.Forms.Label lblBackCoverTypeStatic;
        private System.Windows.Forms.Label lblBackCoverColorStatic;
        private System.Windows.Forms.ComboBox cbBackCoverColor;
        private System.Windows.Forms.PictureBox pbCoversPreview;
        private System.Windows.Forms.PictureBox pbUncollatePicture;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Panel pnlContents;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlPaperSides;
        private System.Windows.Forms.ComboBox cbBackCoverType;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.LinkLabel lblPrintJobsInOrder;
        private System.Windows.Forms.Label lblSkus;
        private System.Windows.Forms.ImageList ilstPaperColors;
        private Talvolia.Belmevel.GUI.Controls.ImageComboBox cbPaperColor;
        private System.Windows.Forms.Panel pnlBindingCovers;
        private Talvolia.Belmevel.GUI.Controls.StateTrackerControl _stateTracker;
        private Talvolia.Belmevel.GUI.UserInterface.Controls.ctlBindingControl ctlBinding;
        private Talvolia.Belmevel.GUI.UserInterface.Controls.ctlEstimatedPricing ctlEstimatedPricing;
        private System.Windows.Forms.ToolTip ttDocOptions;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RichTextBox rtfTitle;
        /// <summary>
        /// Last control that raised PriorityControlStateChanged, which is the paper type combo or a
        /// print colour radio button. OnOptionStateChanged uses it to decide whether paper type or
        /// print colour is given up when options conflict.
        /// </summary>
        private System.Windows.Forms.Control _priorityControl;
        /// <summary>
        /// Becomes true once a front cover type other than NoCover is assigned through
        /// SelectedFrontCoverType, and that setter never clears it. ReloadComboBoxes keeps its
        /// value across reloads.
        /// </summary>
        private bool _frontCoverSelected;
        private bool _backCoverSelected;
        private System.Windows.Forms.Label lblPaperSizeStatic;
        private System.Windows.Forms.Label lblPaperSize;
        private System.Windows.Forms.Label lblFrontCoverDescription;
        private System.Windows.Forms.Label lblBackCoverDescription;
        /// <summary>
        /// True once a staple-with-covers binding has its covers. While it is false, choosing such
        /// a binding makes CopyControlsToOptionSelectionSet apply default covers and colours.
        /// BindingStateChanged clears it for staple-only bindings.
        /// </summary>
        private bool _bindingSelected;
        /// <summary>
        /// The objects InitializeOrder subscribed to, kept so that Dispose unsubscribes from those
        /// same instances even if the order has changed since.
        /// </summary>
        private IContent _subscribedContent;
        private IDocument _subscribedDocument;

        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Builds the controls only. No order validation or view setup runs, so _index stays 0 and
        /// _viewType stays OrderFlowView, the enum's first member, when Load later calls
        /// InitializeOrder.
        /// </summary>
        public frmDocumentOption()
        {
            InitializeComponent();

            // Double buffering with all painting done in WM_PAINT reduces flicker when the form
            // repaints.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer,
                true);
        }

        /// <summary>
        /// The form edits a print job of the managed order, so the order must hold one.
        /// </summary>
        private void ValidateOrder()
        {
            // Only checks that an order exists and holds at least one item. Whether _index is in
            // range is not checked here.
            if (OrderManager.Instance.Order == null || OrderManager.Instance.ShipmentItems.Count == 0)
            {
                throw new Exception("There is no print job to show.");
            }
        }

        /// <summary>
        /// Validation runs before any control is created, so a missing order throws before the form
        /// is built. The view type must be applied after _index is set, because
        /// InitializeForViewType reads that item's document name. The paper size text comes from
        /// the first entry of the document's content, reached through the IList cast.
        /// </summary>
        public frmDocumentOption(int index, ViewTypeEnum viewType)
        {
            this.ValidateOrder();            
            InitializeComponent();
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer,
                true);
            _index = index;
            InitializeForViewType(viewType);
            IDocument document = OrderManager.Instance.GetShipmentItem(_index).Document;
            IContent content = ((IList)document.Content)[0] as IContent;
            lblPaperSize.Text = content.ContentSizeDescription;
                     
            // _pricer comes from a field initializer, which runs before this body, so it already
            // exists here. Subscribing here routes the completion of every later PriceOrder call
            // to OnPriceOrderComplete.
            _pricer.PriceComplete +=new PricerAsyncCompleteEventHandler(OnPriceOrderComplete);
        }

        #endregion

        /// <summary>
        /// Removes the subscriptions made in InitializeOrder. Removing with new delegate instances
        /// works because delegates compare equal by target and method. The null checks cover a form
        /// disposed before Load ran.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                GUIConnection.Instance.NetworkConnectedChanged -= new System.EventHandler(this.OnNetConnStatusChanged);
                Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= new EventHandler(this.SystemEvents_DisplaySettingsChanged);
                if (_subscribedContent != null)
                {
                    _subscribedContent.PreviewThumbNailImageChanged -= new EventHandler(Content_PreviewThumbNailImageChanged);
                    _subscribedContent = null;
                }
                if (_subscribedDocument != null)
                {
                    _subscribedDocument.DocumentBinding.PreviewThumbNailImageChanged -= new EventHandler(DocumentBinding_PreviewThumbNailImageChanged);
                    _subscribedDocument = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the same help keyword, with the topic navigator, on a control and on every
        /// descendant, depth first. F1 on any nested control therefore opens the same topic.
        /// </summary>
        private void RecursiveSetHelp(Control c, string help_keyword)
        {
            helpProvider.SetHelpKeyword(c, help_keyword);
            helpProvider.SetHelpNavigator(c, HelpNavigator.Topic);
            helpProvider.SetShowHelp(c, true);
            foreach (Control c2 in c.Controls)
            {
                RecursiveSetHelp(c2, help_keyword);
            }
        }

        /// <summary>
        /// Walks the tree the same way as RecursiveSetHelp, but starts at the form when no control
        /// is given. Only the first control passed is used; later ones are ignored.
        /// </summary>
        private void TopLevelSetHelp(string help_keyword, params Control[] p)
        {
            Control c;
            if (p.Length == 0)
                c = this;
            else
                c = p[0];

            helpProvider.SetHelpKeyword(c, help_keyword);
            helpProvider.SetHelpNavigator(c, HelpNavigator.Topic);
            helpProvider.SetShowHelp(c, true);
            foreach (Control c2 in c.Controls)
            {
                TopLevelSetHelp(help_keyword, new Control[] {c2});
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout and event wiring. Most selection controls route to OptionStateChanged,
        /// which only marks the tracker dirty. The paper type combo and both print colour radio
        /// buttons go through PriorityControlStateChanged, which first records the sender. The
        /// binding control goes through BindingStateChanged. The copies spinner (range 1 to
        /// MAX_COPIES_COUNT) calls its value handler from ValueChanged, Validated and KeyUp. The
        /// tracker's StateChanged event drives OnOptionStateChanged. Next and Cancel carry the OK
        /// and Cancel dialog results, and Close starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDocumentOption));
            pnlContents = new System.Windows.Forms.Panel();
            rtfTitle = new System.Windows.Forms.RichTextBox();
            ctlEstimatedPricing = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlEstimatedPricing();
            lblPrintJobsInOrder = new System.Windows.Forms.LinkLabel();
            gbBindingAndStapling = new System.Windows.Forms.GroupBox();
            lblBackCoverDescription = new System.Windows.Forms.Label();
            lblFrontCoverDescription = new System.Windows.Forms.Label();
            ctlBinding = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlBindingControl();
            pnlBindingCovers = new System.Windows.Forms.Panel();
            cbBackCoverColor = new System.Windows.Forms.ComboBox();
            cbBackCoverType = new System.Windows.Forms.ComboBox();
            lblBackCoverColorStatic = new System.Windows.Forms.Label();
            lblBackCoverTypeStatic = new System.Windows.Forms.Label();
            cbFrontCoverColor = new System.Windows.Forms.ComboBox();
            cbFrontCoverType = new System.Windows.Forms.ComboBox();
            lblFrontCoverColorStatic = new System.Windows.Forms.Label();
            lblFrontCoverTypeStatic = new System.Windows.Forms.Label();
            pbCoversPreview = new System.Windows.Forms.PictureBox();
            lblBindingTypeStatic = new System.Windows.Forms.Label();
            lblBackCoverStatic = new System.Windows.Forms.Label();
            lblFrontCoverStatic = new System.Windows.Forms.Label();
            lblSkus = new System.Windows.Forms.Label();
            gbPrintOptions = new System.Windows.Forms.GroupBox();
            lblPaperSize = new System.Windows.Forms.Label();
            lblPaperSizeStatic = new System.Windows.Forms.Label();
            lblPaperDescription = new System.Windows.Forms.Label();
            cbPaperColor = new Talvolia.Belmevel.GUI.Controls.ImageComboBox();
            ilstPaperColors = new System.Windows.Forms.ImageList(components);
            pnlPaperSides = new System.Windows.Forms.Panel();
            rbSingleSided = new System.Windows.Forms.RadioButton();
            rbDoubledSided = new System.Windows.Forms.RadioButton();
            lblPaperSidesStatic = new System.Windows.Forms.Label();
            pbPaperPicture = new System.Windows.Forms.PictureBox();
            cbPaperType = new System.Windows.Forms.ComboBox();
            lblPaperColorStatic = new System.Windows.Forms.Label();
            lblPaperTypeStatic = new System.Windows.Forms.Label();
            lblPaperStatic = new System.Windows.Forms.Label();
            rbPrintColor = new System.Windows.Forms.RadioButton();
            rbPrintBlackAndWhite = new System.Windows.Forms.RadioButton();
            lblPrintStatic = new System.Windows.Forms.Label();
            gbCopies = new System.Windows.Forms.GroupBox();
            ckbCollate = new System.Windows.Forms.CheckBox();
            nudNumberOfCopies = new System.Windows.Forms.NumericUpDown();
            lblNumberOfCopiesStatic = new System.Windows.Forms.Label();
            pbCollatePicture = new System.Windows.Forms.PictureBox();
            pbUncollatePicture = new System.Windows.Forms.PictureBox();
            pbLogo = new System.Windows.Forms.PictureBox();
            btnHelp = new System.Windows.Forms.Button();
            btnNext = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            helpProvider = new System.Windows.Forms.HelpProvider();
            _stateTracker = new Talvolia.Belmevel.GUI.Controls.StateTrackerControl();
            ttDocOptions = new System.Windows.Forms.ToolTip(components);
            pnlContents.SuspendLayout();
            gbBindingAndStapling.SuspendLayout();
            pnlBindingCovers.SuspendLayout();
            gbPrintOptions.SuspendLayout();
            pnlPaperSides.SuspendLayout();
            gbCopies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfCopies)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContents
            // 
            this.pnlContents.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlContents.BackColor = System.Drawing.SystemColors.Window;
            this.pnlContents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContents.Controls.Add(this.rtfTitle);
            this.pnlContents.Controls.Add(this.ctlEstimatedPricing);
            this.pnlContents.Controls.Add(this.lblPrintJobsInOrder);
            this.pnlContents.Controls.Add(this.gbBindingAndStapling);
            this.pnlContents.Controls.Add(this.gbPrintOptions);
            this.pnlContents.Controls.Add(this.gbCopies);
            this.pnlContents.Location = new System.Drawing.Point(10, 32);
            this.pnlContents.Name = "pnlContents";
            this.pnlContents.Size = new System.Drawing.Size(666, 560);
            this.pnlContents.TabIndex = 0;
            // 
            // rtfTitle
            // 
            this.rtfTitle.BackColor = System.Drawing.SystemColors.Window;
            this.rtfTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.rtfTitle.Location = new System.Drawing.Point(10, 10);
            this.rtfTitle.Multiline = false;
            this.rtfTitle.Name = "rtfTitle";
            this.rtfTitle.ReadOnly = true;
            this.rtfTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtfTitle.Size = new System.Drawing.Size(644, 18);
            this.rtfTitle.TabIndex = 13;
            this.rtfTitle.TabStop = false;
            this.rtfTitle.Text = "{formatted title}";
            // 
            // ctlEstimatedPricing
            // 
            this.ctlEstimatedPricing.Location = new System.Drawing.Point(466, 440);
            this.ctlEstimatedPricing.Name = "ctlEstimatedPricing";
            this.ctlEstimatedPricing.ShipmentItem = null;
            this.ctlEstimatedPricing.Size = new System.Drawing.Size(190, 104);
            this.ctlEstimatedPricing.TabIndex = 8;
            this.ctlEstimatedPricing.TabStop = false;
            // 
            // lblPrintJobsInOrder
            // 
            this.lblPrintJobsInOrder.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lblPrintJobsInOrder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(153)), ((System.Byte)(255)));
            this.lblPrintJobsInOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPrintJobsInOrder.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lblPrintJobsInOrder.Location = new System.Drawing.Point(10, 392);
            this.lblPrintJobsInOrder.Name = "lblPrintJobsInOrder";
            this.lblPrintJobsInOrder.Size = new System.Drawing.Size(644, 32);
            this.lblPrintJobsInOrder.TabIndex = 7;
            this.lblPrintJobsInOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrintJobsInOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPrintJobsInOrder_LinkClicked);
            // 
            // gbBindingAndStapling
            // 
            this.gbBindingAndStapling.Controls.Add(this.lblBackCoverDescription);
            this.gbBindingAndStapling.Controls.Add(this.lblFrontCoverDescription);
            this.gbBindingAndStapling.Controls.Add(this.ctlBinding);
            this.gbBindingAndStapling.Controls.Add(this.pnlBindingCovers);
            this.gbBindingAndStapling.Controls.Add(this.pbCoversPreview);
            this.gbBindingAndStapling.Controls.Add(this.lblBindingTypeStatic);
            this.gbBindingAndStapling.Controls.Add(this.lblBackCoverStatic);
            this.gbBindingAndStapling.Controls.Add(this.lblFrontCoverStatic);
            this.gbBindingAndStapling.Controls.Add(this.lblSkus);
            this.gbBindingAndStapling.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbBindingAndStapling.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gbBindingAndStapling.ForeColor = System.Drawing.SystemColors.Highlight;
            this.gbBindingAndStapling.Location = new System.Drawing.Point(10, 176);
            this.gbBindingAndStapling.Name = "gbBindingAndStapling";
            this.gbBindingAndStapling.Size = new System.Drawing.Size(644, 200);
            this.gbBindingAndStapling.TabIndex = 4;
            this.gbBindingAndStapling.TabStop = false;
            this.gbBindingAndStapling.Text = "Binding && Stapling Options";
            // 
            // lblBackCoverDescription
            // 
            this.lblBackCoverDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblBackCoverDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBackCoverDescription.Location = new System.Drawing.Point(344, 88);
            this.lblBackCoverDescription.Name = "lblBackCoverDescription";
            this.lblBackCoverDescription.Size = new System.Drawing.Size(144, 64);
            this.lblBackCoverDescription.TabIndex = 23;
            // 
            // lblFrontCoverDescription
            // 
            this.lblFrontCoverDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFrontCoverDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFrontCoverDescription.Location = new System.Drawing.Point(184, 88);
            this.lblFrontCoverDescription.Name = "lblFrontCoverDescription";
            this.lblFrontCoverDescription.Size = new System.Drawing.Size(144, 64);
            this.lblFrontCoverDescription.TabIndex = 22;
            // 
            // ctlBinding
            // 
            this.ctlBinding.BackColor = System.Drawing.SystemColors.Window;
            this.ctlBinding.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ctlBinding.Location = new System.Drawing.Point(16, 32);
            this.ctlBinding.Name = "ctlBinding";
            this.ctlBinding.Size = new System.Drawing.Size(130, 164);
            this.ctlBinding.TabIndex = 9;
            this.ctlBinding.BindingTypeChanged += new System.EventHandler(this.BindingStateChanged);
            // 
            // pnlBindingCovers
            // 
            this.pnlBindingCovers.Controls.Add(this.cbBackCoverColor);
            this.pnlBindingCovers.Controls.Add(this.cbBackCoverType);
            this.pnlBindingCovers.Controls.Add(this.lblBackCoverColorStatic);
            this.pnlBindingCovers.Controls.Add(this.lblBackCoverTypeStatic);
            this.pnlBindingCovers.Controls.Add(this.cbFrontCoverColor);
            this.pnlBindingCovers.Controls.Add(this.cbFrontCoverType);
            this.pnlBindingCovers.Controls.Add(this.lblFrontCoverColorStatic);
            this.pnlBindingCovers.Controls.Add(this.lblFrontCoverTypeStatic);
            this.pnlBindingCovers.Location = new System.Drawing.Point(168, 32);
            this.pnlBindingCovers.Name = "pnlBindingCovers";
            this.pnlBindingCovers.Size = new System.Drawing.Size(328, 48);
            this.pnlBindingCovers.TabIndex = 21;
            // 
            // cbBackCoverColor
            // 
            this.cbBackCoverColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBackCoverColor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbBackCoverColor.Location = new System.Drawing.Point(208, 24);
            this.cbBackCoverColor.Name = "cbBackCoverColor";
            this.cbBackCoverColor.Size = new System.Drawing.Size(91, 22);
            this.cbBackCoverColor.TabIndex = 13;
            this.ttDocOptions.SetToolTip(this.cbBackCoverColor, "Choose a color for the back cover of your document.");
            this.cbBackCoverColor.SelectedIndexChanged += new System.EventHandler(this.OptionStateChanged);
            // 
            // cbBackCoverType
            // 
            this.cbBackCoverType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBackCoverType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbBackCoverType.ItemHeight = 14;
            this.cbBackCoverType.Location = new System.Drawing.Point(208, 0);
            this.cbBackCoverType.Name = "cbBackCoverType";
            this.cbBackCoverType.Size = new System.Drawing.Size(91, 22);
            this.cbBackCoverType.TabIndex = 12;
            this.ttDocOptions.SetToolTip(this.cbBackCoverType, "Vinyl, cardstock (white), or no cover.");
            this.cbBackCoverType.SelectedIndexChanged += new System.EventHandler(this.OptionStateChanged);
            // 
            // lblBackCoverColorStatic
            // 
            this.lblBackCoverColorStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBackCoverColorStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblBackCoverColorStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBackCoverColorStatic.Location = new System.Drawing.Point(176, 32);
            this.lblBackCoverColorStatic.Name = "lblBackCoverColorStatic";
            this.lblBackCoverColorStatic.Size = new System.Drawing.Size(37, 16);
            this.lblBackCoverColorStatic.TabIndex = 14;
            this.lblBackCoverColorStatic.Text = "Color:";
            // 
            // lblBackCoverTypeStatic
            // 
            this.lblBackCoverTypeStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBackCoverTypeStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblBackCoverTypeStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBackCoverTypeStatic.Location = new System.Drawing.Point(176, 8);
            this.lblBackCoverTypeStatic.Name = "lblBackCoverTypeStatic";
            this.lblBackCoverTypeStatic.Size = new System.Drawing.Size(37, 16);
            this.lblBackCoverTypeStatic.TabIndex = 13;
            this.lblBackCoverTypeStatic.Text = "Type:";
            // 
            // cbFrontCoverColor
            // 
            this.cbFrontCoverColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrontCoverColor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbFrontCoverColor.Location = new System.Drawing.Point(48, 24);
            this.cbFrontCoverColor.Name = "cbFrontCoverColor";
            this.cbFrontCoverColor.Size = new System.Drawing.Size(91, 22);
            this.cbFrontCoverColor.TabIndex = 11;
            this.ttDocOptions.SetToolTip(this.cbFrontCoverColor, "Choose a color for the front cover of your document.");
            this.cbFrontCoverColor.SelectedIndexChanged += new System.EventHandler(this.OptionStateChanged);
            // 
            // cbFrontCoverType
            // 
            this.cbFrontCoverType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrontCoverType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbFrontCoverType.Location = new System.Drawing.Point(48, 0);
            this.cbFrontCoverType.Name = "cbFrontCoverType";
            this.cbFrontCoverType.Size = new System.Drawing.Size(91, 22);
            this.cbFrontCoverType.TabIndex = 10;
            this.ttDocOptions.SetToolTip(this.cbFrontCoverType, "Vinyl, cardstock (white), or no cover.");
            this.cbFrontCoverType.SelectedIndexChanged += new System.EventHandler(this.OptionStateChanged);
            // 
            // lblFrontCoverColorStatic
            // 
            this.lblFrontCoverColorStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFrontCoverColorStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFrontCoverColorStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFrontCoverColorStatic.Location = new System.Drawing.Point(16, 32);
            this.lblFrontCoverColorStatic.Name = "lblFrontCoverColorStatic";
            this.lblFrontCoverColorStatic.Size = new System.Drawing.Size(37, 16);
            this.lblFrontCoverColorStatic.TabIndex = 9;
            this.lblFrontCoverColorStatic.Text = "Color:";
            // 
            // lblFrontCoverTypeStatic
            // 
            this.lblFrontCoverTypeStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFrontCoverTypeStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFrontCoverTypeStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFrontCoverTypeStatic.Location = new System.Drawing.Point(16, 8);
            this.lblFrontCoverTypeStatic.Name = "lblFrontCoverTypeStatic";
            this.lblFrontCoverTypeStatic.Size = new System.Drawing.Size(37, 16);
            this.lblFrontCoverTypeStatic.TabIndex = 8;
            this.lblFrontCoverTypeStatic.Text = "Type:";
            // 
            // pbCoversPreview
            // 
            this.pbCoversPreview.BackColor = System.Drawing.SystemColors.Window;
            this.pbCoversPreview.Location = new System.Drawing.Point(528, 16);
            this.pbCoversPreview.Name = "pbCoversPreview";
            this.pbCoversPreview.Size = new System.Drawing.Size(80, 96);
            this.pbCoversPreview.TabIndex = 17;
            this.pbCoversPreview.TabStop = false;
            // 
            // lblBindingTypeStatic
            // 
            this.lblBindingTypeStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBindingTypeStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblBindingTypeStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBindingTypeStatic.Location = new System.Drawing.Point(8, 16);
            this.lblBindingTypeStatic.Name = "lblBindingTypeStatic";
            this.lblBindingTypeStatic.Size = new System.Drawing.Size(48, 16);
            this.lblBindingTypeStatic.TabIndex = 0;
            this.lblBindingTypeStatic.Text = "Type";
            // 
            // lblBackCoverStatic
            // 
            this.lblBackCoverStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBackCoverStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblBackCoverStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBackCoverStatic.Location = new System.Drawing.Point(336, 16);
            this.lblBackCoverStatic.Name = "lblBackCoverStatic";
            this.lblBackCoverStatic.Size = new System.Drawing.Size(72, 16);
            this.lblBackCoverStatic.TabIndex = 12;
            this.lblBackCoverStatic.Text = "Back Cover";
            // 
            // lblFrontCoverStatic
            // 
            this.lblFrontCoverStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFrontCoverStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFrontCoverStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFrontCoverStatic.Location = new System.Drawing.Point(176, 16);
            this.lblFrontCoverStatic.Name = "lblFrontCoverStatic";
            this.lblFrontCoverStatic.Size = new System.Drawing.Size(100, 16);
            this.lblFrontCoverStatic.TabIndex = 7;
            this.lblFrontCoverStatic.Text = "Front Cover";
            // 
            // lblSkus
            // 
            this.lblSkus.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSkus.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.lblSkus.Location = new System.Drawing.Point(480, 120);
            this.lblSkus.Name = "lblSkus";
            this.lblSkus.Size = new System.Drawing.Size(152, 64);
            this.lblSkus.TabIndex = 8;
            this.lblSkus.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblSkus.Visible = false;
            // 
            // gbPrintOptions
            // 
            this.gbPrintOptions.Controls.Add(this.lblPaperSize);
            this.gbPrintOptions.Controls.Add(this.lblPaperSizeStatic);
            this.gbPrintOptions.Controls.Add(this.lblPaperDescription);
            this.gbPrintOptions.Controls.Add(this.cbPaperColor);
            this.gbPrintOptions.Controls.Add(this.pnlPaperSides);
            this.gbPrintOptions.Controls.Add(this.pbPaperPicture);
            this.gbPrintOptions.Controls.Add(this.cbPaperType);
            this.gbPrintOptions.Controls.Add(this.lblPaperColorStatic);
            this.gbPrintOptions.Controls.Add(this.lblPaperTypeStatic);
            this.gbPrintOptions.Controls.Add(this.lblPaperStatic);
            this.gbPrintOptions.Controls.Add(this.rbPrintColor);
            this.gbPrintOptions.Controls.Add(this.rbPrintBlackAndWhite);
            this.gbPrintOptions.Controls.Add(this.lblPrintStatic);
            this.gbPrintOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbPrintOptions.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gbPrintOptions.ForeColor = System.Drawing.SystemColors.Highlight;
            this.gbPrintOptions.Location = new System.Drawing.Point(148, 32);
            this.gbPrintOptions.Name = "gbPrintOptions";
            this.gbPrintOptions.Size = new System.Drawing.Size(506, 136);
            this.gbPrintOptions.TabIndex = 3;
            this.gbPrintOptions.TabStop = false;
            this.gbPrintOptions.Text = "Printing Options";
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPaperSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPaperSize.Location = new System.Drawing.Point(16, 112);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Size = new System.Drawing.Size(104, 16);
            this.lblPaperSize.TabIndex = 15;
            this.lblPaperSize.Text = "11 X 17";
            // 
            // lblPaperSizeStatic
            // 
            this.lblPaperSizeStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPaperSizeStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPaperSizeStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPaperSizeStatic.Location = new System.Drawing.Point(9, 88);
            this.lblPaperSizeStatic.Name = "lblPaperSizeStatic";
            this.lblPaperSizeStatic.Size = new System.Drawing.Size(79, 16);
            this.lblPaperSizeStatic.TabIndex = 14;
            this.lblPaperSizeStatic.Text = "Paper Size";
            // 
            // lblPaperDescription
            // 
            this.lblPaperDescription.Font = new System.Drawing.Font("Arial", 7.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPaperDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPaperDescription.Location = new System.Drawing.Point(185, 80);
            this.lblPaperDescription.Name = "lblPaperDescription";
            this.lblPaperDescription.Size = new System.Drawing.Size(152, 48);
            this.lblPaperDescription.TabIndex = 12;
            this.lblPaperDescription.Text = "Heavier weight, premium white copier paper for color or B && W laser printing.";
            // 
            // cbPaperColor
            // 
            this.cbPaperColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbPaperColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaperColor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbPaperColor.ImageList = ilstPaperColors;
            this.cbPaperColor.IntegralHeight = false;
            this.cbPaperColor.Location = new System.Drawing.Point(185, 57);
            this.cbPaperColor.MaxDropDownItems = 3;
            this.cbPaperColor.Name = "cbPaperColor";
            this.cbPaperColor.Size = new System.Drawing.Size(152, 21);
            this.cbPaperColor.TabIndex = 6;
            this.ttDocOptions.SetToolTip(this.cbPaperColor, "Choose the paper color.  (Not all colors are available for each paper type.)");
            this.cbPaperColor.SelectedIndexChanged += new System.EventHandler(this.OptionStateChanged);
            // 
            // ilstPaperColors
            // 
            this.ilstPaperColors.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilstPaperColors.ImageSize = new System.Drawing.Size(60, 25);
            this.ilstPaperColors.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilstPaperColors.ImageStream")));
            this.ilstPaperColors.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlPaperSides
            // 
            this.pnlPaperSides.Controls.Add(this.rbSingleSided);
            this.pnlPaperSides.Controls.Add(this.rbDoubledSided);
            this.pnlPaperSides.Controls.Add(this.lblPaperSidesStatic);
            this.pnlPaperSides.Location = new System.Drawing.Point(338, 8);
            this.pnlPaperSides.Name = "pnlPaperSides";
            this.pnlPaperSides.Size = new System.Drawing.Size(80, 120);
            this.pnlPaperSides.TabIndex = 13;
            // 
            // rbSingleSided
            // 
            this.rbSingleSided.Checked = true;
            this.rbSingleSided.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSingleSided.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rbSingleSided.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbSingleSided.Location = new System.Drawing.Point(10, 48);
            this.rbSingleSided.Name = "rbSingleSided";
            this.rbSingleSided.Size = new System.Drawing.Size(64, 24);
            this.rbSingleSided.TabIndex = 8;
            this.rbSingleSided.TabStop = true;
            this.rbSingleSided.Text = "Single";
            this.rbSingleSided.CheckedChanged += new System.EventHandler(this.OptionStateChanged);
            // 
            // rbDoubledSided
            // 
            this.rbDoubledSided.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbDoubledSided.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rbDoubledSided.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbDoubledSided.Location = new System.Drawing.Point(10, 24);
            this.rbDoubledSided.Name = "rbDoubledSided";
            this.rbDoubledSided.Size = new System.Drawing.Size(64, 24);
            this.rbDoubledSided.TabIndex = 7;
            this.rbDoubledSided.Text = "Double";
            this.rbDoubledSided.CheckedChanged += new System.EventHandler(this.OptionStateChanged);
            // 
            // lblPaperSidesStatic
            // 
            this.lblPaperSidesStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPaperSidesStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPaperSidesStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPaperSidesStatic.Location = new System.Drawing.Point(2, 8);
            this.lblPaperSidesStatic.Name = "lblPaperSidesStatic";
            this.lblPaperSidesStatic.Size = new System.Drawing.Size(40, 16);
            this.lblPaperSidesStatic.TabIndex = 8;
            this.lblPaperSidesStatic.Text = "Sides";
            // 
            // pbPaperPicture
            // 
            this.pbPaperPicture.BackColor = System.Drawing.SystemColors.Window;
            this.pbPaperPicture.Location = new System.Drawing.Point(424, 16);
            this.pbPaperPicture.Name = "pbPaperPicture";
            this.pbPaperPicture.Size = new System.Drawing.Size(80, 96);
            this.pbPaperPicture.TabIndex = 11;
            this.pbPaperPicture.TabStop = false;
            // 
            // cbPaperType
            // 
            this.cbPaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaperType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbPaperType.Location = new System.Drawing.Point(185, 31);
            this.cbPaperType.Name = "cbPaperType";
            this.cbPaperType.Size = new System.Drawing.Size(152, 22);
            this.cbPaperType.TabIndex = 5;
            this.ttDocOptions.SetToolTip(this.cbPaperType, "Choose the paper type.");
            this.cbPaperType.SelectedIndexChanged += new System.EventHandler(this.PriorityControlStateChanged);
            // 
            // lblPaperColorStatic
            // 
            this.lblPaperColorStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPaperColorStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPaperColorStatic.Location = new System.Drawing.Point(130, 59);
            this.lblPaperColorStatic.Name = "lblPaperColorStatic";
            this.lblPaperColorStatic.Size = new System.Drawing.Size(53, 16);
            this.lblPaperColorStatic.TabIndex = 5;
            this.lblPaperColorStatic.Text = "Type:";
            this.lblPaperColorStatic.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPaperTypeStatic
            // 
            this.lblPaperTypeStatic.AutoSize = true;
            this.lblPaperTypeStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPaperTypeStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPaperTypeStatic.Location = new System.Drawing.Point(130, 34);
            this.lblPaperTypeStatic.Name = "lblPaperTypeStatic";
            this.lblPaperTypeStatic.Size = new System.Drawing.Size(53, 16);
            this.lblPaperTypeStatic.TabIndex = 4;
            this.lblPaperTypeStatic.Text = "Category:";
            this.lblPaperTypeStatic.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPaperStatic
            // 
            this.lblPaperStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPaperStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPaperStatic.Location = new System.Drawing.Point(128, 16);
            this.lblPaperStatic.Name = "lblPaperStatic";
            this.lblPaperStatic.Size = new System.Drawing.Size(40, 16);
            this.lblPaperStatic.TabIndex = 3;
            this.lblPaperStatic.Text = "Paper";
            // 
            // rbPrintColor
            // 
            this.rbPrintColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbPrintColor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rbPrintColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbPrintColor.Location = new System.Drawing.Point(16, 56);
            this.rbPrintColor.Name = "rbPrintColor";
            this.rbPrintColor.TabIndex = 4;
            this.rbPrintColor.Text = "Color";
            this.rbPrintColor.CheckedChanged += new System.EventHandler(this.PriorityControlStateChanged);
            // 
            // rbPrintBlackAndWhite
            // 
            this.rbPrintBlackAndWhite.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbPrintBlackAndWhite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rbPrintBlackAndWhite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbPrintBlackAndWhite.Location = new System.Drawing.Point(16, 30);
            this.rbPrintBlackAndWhite.Name = "rbPrintBlackAndWhite";
            this.rbPrintBlackAndWhite.TabIndex = 3;
            this.rbPrintBlackAndWhite.Text = "Black && White";
            this.rbPrintBlackAndWhite.CheckedChanged += new System.EventHandler(this.PriorityControlStateChanged);
            // 
            // lblPrintStatic
            // 
            this.lblPrintStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPrintStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPrintStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrintStatic.Location = new System.Drawing.Point(9, 16);
            this.lblPrintStatic.Name = "lblPrintStatic";
            this.lblPrintStatic.Size = new System.Drawing.Size(40, 16);
            this.lblPrintStatic.TabIndex = 0;
            this.lblPrintStatic.Text = "Print";
            // 
            // gbCopies
            // 
            this.gbCopies.Controls.Add(this.ckbCollate);
            this.gbCopies.Controls.Add(this.nudNumberOfCopies);
            this.gbCopies.Controls.Add(this.lblNumberOfCopiesStatic);
            this.gbCopies.Controls.Add(this.pbCollatePicture);
            this.gbCopies.Controls.Add(this.pbUncollatePicture);
            this.gbCopies.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbCopies.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gbCopies.ForeColor = System.Drawing.SystemColors.Highlight;
            this.gbCopies.Location = new System.Drawing.Point(10, 32);
            this.gbCopies.Name = "gbCopies";
            this.gbCopies.Size = new System.Drawing.Size(128, 136);
            this.gbCopies.TabIndex = 2;
            this.gbCopies.TabStop = false;
            this.gbCopies.Text = "Copies";
            // 
            // ckbCollate
            // 
            this.ckbCollate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbCollate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ckbCollate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbCollate.Location = new System.Drawing.Point(28, 56);
            this.ckbCollate.Name = "ckbCollate";
            this.ckbCollate.Size = new System.Drawing.Size(64, 24);
            this.ckbCollate.TabIndex = 2;
            this.ckbCollate.Text = "Collate";
            this.ckbCollate.CheckedChanged += new System.EventHandler(this.OptionStateChanged);
            // 
            // nudNumberOfCopies
            // 
            this.nudNumberOfCopies.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.nudNumberOfCopies.Location = new System.Drawing.Point(28, 32);
            this.nudNumberOfCopies.Maximum = new System.Decimal(new int[] {
            MAX_COPIES_COUNT,
            0,
            0,
            0});
            this.nudNumberOfCopies.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumberOfCopies.Name = "nudNumberOfCopies";
            this.nudNumberOfCopies.Size = new System.Drawing.Size(72, 20);
            this.nudNumberOfCopies.TabIndex = 1;
            this.nudNumberOfCopies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudNumberOfCopies.Value = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumberOfCopies.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudNumberOfCopies_KeyUp);
            this.nudNumberOfCopies.Validated += new System.EventHandler(this.nudNumberOfCopies_ValueChanged);
            this.nudNumberOfCopies.ValueChanged += new System.EventHandler(this.nudNumberOfCopies_ValueChanged);
            // 
            // lblNumberOfCopiesStatic
            // 
            this.lblNumberOfCopiesStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblNumberOfCopiesStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblNumberOfCopiesStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNumberOfCopiesStatic.Location = new System.Drawing.Point(8, 16);
            this.lblNumberOfCopiesStatic.Name = "lblNumberOfCopiesStatic";
            this.lblNumberOfCopiesStatic.Size = new System.Drawing.Size(100, 16);
            this.lblNumberOfCopiesStatic.TabIndex = 3;
            this.lblNumberOfCopiesStatic.Text = "Number of copies:";
            // 
            // pbCollatePicture
            // 
            this.pbCollatePicture.BackColor = System.Drawing.SystemColors.Window;
            this.pbCollatePicture.Location = new System.Drawing.Point(24, 80);
            this.pbCollatePicture.Name = "pbCollatePicture";
            this.pbCollatePicture.Size = new System.Drawing.Size(98, 48);
            this.pbCollatePicture.TabIndex = 6;
            this.pbCollatePicture.TabStop = false;
            // 
            // pbUncollatePicture
            // 
            this.pbUncollatePicture.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pbUncollatePicture.Location = new System.Drawing.Point(24, 80);
            this.pbUncollatePicture.Name = "pbUncollatePicture";
            this.pbUncollatePicture.Size = new System.Drawing.Size(98, 48);
            this.pbUncollatePicture.TabIndex = 7;
            this.pbUncollatePicture.TabStop = false;
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLogo.BackColor = System.Drawing.Color.White;
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(10, 0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(136, 33);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbLogo.TabIndex = 3;
            this.pbLogo.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(10, 616);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 16;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnNext
            // 
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNext.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(515, 616);
            this.btnNext.Name = "btnNext";
            this.btnNext.TabIndex = 14;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(601, 616);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(601, 616);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // _stateTracker
            // 
            this._stateTracker.BackColor = System.Drawing.SystemColors.Control;
            this._stateTracker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._stateTracker.IsDirty = false;
            this._stateTracker.Location = new System.Drawing.Point(96, 619);
            this._stateTracker.Name = "_stateTracker";
            this._stateTracker.Size = new System.Drawing.Size(128, 16);
            this._stateTracker.TabIndex = 9;
            this._stateTracker.TabStop = false;
            this._stateTracker.StateChanged += new Talvolia.Belmevel.GUI.Controls.StateChangedDelegate(this.OnOptionStateChanged);
            // 
            // frmDocumentOption
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(685, 660);
            this.Controls.Add(this._stateTracker);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.pnlContents);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(66, 66);
            this.MaximizeBox = false;
            this.Name = "frmDocumentOption";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File, Print PriraVik Evnezo\'s (SM)";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDocProperties_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDocumentOption_Closing);
            this.Load += new System.EventHandler(this.frmDocumentOption_Load);
            this.Activated += new System.EventHandler(this.frmDocumentOption_Activated);
            this.pnlContents.ResumeLayout(false);
            this.gbBindingAndStapling.ResumeLayout(false);
            this.pnlBindingCovers.ResumeLayout(false);
            this.gbPrintOptions.ResumeLayout(false);
            this.pnlPaperSides.ResumeLayout(false);
            this.gbCopies.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfCopies)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Setting the index reloads all controls from the new shipment item at once. It does not
        /// re-subscribe the thumbnail events or reseed the options engine filter.
        /// </summary>
        public int ShipmentItemIndex
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
                this.CopyOrderToControls();
            }
        }

        protected bool NetworkConnected
        {
            get
            {
                return GUIConnection.Instance.NetworkConnected;
            }
        }

        #region Properties

        /// <summary>
        /// Looks up the colour option that matches the checked radio button. Any state other than
        /// Color checked maps to black and white.
        /// </summary>
        public IPrintColorType SelectedColorPrintOption
        {
            get
            {
                return OptionsEngine.Instance.GetPrintColorType(this.SelectedColorPrintID);
            }
        }

        /// <summary>
        /// Falls back to the engine's default front cover colour when nothing is selected, so an
        /// empty combo does not give null.
        /// </summary>
        public virtual ICoverColorType SelectedFrontCoverColor
        {
            get
            {
                if (this.FrontCoverColorComboBox.SelectedItem != null)
                    return (ICoverColorType)this.FrontCoverColorComboBox.SelectedItem;
                else
                    return OptionsEngine.Instance.DefaultFrontCoverColor;
            }
            set
            {
                this.SetSelectedItem(FrontCoverColorComboBox, value);
            }
        }

        /// <summary>
        /// Mirrors SelectedFrontCoverColor for the back cover colour combo.
        /// </summary>
        public virtual ICoverColorType SelectedBackCoverColor
        {
            get
            {
                if (this.BackCoverColorComboBox.SelectedItem != null)
                    return (ICoverColorType)this.BackCoverColorComboBox.SelectedItem;
                else
                    return OptionsEngine.Instance.DefaultBackCoverColor;
            }
            set
            {
                SetSelectedItem(this.BackCoverColorComboBox, value);
            }
        }

        /// <summary>
        /// Reads through SelectedFrontCoverType, which reports the NoCover type when nothing is
        /// selected, so an empty combo counts as no cover.
        /// </summary>
        public bool IsFrontCoverSelected
        {
            get
            {
                return !SelectedFrontCoverType.IsNone;
            }
        }


        public bool IsBackCoverSelected
        {
            get
            {
                return !SelectedBackCoverType.IsNone;
            }
        }

        /// <summary>
        /// Collation only matters for several copies of a multi-sheet document. For example, 1 copy
        /// of 10 sheets or 5 copies of 1 sheet gives true, while 2 copies of 3 sheets gives false.
        /// </summary>
        public bool MustCollate
        {
            get
            {
                IDocument document = OrderManager.Instance.GetShipmentItem(_index).Document;
                return document.GetSheetCount() <= 1 || NumberOfCopies <= 1;
            }
        }

        #endregion

        #region Things That Use To Be In Option Tab

        /// <summary>
        /// Black and white is chosen for every value other than Color, including Unspecified.
        /// </summary>
        public ColorPrintEnum SelectedColorPrintID
        {
            get
            {
                return (rbPrintColor.Checked) ? ColorPrintEnum.Color : ColorPrintEnum.BlackAndWhite;
            }
            set
            {
                switch (value)
                {
                    case ColorPrintEnum.Color:
                        rbPrintColor.Checked = true;
                        break;
                    default:
                        rbPrintBlackAndWhite.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Single-sided is chosen for every value other than DoubleSided.
        /// </summary>
        public PrintSidesEnum SelectedPrintSides
        {
            get
            {
                return (rbDoubledSided.Checked) ? PrintSidesEnum.DoubleSided : PrintSidesEnum.SingleSided;
            }
            set
            {
                switch (value)
                {
                    case PrintSidesEnum.DoubleSided:
                        rbDoubledSided.Checked = true;
                        break;
                    default:
                        rbSingleSided.Checked = true;
                        break;
                }
            }
        }

        public ICoverType SelectedFrontCoverType
        {
            get
            {
                if (FrontCoverComboBox.SelectedItem != null)
                    return (ICoverType)FrontCoverComboBox.SelectedItem;
                else
                    return OptionsEngine.Instance.GetCoverType(CoverTypeEnum.NoCover);
            }
            // The flag only goes from false to true here. Assigning NoCover later does not reset
            // it.
            set
            {
                if (!_frontCoverSelected)
                {
                    _frontCoverSelected = value.CoverTypeID != CoverTypeEnum.NoCover;
                }
                SetSelectedItem(FrontCoverComboBox, value);
            }
        }

        public ICoverType SelectedBackCoverType
        {
            get
            {
                if (BackCoverComboBox.SelectedItem != null)
                    return (ICoverType)BackCoverComboBox.SelectedItem;
                else
                    return OptionsEngine.Instance.GetCoverType(CoverTypeEnum.NoCover);
            }
            // Same sticky flag rule as the front cover, applied to _backCoverSelected.
            set
            {
                if (!_backCoverSelected)
                {
                    _backCoverSelected = value.CoverTypeID != CoverTypeEnum.NoCover;
                }
                SetSelectedItem(BackCoverComboBox, value);
            }
        }

        /// <summary>
        /// The `as` cast gives null for a selected item that is not an IPaperType.
        /// </summary>
        public IPaperType SelectedPaperType
        {
            get
            {
                if (cbPaperType.SelectedItem != null)
                    return cbPaperType.SelectedItem as IPaperType;
                return null;
            }
            set
            {
                SetSelectedItem(this.cbPaperType, value);
            }
        }

        /// <summary>
        /// The combo holds ImageComboBoxItem wrappers, and the paper colour is stored in each
        /// item's Tag.
        /// </summary>
        public IPaperColor SelectedPaperColor
        {
            get
            {
                IPaperColor rval = null;
                if (cbPaperColor.SelectedItem != null)
                {
                    ImageComboBoxItem item = cbPaperColor.SelectedItem as ImageComboBoxItem;
                    rval = (IPaperColor)item.Tag;
                }
                    
                return rval;
            }
            // Selects the item whose Tag equals the colour, or the first item when the value is
            // null. It then puts that colour's description into the paper description label,
            // replacing any text already there.
            set
            {
                this.SetSelectedImageItem(this.cbPaperColor, value);
                if (value != null)
                    lblPaperDescription.Text = value.Description;
                else
                    lblPaperDescription.Text = String.Empty;
            }
        }

        /// <summary>
        /// The spinner holds a decimal. Math.Round turns it into the nearest integer, with
        /// midpoints going to the even neighbour, before the conversion to int.
        /// </summary>
        public int NumberOfCopies
        {
            get
            {
                return Convert.ToInt32(Math.Round(this.nudNumberOfCopies.Value));
            }
            // Assigning Value raises the spinner's ValueChanged when the value differs, so the
            // value handler runs. A value outside 1..MAX_COPIES_COUNT makes this assignment throw
            // before the shipment item is touched.
            set
            {
                this.nudNumberOfCopies.Value = value;
                IShipmentItem shipmentItem = OrderManager.Instance.GetShipmentItem(_index);
                shipmentItem.NumCopies = value;
            }
        }

        /// <summary>
        /// The getter reports true whenever collation is forced, even if the box is unchecked. The
        /// setter checks the box in that case.
        /// </summary>
        public bool SelectedCollation
        {
            get
            {
                return this.MustCollate || this.ckbCollate.Checked;
            }
            set
            {
                value = value || this.MustCollate;
                this.ckbCollate.Checked = value;
            }
        }

        /// <summary>
        /// A private install may work offline; every other install needs the network, as enforced
        /// in OnNetConnStatusChanged.
        /// </summary>
        protected bool MustBeOnline
        {
            get
            {
                return !ConfigurationSettings.IsPrivateInstall;
            }
        }

        #endregion
        #endregion
        #region Public Interface Implementation
        /// <summary>
        /// Per-form event hub for the order flow. The button handlers fire Next, Cancel and Close
        /// through it.
        /// </summary>
        private OrderFlowEvents _orderFlowEvents = new OrderFlowEvents();
        public OrderFlowEvents OrderFlowEvents
        {
            get
            {
                return _orderFlowEvents;
            }
        }
        #endregion

        #region Public and Internal Interface

        #region Public Methods
        #endregion
        #endregion

        #region Protected Methods and Event Triggers

        #region Overrides

        #endregion
        #region Order Functions && Support Methods

        /// <summary>
        /// Called from the Load handler. It seeds _bindingSelected from the saved binding, so an
        /// existing staple-with-covers binding keeps its covers instead of receiving defaults. The
        /// engine filter is seeded from the order's selection set and accepted before
        /// CopyOrderToControls runs, because ReloadComboBoxes fills the lists from that filter.
        /// </summary>
        private void InitializeOrder()
        {
            IContent content = OrderManager.Instance.GetContent(_index);
            IDocument document = OrderManager.Instance.GetDocument(_index);

            if (document.DocumentBinding.BindingType != null)
            {
                BindingTypeEnum bindingType = document.DocumentBinding.BindingType.BindingTypeID;
                _bindingSelected = 
                    (bindingType == BindingTypeEnum.StapleAndCovers || bindingType == BindingTypeEnum.StapleAndNoCovers);
            }

            IOptionSelectionSet selectionSet = CopyOrderToOptionSelectionSet();

            // A fresh engine replaces the one from the field initializer, so no filter state
            // carries over from a previous load.
            _optionsEngine = new FilteredOptionsEngine();
            _optionsEngine.FilterSettings.CopyFrom(selectionSet);
            _optionsEngine.FilterSettings.AcceptChanges();

            CopyOrderToControls();
            
            content.PreviewThumbNailImageChanged += new EventHandler(Content_PreviewThumbNailImageChanged);
            document.DocumentBinding.PreviewThumbNailImageChanged += new EventHandler(DocumentBinding_PreviewThumbNailImageChanged);
            _subscribedContent = content;
            _subscribedDocument = document;
            GUIConnection.Instance.NetworkConnectedChanged += new System.EventHandler(this.OnNetConnStatusChanged);
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(this.SystemEvents_DisplaySettingsChanged);
            ResourceManager rm = new ResourceManager(typeof(frmDocumentOption));
            // The help file is looked for in the folder of this assembly's code base, after the
            // URI is turned into a local path.
            FileInfo fileInfo = new FileInfo(new Uri(this.GetType().Assembly.CodeBase).LocalPath);
            this.helpProvider.HelpNamespace = fileInfo.Directory.FullName + "\\FPK_Guide.chm";
            RecursiveSetHelp(this, HelpURL);
            this.pbCollatePicture.Image = Images.GetThumbnailImage("preview_sets.bmp");
            this.pbUncollatePicture.Image = Images.GetThumbnailImage("preview_stacks.bmp");

            // The SKU label is visible only in diagnostic mode, matching RefreshSkuDisplay, which
            // fills it only then.
            lblSkus.Visible = Common.Diagnostics.InDiagnosticMode;
        }

        /// <summary>
        /// Repair steps, tried in order until the set checks valid. First, default cover types on
        /// both covers (undone if that alone fails). Next, an unspecified paper colour. Last,
        /// giving up print colour or paper type: if the paper type combo was the last priority
        /// control changed, print colour is cleared so the user's paper stays; otherwise paper type
        /// is cleared. A valid set is accepted, written to the order and shown. Otherwise
        /// OnOptionsInvalid restores the last accepted set. The cover step alone does not set
        /// adjusted.
        /// </summary>
        private void OnOptionStateChanged()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                IOptionSelectionSet selectedOptions = CopyControlsToOptionSelectionSet();
                bool adjusted = false;
                bool valid = selectedOptions.CheckIsValid();
                
                //	Backup
                if (!valid)
                {
                    // The copy keeps the user's own covers, so they come back if default covers do
                    // not make the set valid.
                    IOptionSelectionSet optionSetBackup = selectedOptions.Copy();

                    //	Change cover to white
                    selectedOptions.FrontCoverType = 
                        OptionsEngine.Instance.DefaultCoverType;
                    selectedOptions.BackCoverType = 
                        OptionsEngine.Instance.DefaultCoverType;
                    valid = selectedOptions.CheckIsValid();

                    //	Restore if white covers didn't help
                    if (!valid)
                    {
                        selectedOptions = optionSetBackup;
                    }
                }
                if (!valid)
                {
                    adjusted = true;
                    //	Change paper color
                    selectedOptions.PaperColorID = PaperColorEnum.Unspecified;
                    valid = selectedOptions.CheckIsValid();
                }
                if (!valid)
                {
                    adjusted = true;
                    if (_priorityControl == cbPaperType)
                    {
                        selectedOptions.PrintColor = ColorPrintEnum.Unspecified;
                    }
                    else
                    {
                        selectedOptions.PaperTypeID = PaperTypeEnum.Unspecified;
                    }
                    valid = selectedOptions.CheckIsValid();
                }
                if (valid)
                {
                    // Accepting the set makes it the fallback that OnOptionsInvalid restores
                    // later.
                    _optionsEngine.FilterSettings.CopyFrom(selectedOptions);
                    _optionsEngine.FilterSettings.AcceptChanges();
                    CopyOptionSelectionSetToOrder(selectedOptions);
                    CopyOrderToControls();
                    // After an adjustment some fields are Unspecified. Reloading the controls
                    // makes them show values from the filtered lists, so the set is read back and
                    // committed a second time to store those concrete choices in the order.
                    if (adjusted)
                    {
                        selectedOptions = CopyControlsToOptionSelectionSet();
                        _optionsEngine.FilterSettings.CopyFrom(selectedOptions);
                        _optionsEngine.FilterSettings.AcceptChanges();
                        CopyOptionSelectionSetToOrder(selectedOptions);
                        CopyOrderToControls();
                    }
                }
                else
                {
                    OnOptionsInvalid();
                }
            }
            catch (Exception exception)
            {
                // Exceptions are only traced here, not shown. The lines after the catch still
                // restore the cursor and clear the dirty flag.
                ShowUnhandledException(exception, "OnOptionsChanged");
            }
            this.Cursor = Cursors.Default;
            this.UpdateCoverDescriptions();
            // Reset after the controls were reloaded, because the reload fires the change handlers
            // that set it.
            _stateTracker.IsDirty = false;
        }

        /// <summary>
        /// Pulls every option from the order into the controls; after each commit the order is what
        /// the form displays. Paper and cover lists are reloaded from the options engine before
        /// selections are applied, so the items to select are present.
        /// </summary>
        private void CopyOrderToControls()
        {
            IDocument document = OrderManager.Instance.GetDocument(_index);
            IContent content = OrderManager.Instance.GetContent(_index);
            IShipmentItem shipmentItem = OrderManager.Instance.GetShipmentItem(_index);

            // ------------
            // Options tab
            // ------------
            #region Copies
            this.nudNumberOfCopies.Value = shipmentItem.NumCopies;

            // The spinner assignment above can run the value handler, which writes the count back
            // and may force collation. Collation is then taken from the document, with MustCollate
            // forcing it on where needed.
            this.SelectedCollation = document.Collate;
            RefreshCollationDisplay();
            #endregion
            #region Paper Sides
            // Both radio buttons are assigned from the content; within one container, checking one
            // unchecks the other.
            this.rbDoubledSided.Checked = content.IsDoubleSided;
            // Double-sided stays available for documents of more than one sheet, or when it is
            // already chosen so the current value is still shown. A one-sheet, single-sided job
            // gets it disabled.
            this.rbDoubledSided.Enabled = 
                (document.GetSheetCount() > 1 || this.rbDoubledSided.Checked);
            this.rbSingleSided.Checked = content.IsSingleSided; 
            #endregion
            #region Print Colors
            this.rbPrintBlackAndWhite.Checked = content.IsBlackAndWhite;
            this.rbPrintColor.Checked = content.IsColor;
            #endregion
            this.pbPaperPicture.Image = content.PreviewThumbNailImage;

            // Paper Options
            ReloadComboBoxes();
            // The paper type description written here is replaced two lines below. Setting
            // SelectedPaperColor writes the colour's description, or an empty string for no
            // colour.
            this.SelectedPaperType = content.DocumentPaper.PaperType;
            string description = (this.SelectedPaperType == null) ? "" : this.SelectedPaperType.Description;
            this.lblPaperDescription.Text = description;
            this.SelectedPaperColor = content.DocumentPaper.PaperColor;

            // Binding and Stapling options
            this.ctlBinding.SelectedBindingType = document.DocumentBinding.BindingType;
            this.pbCoversPreview.Image = document.DocumentBinding.PreviewThumbNailImage;
            // Must come after the binding type is set, because the covers panel is enabled
            // according to the selected binding.
            this.EnableBindingCovers();
            
            this.cbFrontCoverType.SelectedItem = document.DocumentBinding.FrontCover;
            this.cbBackCoverType.SelectedItem = document.DocumentBinding.BackCover;
            
            this.cbFrontCoverColor.SelectedItem = document.DocumentBinding.FrontCoverColor;
            this.cbBackCoverColor.SelectedItem = document.DocumentBinding.BackCoverColor;

            // Set the displayed pricing
            RefreshPricingDisplay(shipmentItem);        

            // Set the display that tells the user how many print jobs are part of the order.
            this.RefreshPrintJobsDisplay();

            this.RefreshSkuDisplay();
            
            // Cleared because the assignments above fire the change handlers that mark the state
            // dirty.
            _stateTracker.IsDirty = false;
        }

        private void UpdateCoverDescriptions()
        {
            this.UpdateFrontCoverDescription();
            this.UpdateBackCoverDescription();
        }

        /// <summary>
        /// The text depends on the cover type. Vinyl and mixed covers have fixed text. A standard
        /// cover uses one of three texts matched by the selected colour's ID. Any other colour, no
        /// colour, or no type gives an empty label.
        /// </summary>
        private void UpdateFrontCoverDescription()
        {
            ICoverType frontCoverType = this.cbFrontCoverType.SelectedItem as ICoverType;
            if (frontCoverType != null)
            {
                if (frontCoverType.CoverTypeID == CoverTypeEnum.VinylCover)
                {
                    this.lblFrontCoverDescription.Text = "Heavyweight, premium white paper with non-glossy finish.";
                }
                else if (frontCoverType.CoverTypeID == CoverTypeEnum.StandardCover)
                {
                    ICoverColorType frontCoverColor = this.cbFrontCoverColor.SelectedItem as ICoverColorType;
                    if (frontCoverColor == null)
                    {
                        this.lblFrontCoverDescription.Text = "";
                    }
                    else if (frontCoverColor.CoverColorID == 16777215)
                    {
                        this.lblFrontCoverDescription.Text = "Transparent protection.  Shows the first page of the project.";
                    }
                    else if (frontCoverColor.CoverColorID == -16777216)
                    {
                        this.lblFrontCoverDescription.Text = "Durable, businesslike color.  Great for proposals.  ";
                    }
                    else if (frontCoverColor.CoverColorID == -16776961)
                    {
                        this.lblFrontCoverDescription.Text = "Durable, professional color. ";
                    }
                    else
                    {
                        this.lblFrontCoverDescription.Text = "";
                    }
                }
                else if (frontCoverType.CoverTypeID == CoverTypeEnum.Mixed)
                {
                    this.lblFrontCoverDescription.Text = "Mixed Cover";
                }
                else
                {
                    this.lblFrontCoverDescription.Text = "";
                }
            }
            else
            {
                this.lblFrontCoverDescription.Text = "";
            }
        }

        /// <summary>
        /// Mirrors UpdateFrontCoverDescription, using the back cover combo boxes and label.
        /// </summary>
        private void UpdateBackCoverDescription()
        {
            ICoverType backCoverType = this.cbBackCoverType.SelectedItem as ICoverType;
            if (backCoverType != null)
            {
                if (backCoverType.CoverTypeID == CoverTypeEnum.VinylCover)
                {
                    this.lblBackCoverDescription.Text = "Heavyweight, premium white paper with non-glossy finish.";
                }
                else if (backCoverType.CoverTypeID == CoverTypeEnum.StandardCover)
                {
                    ICoverColorType backCoverColor = this.cbBackCoverColor.SelectedItem as ICoverColorType;
                    if (backCoverColor == null)
                    {
                        this.lblBackCoverDescription.Text = "";
                    }
                    else if (backCoverColor.CoverColorID == 16777215)
                    {
                        this.lblBackCoverDescription.Text = "Transparent protection.  Shows the first page of the project.";
                    }
                    else if (backCoverColor.CoverColorID == -16777216)
                    {
                        this.lblBackCoverDescription.Text = "Durable, businesslike color.  Great for proposals.  ";
                    }
                    else if (backCoverColor.CoverColorID == -16776961)
                    {
                        this.lblBackCoverDescription.Text = "Durable, professional color. ";
                    }
                    else
                    {
                        this.lblBackCoverDescription.Text = "";
                    }
                }
                else if (backCoverType.CoverTypeID == CoverTypeEnum.Mixed)
                {
                    this.lblBackCoverDescription.Text = "Mixed Cover";
                }
                else
                {
                    this.lblBackCoverDescription.Text = "";
                }
            }
            else
            {
                this.lblBackCoverDescription.Text = "";
            }
        }

        /// <summary>
        /// Starts from a copy of the accepted filter settings, so fields the controls do not set
        /// keep their accepted values, then overwrites the rest from the controls. The sheet count
        /// is recomputed for the selected sides, so switching sides changes it before validation.
        /// </summary>
        private IOptionSelectionSet CopyControlsToOptionSelectionSet()
        {
            IOptionSelectionSet selectionSet = _optionsEngine.FilterSettings.Copy();
            selectionSet.AcceptChanges();

            IContent content = OrderManager.Instance.GetContent(_index);
            IDocument document = OrderManager.Instance.GetDocument(_index);

            selectionSet.PaperSize = content.ContentSize;
            selectionSet.SheetCount = Document.GetSheetCount(document, this.SelectedPrintSides);

            selectionSet.Collate = SelectedCollation;
            selectionSet.PrintColor = this.SelectedColorPrintID;
            selectionSet.PrintSides = this.SelectedPrintSides;
            selectionSet.PaperType = SelectedPaperType;
            selectionSet.BindingType = this.ctlBinding.SelectedBindingType;

            BindingTypeEnum bindingType = this.ctlBinding.SelectedBindingType.BindingTypeID;

            // On the first change to a staple-with-covers binding, the covers come from a new
            // DocumentBinding given that type. Its default colours are added to the colour combos
            // if the filtered lists lack them, then selected. Setting _bindingSelected keeps this
            // from overwriting later cover choices.
            if (!_bindingSelected && 
                (bindingType == BindingTypeEnum.StapleAndCovers || bindingType == BindingTypeEnum.StapleAndNoCovers)
                )
            {
                // The first time we set the selection set to either "StapleAndCovers" or "StapleAndNoCovers",
                // we need to set their respective covers
                DocumentBinding defaultSettings = new DocumentBinding();
                defaultSettings.BindingType = this.ctlBinding.SelectedBindingType;
                selectionSet.FrontCoverType = defaultSettings.FrontCover;
                selectionSet.BackCoverType = defaultSettings.BackCover;
                selectionSet.FrontCoverTypeID = defaultSettings.FrontCover.CoverTypeID;
                selectionSet.BackCoverTypeID = defaultSettings.BackCover.CoverTypeID;

                if (!this.cbFrontCoverColor.Items.Contains(defaultSettings.FrontCoverColor))
                    this.cbFrontCoverColor.Items.Add(defaultSettings.FrontCoverColor);
                this.cbFrontCoverColor.SelectedItem = defaultSettings.FrontCoverColor;
                
                if (!this.cbBackCoverColor.Items.Contains(defaultSettings.BackCoverColor))
                    this.cbBackCoverColor.Items.Add(defaultSettings.BackCoverColor);
                this.cbBackCoverColor.SelectedItem = defaultSettings.BackCoverColor;
                
                _bindingSelected = true;
            }
            else
            {
                selectionSet.FrontCoverType = this.SelectedFrontCoverType;
                selectionSet.FrontCoverTypeID = this.SelectedFrontCoverType.CoverTypeID;
                selectionSet.BackCoverType = this.SelectedBackCoverType;
                selectionSet.BackCoverTypeID = this.SelectedBackCoverType.CoverTypeID;
            }

            selectionSet.PaperColor = this.SelectedPaperColor;

            return selectionSet;
        }

        /// <summary>
        /// Returns the order's saved selection set for this item, as OrderManager supplies it.
        /// </summary>
        private IOptionSelectionSet CopyOrderToOptionSelectionSet()
        {
            IOptionSelectionSet selectionSet = OrderManager.Instance.GetSelectionSet(_index);
            return selectionSet;
        }

        /// <summary>
        /// Writes colour, sides and paper to the content, and binding, covers and collation to the
        /// document. Cover colours come from the combo boxes rather than from the set, and a setter
        /// that throws leaves null stored. The copy count is parsed from the spinner's displayed
        /// text.
        /// </summary>
        private void CopyOptionSelectionSetToOrder(IOptionSelectionSet options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(
                    typeof(IOptionSelectionSet).FullName);
            }

            IContent content = OrderManager.Instance.GetContent(_index);
            IDocument document = OrderManager.Instance.GetDocument(_index);
            IShipmentItem shipmentItem = OrderManager.Instance.GetShipmentItem(_index);
            if (content != null)
            {
                // Every value except BlackAndWhite, including Unspecified, is stored as not black
                // and white.
                content.IsBlackAndWhite = options.PrintColor == ColorPrintEnum.BlackAndWhite;
                content.IsDoubleSided = options.PrintSides == PrintSidesEnum.DoubleSided;
                content.DocumentPaper.PaperType = options.PaperType;
                content.DocumentPaper.PaperColor = options.PaperColor;
            }
            if (document != null)
            {
                document.DocumentBinding.BindingType = options.BindingType;
                document.DocumentBinding.FrontCover = options.FrontCoverType;
                document.DocumentBinding.BackCover = options.BackCoverType;
                try
                {
                    document.DocumentBinding.FrontCoverColor = this.FrontCoverColorComboBox.SelectedItem as ICoverColorType;
                }
                catch
                {
                    document.DocumentBinding.FrontCoverColor = null;
                }
                try
                {
                    document.DocumentBinding.BackCoverColor = this.BackCoverColorComboBox.SelectedItem as ICoverColorType;
                }
                catch
                {
                    document.DocumentBinding.BackCoverColor = null;
                }
                document.Collate = options.Collate;
                shipmentItem.NumCopies = int.Parse(this.nudNumberOfCopies.Text);
            }
        }

        /// <summary>
        /// When the order's billing info is missing or invalid, a fallback from BillingInfo is used
        /// instead. The fallback takes the shipment recipient's name when one is known, and is
        /// validated, with any failure wrapped. The order is then synchronised and pricing started
        /// with a cancel object shared with the status dialog; the result arrives in
        /// OnPriceOrderComplete.
        /// </summary>
        private void PriceOrder(bool usePaymentInfo)
        {
            IOrder order = OrderManager.Instance.Order;
            IShipment shipment = OrderManager.Instance.Shipment;

            IBillingInfo billingInfo = order.BillingInfo;
            bool dbBillingInfoUsed;
            if (billingInfo == null || !billingInfo.CheckIsValid(usePaymentInfo))
            {
                // Order's billing information not valid
                billingInfo = BillingInfo.GetPricerBillingInfo(out dbBillingInfoUsed);
                
                if (dbBillingInfoUsed)
                {
                    Trace.WriteLine("Using billing information from previously placed order for pricing of currently incomplete order.");
                }
                else
                {
                    Trace.WriteLine("Using dummy data for pricing of currently incomplete order.");
                }

                if (shipment != null && shipment.Recipient != null)
                {
                    string name = shipment.Recipient.FullName;
                    if (name != null)
                    {
                        name = name.Trim();
                        // The trimmed name decides whether to copy, but the untrimmed full name is
                        // what gets stored.
                        if (!String.Empty.Equals(name) && !name.Equals(billingInfo.NameOnCard))
                        {
                            Trace.WriteLine("Cardholder name '" + name + "' was applied to default billing info used for pricing.");
                            billingInfo.NameOnCard = shipment.Recipient.FullName;
                        }
                    }
                }

                try
                {
                    billingInfo.Validate(usePaymentInfo);
                }
                catch (Exception ex)
                {
                    string msg = "Unable to use default billing information to price order.";
                    throw new Exception(msg, ex);
                }
            }

            IShipment orderShipment = OrderManager.Instance.Shipment;
            // A shipment without a shipping type is set to Ship before pricing. A missing
            // recipient is then filled with the fixed contact below.
            if (orderShipment.ShippingType == ShippingType.None)
            {
                orderShipment.ShippingType = ShippingType.Ship;
            }
            if (orderShipment.Recipient == null)
            {
                Contact recip = new Contact();
                recip.FirstName = "a";
                recip.LastName = "a";
                recip.Address.Email = "a@a.com";
                recip.Address.Phone = "5555505555";
                orderShipment.Recipient = recip;
            }

            Controller.Instance.ApplyTimeSynchronization(OrderManager.Instance.Order);

            CancelObject cancel = new CancelObject();

            // The same cancel object goes to ShowWait below, so the wait dialog can cancel this
            // request. Completion is reported through the pricer's PriceComplete event.
            _pricer.Price(OrderManager.Instance.Order, billingInfo, usePaymentInfo,  cancel);


            // Verify _statusDialog exists..


            if (_statusDialog==null ||  _statusDialog.IsDisposed)
            {
               // The dialog is created again if the previous one has been disposed.
               _statusDialog = new dlgStatus();
            }
           
           
            _statusDialog.ShowWait
                (this, MessagesText.GetText("PRICER_STATUS") ,true, cancel);
            
        }

        /// <summary>
        /// May be raised off the UI thread, so it first posts itself back with BeginInvoke. The
        /// cancel flag is read before the dialog is closed. Only an uncancelled result is
        /// forwarded, posted again, to PriceComplete and from there to PricerComplete subscribers.
        /// </summary>
        private void OnPriceOrderComplete(object sender, PricerAsyncCompleteEventArgs e)
        {
            // Raised on the pricer's thread; the status dialog belongs to this form's thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PricerAsyncCompleteEventHandler(OnPriceOrderComplete), new object[] {sender, e});
                return;
            }
            if (_statusDialog==null || _statusDialog.IsDisposed)
            {
                Trace.WriteLine("No status dialog loaded upon order pricing complete on " + this.Name + ".");
            }
            else
            {
                bool cancelled = 
                    _statusDialog.Canceled;
                _statusDialog.Close();

                if (!cancelled)
                    // Propagate event
                    this.BeginInvoke(new PricerAsyncCompleteEventHandler(this.PriceComplete), sender, e);
            }
            
            
            
        }
        #endregion

        private PricerAsyncCompleteEventHandler _pricerComplete;
        /// <summary>
        /// The synchronized accessors lock the form instance, so concurrent add and remove calls do
        /// not lose handlers.
        /// </summary>
        public event PricerAsyncCompleteEventHandler PricerComplete
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _pricerComplete += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _pricerComplete -= value;
            }
        }

        /// <summary>
        /// Last status passed to ReflectNetConnStatus. It starts false, so the first connected
        /// notification is always reflected.
        /// </summary>
        private bool _lastNetConnStatus = false;
        /// <summary>
        /// Set on the first HandleCopiesAdded call, so the warning shows at most once per form
        /// instance.
        /// </summary>
        private bool _multiRequestWarned = false;
        /// <summary>
        /// Last accepted copy count. It starts at 1, the spinner's initial value, so an event
        /// carrying an unchanged count returns early.
        /// </summary>
        private int _lastNumCopies = 1;
        private dlgStatus _statusDialog = new dlgStatus();
        private IOptionsEngine _optionsEngine = new FilteredOptionsEngine();
        private Pricer _pricer = new Pricer();

        /// <summary>
        /// Reads the current connection and applies the same handling as a change notification.
        /// </summary>
        internal virtual void ProcessNetConnStatus()
        {
            bool isConnected = this.NetworkConnected;

            OnNetConnStatusChanged(isConnected);
        }

        /// <summary>
        /// Shows the count of other jobs only outside the standalone view. For example, a count of
        /// 2 gives "You currently have 2 other print jobs in your order. Click here ...", and a
        /// count of 1 drops the "s".
        /// </summary>
        private void RefreshPrintJobsDisplay()
        {
            int uploadedJobCount = OrderManager.Instance.GetPersistedShipmentItemCount();

            if (uploadedJobCount > 0 && _viewType != ViewTypeEnum.StandaloneView)
            {
                StringBuilder sb = new StringBuilder(printJobsText1);
                sb.Append(uploadedJobCount);
                sb.Append(printJobsText2);
                sb.Append((uploadedJobCount > 1) ? "s" : "");
                sb.Append(printJobsText3);
                sb.Append(printJobsText4);

                this.lblPrintJobsInOrder.Text = sb.ToString();
                int linkStart = lblPrintJobsInOrder.Text.Length;
                // The last piece is 57 characters long, with "here" starting 50 from the end. A
                // 4-character link from length - 50 therefore covers exactly that word.
                LinkArea linkArea = new LinkArea(linkStart - 50, 4);
                lblPrintJobsInOrder.LinkArea = linkArea;
                this.lblPrintJobsInOrder.Visible = true;
            }
            else
            {
                this.lblPrintJobsInOrder.Text = "";
                this.lblPrintJobsInOrder.Visible = false;
            }
        }

        /// <summary>
        /// The title RTF holds the placeholders ACTION and DOCUMENT. DOCUMENT is replaced with the
        /// document name first, then ACTION with the view's wording. The view type also decides
        /// which buttons show.
        /// </summary>
        private void InitializeForViewType(ViewTypeEnum viewType)
        {
            _viewType = viewType;
            IShipmentItem shipmentItem = OrderManager.Instance.GetShipmentItem(_index);

            // Format the title to display doc name
            this.rtfTitle.Rtf = 
                @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fswiss\fprq2\fcharset0 Tahoma;}}" +
                @"{\*\generator Msftedit 5.41.15.1507;}\viewkind4\uc1\pard\b\f0\fs20 ACTION\b0  DOCUMENT\par}";
            this.rtfTitle.Rtf = this.rtfTitle.Rtf.Replace("DOCUMENT", shipmentItem.Document.Name);

            // Make adjustments to the view based on the view type that was passed in
            if (_viewType == ViewTypeEnum.StandaloneView)
            {
                this.rtfTitle.Rtf = rtfTitle.Rtf.Replace("ACTION", "Edit Print Job");
                this.btnCancel.Visible = true;
                btnNext.Visible = true;
                btnClose.Visible = false;
                lblPrintJobsInOrder.Visible = false;
            }
            else
            {
                this.rtfTitle.Rtf = rtfTitle.Rtf.Replace("ACTION", "Create Print Job");
                btnNext.Visible = true;
                btnClose.Visible = false;
            }

            this.rtfTitle.ReadOnly = true;
        }

        private void RefreshPricingDisplay(IShipmentItem shipmentItem)
        {
            this.ctlEstimatedPricing.ShipmentItem = shipmentItem;
            this.ctlEstimatedPricing.Refresh();
        }

        /// <summary>
        /// Next stays enabled whatever the status. The status is only recorded for change
        /// detection, and pending messages are pumped so the UI updates at once.
        /// </summary>
        private void ReflectNetConnStatus(bool isConnAvailable)
        {
            // Always make the "next button" accessible even though we are not connected
            // They will not be able to go beyond the "payment options" screen, however, and get an error
            // message when they try to cocommit their validated order
            btnNext.Enabled = true;
            _lastNetConnStatus = isConnAvailable;
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// When collation is forced, the checkbox is disabled and neither picture shows. Otherwise
        /// exactly one picture shows, matching the checkbox.
        /// </summary>
        private void RefreshCollationDisplay()
        {
            ckbCollate.Enabled = !this.MustCollate;
            pbCollatePicture.Visible = !this.MustCollate && SelectedCollation;
            pbUncollatePicture.Visible = !this.MustCollate && !SelectedCollation;
        }

        /// <summary>
        /// In diagnostic mode only, lists each SKU of the document as "code:description", one per
        /// line.
        /// </summary>
        public void RefreshSkuDisplay()
        {
            if (Common.Diagnostics.InDiagnosticMode)
            {
                IDocument document = OrderManager.Instance.GetDocument(_index);
                ISkuGroup skuGroup = document.GetSkuGroup();

    
                IList skuList = new System.Collections.ArrayList(skuGroup);
    
                string txt = "";
                foreach (ISku sku in skuList)
                {
                    txt += sku.SkuType.Code + ":" + sku.SkuType.Description +"\n";
                }
                lblSkus.Text = txt;
            }
        }

        #region Event Handlers

        #region Overrides

        /// <summary>
        /// base.OnLoad raises Load, so InitializeOrder has already run when the connection status
        /// is reflected here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                this.ReflectNetConnStatus(this.NetworkConnected);
                // Make sure form is entirely visible on the screen.
                GUIFormat.VerifyScreenRealEstate(this);
            }
        }
        #endregion

        /// <summary>
        /// Reverts the order and the controls to the filter's last accepted selection, then tells
        /// the user the chosen combination was not accepted.
        /// </summary>
        protected virtual void OnOptionsInvalid()
        {
            CopyOptionSelectionSetToOrder(_optionsEngine.FilterSettings);
            CopyOrderToControls();
            string caption = 
                MessagesText.GetText("INVALID_OPTIONS_DLG_TITLE");
            string text = 
                MessagesText.GetText("INVALID_OPTIONS_CAPTION");
            MessageBox.Show(
                this,
                text, caption, // text
                MessageBoxButtons.OK, // show OK
                MessageBoxIcon.Information); // show information
        }

        public void PriceOrder()
        {
            PriceOrder(false);
        }

        /// <summary>
        /// When disconnected and the network is required, a message is shown and a close is
        /// requested. Closing then hands off to the cancel handler unless DialogResult is OK. A
        /// status is reflected only when it differs from the last one.
        /// </summary>
        protected void OnNetConnStatusChanged(bool isConnected)
        {
            if (!isConnected && this.MustBeOnline)
            {
                Controller.ShowMustBeOnlineMessage(this);
                this.Close();
            }
            if (isConnected != _lastNetConnStatus)
            {
                ReflectNetConnStatus(isConnected);
            }
        }

        #region Combo Box Loaders

        /// <summary>
        /// Refills the paper and binding choices from the filtered options engine. The three
        /// selection flags are saved and restored because the reload can fire change handlers, such
        /// as BindingStateChanged, that alter them.
        /// </summary>
        private void ReloadComboBoxes()
        {
            // Options tab

            OptionsEngineUtils oeu = OptionsEngineUtils.Instance;
            oeu.ReloadComboBox(this.PaperTypeComboBox, _optionsEngine.PaperTypeOptions);
            
            // Each paper colour option gets its picture index from the utility's paper colour
            // mapping.
            oeu.ReloadImageComboBox(this.PaperColorComboBox, _optionsEngine.PaperColorOptions, new GetImageIndexDelegate(OptionsEngineUtils.Instance.GetPaperColorImageIndex));

            // Binding tab
            bool isBindingSelected = this._bindingSelected;
            bool isFrontCoverSelected = this._frontCoverSelected;
            bool isBackCoverSelected = this._backCoverSelected;

            ctlBinding.ReloadBindingTypes(_optionsEngine.BindingTypeOptions);
            oeu.ReloadComboBox(cbFrontCoverType, _optionsEngine.CoverTypeOptions);
            oeu.ReloadComboBox(cbBackCoverType, _optionsEngine.CoverTypeOptions);
            oeu.ReloadComboBox(cbFrontCoverColor, _optionsEngine.FrontCoverColorOptions);
            oeu.ReloadComboBox(cbBackCoverColor, _optionsEngine.BackCoverColorOptions);

            this.EnableBindingCovers();

            this._bindingSelected = isBindingSelected;
            this._frontCoverSelected = isFrontCoverSelected;
            this._backCoverSelected = isBackCoverSelected;

        }
        #endregion

        /// <summary>
        /// Starts from the accepted filter settings and overlays the order's colour, sides, size,
        /// paper type, binding, sheet count, collation and cover types. Paper colour and cover
        /// colours keep the filter's values. Failures are rethrown with the original type and
        /// message in the text.
        /// </summary>
        public IOptionSelectionSet GetSelectionSetFromOrder()
        {
            try
            {
                IDocument document = OrderManager.Instance.GetDocument(_index);
                IContent content = OrderManager.Instance.GetContent(_index);

                IOptionSelectionSet selectionSet = _optionsEngine.FilterSettings.Copy();

                selectionSet.PrintColor = (content.IsColor) ? ColorPrintEnum.Color : ColorPrintEnum.BlackAndWhite;
                selectionSet.PrintSides = (content.IsDoubleSided) ? PrintSidesEnum.DoubleSided : PrintSidesEnum.SingleSided;
                selectionSet.PaperSize = content.ContentSize;

                selectionSet.PaperType = content.DocumentPaper.PaperType;
                
                selectionSet.BindingType = document.DocumentBinding.BindingType;
                selectionSet.SheetCount = document.GetSheetCount();
                selectionSet.Collate = document.Collate;
                selectionSet.FrontCoverType = document.DocumentBinding.FrontCover;
                selectionSet.BackCoverType = document.DocumentBinding.BackCover;
                return selectionSet;
            }
            catch (Exception e)
            {
                string message = "Failed to create an IOptionSelectionSet based on the current order:  " + e.GetType().FullName + " - " + e.Message;
                throw new Exception(message, e);
            }
        }

        /// <summary>
        /// Always returns false. The first call on a form reads the ShowMultiPrintWarning setting
        /// (default false) and shows the warning when it is set. Every call is traced with the
        /// count.
        /// </summary>
        public bool HandleCopiesAdded(int copiesAddedCount)
        {
            if (!_multiRequestWarned)
            {
                _multiRequestWarned = true;
                bool show = AppSettings.GetBooleanAppSetting("ShowMultiPrintWarning", false);
                if (show)
                {
                    // once per session, let the user know they may be accidentally having multiple requests.
                    string message = MessagesText.GetText("DUPLICATE_REQUEST_WARNING_MESSAGE");
                    string title = MessagesText.GetText("DUPLICATE_REQUEST_WARNING_TITLE");

                    System.Windows.Forms.MessageBox.Show(this,
                        message, title, MessageBoxButtons.OK, MessageBoxIcon.Question);

                }
            }
            
            // let the caller know we processed the copy request locally
            Trace.WriteLine("Additional/redundant print request received for " + copiesAddedCount.ToString() + " copies of a document currently loaded by an instance of the " + this.Name + " form.");
            return false;
        }


        #region Event handlers

        /// <summary>
        /// Commits pending control changes through the full validation pass before firing Next, so
        /// the flow moves on with the order already updated.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            OnOptionStateChanged();
            DialogResult = DialogResult.OK;
            OrderFlowEvents.FireNextEvent(sender);
        }

        /// <summary>
        /// DialogResult is set to OK first so the Closing handler lets a close through. The
        /// standalone view cancels directly. In the order flow CheckExit decides, and a refusal
        /// sets the result to Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            if (_viewType == ViewTypeEnum.StandaloneView || OrderFlowEvents.CheckExit(this))
            {
                OrderFlowEvents.FireCancelEvent(sender);
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            OrderFlowEvents.FireCloseEvent(sender);
        }

        /// <summary>
        /// A close not started by a button, such as from the title bar, leaves a result other than
        /// OK. The close is then cancelled and the cancel handler is posted to run afterwards, so
        /// the order flow decides how the form closes.
        /// </summary>
        private void frmDocumentOption_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                // if we are closing via the 'X' button we must hold off the closing
                // until the next level (paging, main) is closed by it's owner.
                this.BeginInvoke(new EventHandler(btnCancel_Click));
                e.Cancel = true;
            }
        }

        #endregion

        #region Methods

        #endregion
        #region Other Event Handlers

        /// <summary>
        /// InitializeOrder runs here, then the tracker is marked dirty for a first validation pass.
        /// </summary>
        private void frmDocumentOption_Load(object sender, EventArgs e)
        {
            this.InitializeOrder();
            _stateTracker.IsDirty = true;
        }

        protected virtual void OnNetConnStatusChanged(object sender, EventArgs e)
        {
            ProcessNetConnStatus();
        }

        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            // The coords and dimensions could change...
            GUIFormat.VerifyScreenRealEstate(this);
        }

        /// <summary>
        /// Reads the thumbnail from the order for _index instead of using sender.
        /// </summary>
        private void Content_PreviewThumbNailImageChanged(object sender, EventArgs e)
        {
            IContent content = OrderManager.Instance.GetContent(_index);
            pbPaperPicture.Image = content.PreviewThumbNailImage;
        }

        private void DocumentBinding_PreviewThumbNailImageChanged(object sender, EventArgs e)
        {
            IDocument document = OrderManager.Instance.GetDocument(_index);
            pbCoversPreview.Image = document.DocumentBinding.PreviewThumbNailImage;
        }

        /// <summary>
        /// Forwards the pricing result to PricerComplete subscribers, if there are any.
        /// </summary>
        protected void PriceComplete(object sender, PricerAsyncCompleteEventArgs e)
        {
            if (this._pricerComplete != null)
            {
                this._pricerComplete(sender, e);
            }
        }

        /// <summary>
        /// The link asks the controller to show its system tray UI.
        /// </summary>
        private void lblPrintJobsInOrder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Controller.Instance.ShowSysTray();
        }

        /// <summary>
        /// Key release also runs the value handler, so typing in the spinner updates the count. The
        /// early return there ignores calls where the count has not changed.
        /// </summary>
        private void nudNumberOfCopies_KeyUp(object sender, KeyEventArgs e)
        {
            EventArgs newargs = new EventArgs();
            this.nudNumberOfCopies_ValueChanged(sender, newargs);
            newargs = null;
        }

        /// <summary>
        /// Returns early when the count is unchanged. Otherwise it records the count, writes it to
        /// the shipment item, forces collation when MustCollate holds, refreshes the pictures and
        /// marks the state dirty. If the maximum check throws, the previous count is restored
        /// through NumberOfCopies, which re-enters this handler and returns at the equality check.
        /// </summary>
        private void nudNumberOfCopies_ValueChanged(object sender, EventArgs e)
        {
            if (this.NumberOfCopies == _lastNumCopies)
                return;
            try
            {
                if (this.NumberOfCopies > frmDocumentOption.MAX_COPIES_COUNT)
                    throw new Exception("Too many");

                _lastNumCopies = this.NumberOfCopies;
            }
            catch
            {
                this.NumberOfCopies = _lastNumCopies;
            }
            IShipmentItem shipmentItem = OrderManager.Instance.GetShipmentItem(_index);
            if (shipmentItem != null)
            {
                shipmentItem.NumCopies = this.NumberOfCopies;
            }

            if (this.MustCollate)
            {
                this.SelectedCollation = true;
            }
            RefreshCollationDisplay();
            this.OptionStateChanged(sender, e);
        }

        /// <summary>
        /// Only marks the tracker dirty. OnOptionStateChanged does the work when the tracker raises
        /// StateChanged.
        /// </summary>
        private void OptionStateChanged(object sender, EventArgs e)
        {
            this._stateTracker.IsDirty = true;
        }

        /// <summary>
        /// Refreshes the job count when the form regains focus, picking up changes made while
        /// another window was active.
        /// </summary>
        private void frmDocumentOption_Activated(object sender, EventArgs e)
        {
            RefreshPrintJobsDisplay();
        }

        /// <summary>
        /// Opens the help file at the keyword that RecursiveSetHelp gave the Help button.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp((Control)this, this.helpProvider.HelpNamespace,
                HelpNavigator.Topic,
                this.helpProvider.GetHelpKeyword(this.btnHelp));
        }

        /// <summary>
        /// KeyPreview lets the form see keys from any control. Ctrl+Alt+V opens a version dialog,
        /// and holding Shift as well opens the detailed one.
        /// </summary>
        private void frmDocProperties_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V && e.Control && e.Alt)
            {
                if (e.Control && e.Shift)
                {
                    dlgVersionInfo dlgVI = new dlgVersionInfo();
                    dlgVI.ShowDialog(this);
                    dlgVI.Close();
                    dlgVI.Dispose();
                    dlgVI = null;
                }
                else if (e.Control)
                {
                    dlgSimpleVersionInfo dlgVI = new dlgSimpleVersionInfo();
                    dlgVI.ShowDialog(this);
                    dlgVI.Dispose();
                    dlgVI = null;
                }
            }
        }

        /// <summary>
        /// A radio switch raises CheckedChanged on both buttons, so either button of the pair may
        /// end up recorded.
        /// </summary>
        private void PriorityControlStateChanged(object sender, EventArgs evArgs)
        {
            this._priorityControl = sender as Control;
            this.OptionStateChanged(sender, evArgs);
        }

        /// <summary>
        /// For staple-only bindings, both covers are forced to the engine's "none" type, which is
        /// added to the lists if the filter left it out. Both colours are cleared and
        /// _bindingSelected is reset, so choosing a staple-with-covers binding later applies
        /// default covers again.
        /// </summary>
        private void BindingStateChanged(object sender, EventArgs evArgs)
        {
            OptionsEngine oe = OptionsEngine.Instance;
            BindingTypeEnum bindingType = ctlBinding.SelectedBindingType.BindingTypeID;

            if (bindingType == BindingTypeEnum.StapleNoCover || bindingType == BindingTypeEnum.StapleForFee)
            {
                // if staple only (no cover) is selected, we need to init the covers to "no cover"

                if (!this.cbFrontCoverType.Items.Contains(oe.CoverTypeNone))
                    this.cbFrontCoverType.Items.Add(oe.CoverTypeNone);
                if (!this.cbBackCoverType.Items.Contains(oe.CoverTypeNone))
                    this.cbBackCoverType.Items.Add(oe.CoverTypeNone);

                this.cbFrontCoverType.SelectedItem = oe.CoverTypeNone;
                this.cbBackCoverType.SelectedItem = oe.CoverTypeNone;

                this.cbFrontCoverColor.SelectedIndex = -1;
                this.cbBackCoverColor.SelectedIndex = -1;

                this._bindingSelected = false;
            }

            this.OptionStateChanged(sender, evArgs);
        }

        #endregion
        #endregion
        #endregion
        #region Protected Class Properties

        /// <summary>
        /// These accessors expose the combo boxes to derived forms; the selection properties above
        /// read through them.
        /// </summary>
        protected System.Windows.Forms.ComboBox PaperTypeComboBox
        {
            get
            {
                return this.cbPaperType;
            }
        }

        public ImageComboBox PaperColorComboBox
        {
            get
            {
                return this.cbPaperColor;
            }
        }

        protected System.Windows.Forms.ComboBox FrontCoverComboBox
        {
            get
            {
                return this.cbFrontCoverType;
            }
        }

        protected System.Windows.Forms.ComboBox BackCoverComboBox
        {
            get
            {
                return this.cbBackCoverType;
            }
        }

        protected System.Windows.Forms.ComboBox FrontCoverColorComboBox
        {
            get
            {
                return this.cbFrontCoverColor;
            }
        }

        protected System.Windows.Forms.ComboBox BackCoverColorComboBox
        {
            get
            {
                return this.cbBackCoverColor;
            }
        }

        #endregion
        #region Private Class Members
        #region Private Class Methods

        /// <summary>
        /// Only traces the exception; nothing is shown to the user. For example, an application
        /// exception with context "OnOptionsChanged" is traced under the title "OnOptionsChanged -
        /// Trapped Exception".
        /// </summary>
        protected void ShowUnhandledException(Exception ex, string context)
        {
            string title;
            if (ex is Talvolia.Belmevel.Exceptions.BaseApplicationException)
                title = "Trapped Exception";
            else
            {
                title = "Unhandled Exception";
            }
            if (context != null && context.Trim() != string.Empty)
            {
                title = context.Trim() + " - " + title;
            }
            string text = "["+ex.GetType().FullName+"] " + ex.Message;
            Trace.WriteLine(text, title);
        }

        protected void SetSelectedItem(ComboBox comboBox, object selectedItem)
        {
            this.SetSelectedItem(comboBox, selectedItem, false);
        }

        /// <summary>
        /// A null item clears the selection. With ifExists true, an item missing from the list
        /// leaves the selection as it is; with false, SelectedItem is assigned directly.
        /// </summary>
        protected void SetSelectedItem(ComboBox comboBox, object selectedItem, bool ifExists)
        {
            if (comboBox == null)
            {
                throw new ArgumentNullException("comboBox");
            }
            if (selectedItem == null)
            {
                comboBox.SelectedIndex = -1;
            }
            else
            {
                if (!ifExists || comboBox.Items.Contains(selectedItem))
                {
                    comboBox.SelectedItem = selectedItem;
                }
            }
        }

        /// <summary>
        /// Matches each item's Tag rather than the wrapper and stops at the first match; if nothing
        /// matches, the selection is unchanged. A null item selects the first entry, so the list
        /// must not be empty in that case.
        /// </summary>
        private void SetSelectedImageItem(ImageComboBox combo, object item)
        {
            if (item != null)
            {
                foreach (ImageComboBoxItem i in combo.Items)
                {
                    if (item.Equals(i.Tag))
                    {
                        this.SetSelectedItem(combo, i);
                        break;
                    }
                }
            }
            else
            {
                SetSelectedItem(combo, combo.Items[0]);
            }
        }

        /// <summary>
        /// Null labels are ignored. Registered labels are reformatted as currency whenever their
        /// text changes.
        /// </summary>
        protected void RegisterCurrencyLabel(Label labelControl)
        {
            if (labelControl == null)
                return;
            labelControl.TextChanged += new EventHandler(this.handleCurrencyTextChanged);
        }

        /// <summary>
        /// For a non-blank argument, the final selection comes from FindString, which finds the
        /// first item starting with the text, ignoring case. If nothing matches, the selection is
        /// cleared.
        /// </summary>
        protected void SelectAddrState(ComboBox comboBox, string stateAbbrev)
        {
            if (comboBox == null)
            {
                throw new ArgumentNullException("comboBox");
            }

            if (stateAbbrev == null || stateAbbrev.Trim() == String.Empty)
                comboBox.SelectedItem = null;
            else
            comboBox.FindString(stateAbbrev.Trim().ToUpper());


            int index = comboBox.FindString(stateAbbrev);
            if (index >= 0)
            {
                comboBox.SelectedIndex = index;
            }
            else
            {
                comboBox.SelectedItem = null;
            }
        }
        #endregion
        #region Private Class Methods and Event Trigger
        #region Initialization

        #endregion
        #region Data Updates
        #region From Document

        #endregion
        #region From Owner

        #endregion
        #endregion
        #region Business Logic
        /// <summary>
        /// Text that parses as a decimal is rewritten with the three-section format: positives and
        /// zero as dollars (1234.5 becomes "$1,234.50") and negatives as "TBD". The rewritten text
        /// contains "$", which the default decimal.Parse style rejects. The TextChanged raised by
        /// that assignment therefore falls to the sentinel and stops.
        /// </summary>
        protected virtual void handleCurrencyTextChanged(object sender, System.EventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl == null)
                return;
            decimal moneyFor;
            try
            {
                moneyFor = decimal.Parse(lbl.Text);
            }
            catch
            {
                // The most negative decimal, built with all bits set and the sign on. It marks
                // "did not parse", and the comparison below is false for it.
                moneyFor = new decimal(-1, -1, -1, true, 0);
            }
            if (moneyFor > new decimal(-1, -1, -1, true, 0))
                lbl.Text = moneyFor.ToString("$#,###,##0.00;TBD;$#,###,##0.00"); 
        }

        #endregion
        #region UI Controls and Innards
        /// <summary>
        /// The cover panel is disabled for staple-only bindings. The colour combos follow the cover
        /// type IDs in the accepted filter settings rather than the cover combos, so they change
        /// only after a validation pass commits.
        /// </summary>
        public void EnableBindingCovers()
        {
            this.pnlBindingCovers.Enabled =
                ctlBinding.SelectedBindingType.BindingTypeID != BindingTypeEnum.StapleNoCover
                && ctlBinding.SelectedBindingType.BindingTypeID != BindingTypeEnum.StapleForFee;

            // If the front cover is "no cover," disable the "Cover color" ComboBox.
            // If the back cover is "no cover," disable the "Back cover color" ComboBox.
            this.cbFrontCoverColor.Enabled = this._optionsEngine.FilterSettings.FrontCoverTypeID != CoverTypeEnum.NoCover;
            this.cbBackCoverColor.Enabled = this._optionsEngine.FilterSettings.BackCoverTypeID != CoverTypeEnum.NoCover;
        }
        #endregion
        #endregion
        #endregion
    }

    #endregion
}
