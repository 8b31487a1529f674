/*
 * Shows an order's print, binding, preview and delivery options in a tabbed dialog built on the
 * option-selection base form. SetBindings, run from the OnBeforeBindEventHandlers override, fills
 * the name, location, state, priority and pickup-hour lists from the MRU catalog and the order's
 * shipment. The handlers bound afterwards keep labels, thumbnails, collation pictures, pricing and
 * the OK button in step with edits. On OK, btnOK_Click checks the pickup hour and
 * WriteShipmentInfo copies the pickup or ship-to fields into the shipment recipient and the order
 * sender. It then raises OKClicked. Network status arriving through OnNetConnStatusChanged decides
 * whether a delivery type can be chosen and whether shipment validation runs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;

using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Classes.OptionEngine;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Mapping;

namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// Summary description for frmDocProperties.
	/// </summary>
	public partial class frmDocProperties : UserInterface.frmOptionSelection
	{

		#region constants
		private const int MAXCOPIES=99999;		
		/// <summary>
		/// Topic paths inside the compiled help file. Each is passed to the HelpProvider as a
		/// keyword with HelpNavigator.Topic, so F1 on a control opens the topic last assigned to it
		/// by RecursiveSetHelp or TopLevelSetHelp.
		/// </summary>
		private const string PagePrintingDeliveryHelpURL = "/FPKHowToPlaceOrder.html";
		private const string PageBindingHelpURL = "/FPKCreateAnOrder.html";
		private const string PagePreviewHelpURL = "/FPKPreviewDocument.html";
		
		#endregion constants
		#region data
		/// <summary>
		/// The network status most recently pushed into the UI. OnNetConnStatusChanged compares
		/// against it to skip repeated refreshes. Because it starts false, a first "offline" notice
		/// would be skipped, which is why OnAfterBindEventHandlers refreshes unconditionally.
		/// </summary>
		private bool _lastNetConnStatus=false;
		/// <summary>
		/// Catalog of recently used contacts and locations. It is cached in the constructor and
		/// read by SetBindings, the location finder and btnOK_Click.
		/// </summary>
		MRUCatalog _mruCatalog = null;
		/// <summary>
		/// Per-form flag so HandleCopiesAdded considers the duplicate-request warning only on its
		/// first call.
		/// </summary>
		private bool _multiRequestWarned = false;
		/// <summary>
		/// Set by UpdateNameMRUMenu while it rebinds both name combos. The two SelectedIndexChanged
		/// handlers return early while it is true, so rebinding does not overwrite the text boxes.
		/// </summary>
		private bool isChangingList = false;
		/// <summary>
		/// Master list of contacts for both name combos. Each combo is bound to its own Clone of
		/// it, and UpdateNameMRUMenu appends newly typed names here.
		/// </summary>
		ArrayList listMRUNames = null;
		#endregion
		#region Designer fields
		private System.Windows.Forms.RadioButton rbBlackAndWhite;
		private System.Windows.Forms.RadioButton rbColor;
		private System.Windows.Forms.RadioButton rbSingle;
		private System.Windows.Forms.RadioButton rbDouble;
		private System.Windows.Forms.ComboBox cbPaperType;
		private System.Windows.Forms.ComboBox cbBinding;
		private System.Windows.Forms.ComboBox cbFrontCover;
		private System.Windows.Forms.ComboBox cbBackCover;
		private System.Windows.Forms.ComboBox cbFrontCoverColor;
		private System.Windows.Forms.ComboBox cbBackCoverColor;
		private System.Windows.Forms.NumericUpDown udCopies;
		private System.Windows.Forms.Label lbBindingType;
		private System.Windows.Forms.Label lbPaperTypeDesc;
		private System.Windows.Forms.Panel panelOfflineWarning;
		private System.Windows.Forms.Label lbOfflineWarning;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPagePrintingDelivery;
		private System.Windows.Forms.TabPage tabPageBinding;
		private System.Windows.Forms.TabPage tabPagePreview;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox gbDelivery;
		private System.Windows.Forms.Panel panelPrintingDeliveryTopRow;
		private System.Windows.Forms.GroupBox gbCopies;
		private System.Windows.Forms.Panel panelVertSpacer1;
		private System.Windows.Forms.Label lbNumberOfCopies;
		private System.Windows.Forms.Panel panelPaper;
		private System.Windows.Forms.Panel panelColor;
		private System.Windows.Forms.Panel panelSides;
		private System.Windows.Forms.Label lbColor;
		private System.Windows.Forms.Label lbSides;
		private System.Windows.Forms.Label lbPaper;
		private System.Windows.Forms.Panel panelChoosePriraVikOrPickUp;
		private System.Windows.Forms.RadioButton rbPriraVik;
		private System.Windows.Forms.RadioButton rbPickup;
		private System.Windows.Forms.Panel panelPickup;
		private System.Windows.Forms.Panel panelLocation;
		private System.Windows.Forms.Button btnFindATalvolia;
		private System.Windows.Forms.Panel panelLocationSelection;
		private System.Windows.Forms.ComboBox cbMRULocation;
		private System.Windows.Forms.Label labelPickupLocation;
		private System.Windows.Forms.Panel panelPickupBy;
		private System.Windows.Forms.ComboBox cbMRUPickupByName;
		private System.Windows.Forms.TextBox tbPickupByPhoneExt;
		private System.Windows.Forms.TextBox tbPickupByEmail;
		private System.Windows.Forms.TextBox tbPickupByPhone;
		private System.Windows.Forms.Label lbPickupByPhone;
		private System.Windows.Forms.Label lbPickupByEmail;
		private System.Windows.Forms.Label lbPickupByPhoneExt;
		private System.Windows.Forms.Label lbPickupByName;
		private System.Windows.Forms.Label lbPickupBy;
		private System.Windows.Forms.Panel panelNeedBy;
		private System.Windows.Forms.DateTimePicker dtPickupDate;
		private System.Windows.Forms.Label lbNeedBy;
		private System.Windows.Forms.Panel panelPDEstimatedPriceBottom;
		private System.Windows.Forms.GroupBox gbPrintingOptions;
		private System.Windows.Forms.GroupBox gbBindingOptions;
		private System.Windows.Forms.PictureBox pbBindingThumbnail;
		private System.Windows.Forms.Label lbBinding;
		private System.Windows.Forms.Label lbBackCover;
		private System.Windows.Forms.Label lbFrontCover;
		private System.Windows.Forms.Panel panelPreviewComponentsHolder;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBindingBottom;
		private System.Windows.Forms.Panel panelPreviewBottom;
		private System.Windows.Forms.ComboBox cbPickupHour;
		private System.Windows.Forms.Panel panelCollationStuff;
		private System.Windows.Forms.PictureBox pbCollate;
		private System.Windows.Forms.CheckBox cbCollate;
		private System.Windows.Forms.PictureBox pbUncollate;
		private System.Windows.Forms.Label lbLocationMultiline;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Points at the .chm beside the assembly (see the constructor). It stores a keyword per
		/// control, which btnHelp_Click reads back from btnHelp.
		/// </summary>
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.PictureBox pbPrintingThumbnail;
		private System.Windows.Forms.Label lbRequired;
		/// <summary>
		/// One pricing control per tab. RefreshPricingDisplay gives all three the same shipment, so
		/// the tabs always show the same estimate.
		/// </summary>
		private Talvolia.Belmevel.GUI.Controls.EstimatedPricingData estimatedPricingData1;
		private Talvolia.Belmevel.GUI.Controls.EstimatedPricingData estimatedPricingData2;
		private Talvolia.Belmevel.GUI.Controls.EstimatedPricingData estimatedPricingData3;
		/// <summary>
		/// Shown on the Preview tab. tabControlMain_SelectedIndexChanged switches it active only
		/// while that tab is selected.
		/// </summary>
		private Talvolia.Belmevel.GUI.Controls.PreviewControl previewControl1;
		private System.Windows.Forms.Panel panelLocationRight;
		private System.Windows.Forms.Label labelDir;
		private System.Windows.Forms.Panel panelLocationLeft;
		private System.Windows.Forms.Panel panelPriraVik;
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
		private System.Windows.Forms.ComboBox cbPriraVikPriority;
		private System.Windows.Forms.Label lbPriorityDescription;
		private System.Windows.Forms.Label lbShipToZipHyphen;
		private System.Windows.Forms.Label lbShipToEmail;
		private System.Windows.Forms.Label lbShipToPhone;
		private System.Windows.Forms.Label lbShipToExt;
		private System.Windows.Forms.Label lbShipToZip;
		private System.Windows.Forms.Label lbShipToState;
		private System.Windows.Forms.Label lbShipToCity;
		private System.Windows.Forms.Label lbShipToAddress;
		private System.Windows.Forms.Label lbShipToCompany;
		private System.Windows.Forms.Label lbMRUShipToName;
		private System.Windows.Forms.Label lbShipTo;
		private System.Windows.Forms.Label lbPriority;
		private System.Windows.Forms.Panel panelDeliveryRightHandSideSwapper;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel pnlBindSpacer1;
		private System.Windows.Forms.Label lbBindingTypeDesc;
		private System.Windows.Forms.Label lblWeekendPickup;
		private System.Windows.Forms.Label lblPickupWarning;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components = null;
		#endregion Designer fields
		#region Controls
		/// <summary>
		/// Handles events raised by the display-settings-changed requests of the active
		/// user.
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <param name="e">The event arguments.</param>
		private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
		{
			// Lets GUIFormat re-check this form against the new screen settings. The handler is
			// static-event driven, so it is removed again in Dispose.
			GUIFormat.VerifyScreenRealEstate(this);
		}

		/// <summary>
		/// Creates the properties dialog for the given order.
		/// </summary>
		/// <param name="order"></param>
		public frmDocProperties(IOrder order) : base(order)
		{
			// Must run first: every line below reads or changes controls that only exist after the
			// designer code has created them.
			InitializeComponent();
			rbDouble.Text="Double";
			rbSingle.Text="Single";
			// hook up help via the Window's compiled HTML help project

			FileInfo assemblyCodeLocation = new FileInfo(new Uri(this.GetType().Assembly.CodeBase).LocalPath);
			// The assembly's CodeBase URI is turned into a local path, so FPK_Guide.chm is
			// expected in the directory the assembly was loaded from.
			helpProvider.HelpNamespace = assemblyCodeLocation.Directory.FullName + "\\FPK_Guide.chm";
			// Each tab page and its whole subtree get that tab's topic. TopLevelSetHelp skips the
			// three tab pages, so later calls to it never overwrite these.
			RecursiveSetHelp(tabPagePrintingDelivery, PagePrintingDeliveryHelpURL);
			RecursiveSetHelp(tabPageBinding, PageBindingHelpURL);
			RecursiveSetHelp(tabPagePreview, PagePreviewHelpURL);
			// The printing topic is the starting keyword for the rest of the form because tab
			// index 0 is selected when the form opens.
			TopLevelSetHelp(PagePrintingDeliveryHelpURL);			

			// The location picker stays hidden until the pickup method has a production location.
			// UpdateLocationData repeats this test whenever the location changes.
			panelLocationSelection.Visible= Shipment.PickupDeliveryMethod.ProductionLocationDefined;

			// detect display setting changes in the operating system, allowing the dialog
			// to be resized when this occurs
			SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged); 

			// The singleton catalog is kept in a field. The name lists, the location list and the
			// recipient saved on OK all go through it.
			_mruCatalog = MRUCatalog.Instance;			

			// The offline warning text comes from the message resources rather than the designer.
			lbOfflineWarning.Text = Resources.MessagesText.GetText("OFFLINE_TEXT");
			
			// Both collation pictures are loaded once. RefreshCollationDisplay then shows at most
			// one of them at a time.
			pbCollate.Image = Talvolia.Belmevel.BO.Resources.Images.GetThumbnailImage("preview_sets.bmp");
			pbUncollate.Image = Talvolia.Belmevel.BO.Resources.Images.GetThumbnailImage("preview_stacks.bmp");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup only happens on an explicit Dispose, not on the finalizer path.
			if(disposing)
			{
				// SystemEvents is static, so this subscription would keep the form reachable after
				// it closes. A new delegate with the same target and method compares equal, so
				// this removes the one added in the constructor.
				SystemEvents.DisplaySettingsChanged -= new EventHandler(SystemEvents_DisplaySettingsChanged);
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form always gets to release its own resources, whichever branch ran above.
			base.Dispose(disposing);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// DialogResult tells a ShowDialog caller the dialog was cancelled, and Close also ends
			// a form shown modelessly.
			DialogResult=DialogResult.Cancel;
			Close();
		}

		private void _content_PreviewThumbNailImageChanged(object sender, System.EventArgs e)
		{
			
			// Keeps the printing-tab thumbnail in step with the content's preview image. The
			// subscription is made in SetBindings.
			pbPrintingThumbnail.Image = _content.PreviewThumbNailImage;
		}

		/// <summary>
		/// Iterates a given control, adding F1 help to each child control and its descendants.
		/// </summary>
		/// <param name="c">The control to set.</param>
		/// <param name="help_keyword">The help keyword to set.</param>
		private void RecursiveSetHelp(Control c, string help_keyword)
		{
			// Depth first: the control gets the keyword, Topic navigation and F1 enabled, then the
			// same is repeated for every descendant.
			helpProvider.SetHelpKeyword(c, help_keyword);
			helpProvider.SetHelpNavigator(c, HelpNavigator.Topic);
			helpProvider.SetShowHelp(c, true);
			foreach(Control k in c.Controls)
			{
				RecursiveSetHelp(k, help_keyword);
			}
		}

		/// <summary>
		/// Sets the top-level help for this form, and for all first level controls.
		/// </summary>
		/// <param name="help_keyword"></param>
		/// <remarks>If optional parameters are supplied, sub-sets the operation to just the indicated 
		/// control and all first level children controls.</remarks>
		private void TopLevelSetHelp(string help_keyword, params Control[] p)
		{
			// Only the first element of p is used. Internal callers pass nothing to start at the
			// form itself, or one child while recursing.
			Control controlToBeSet;
			if(p.Length==0)
				controlToBeSet=this;
			else
			{
				controlToBeSet=p[0];
			}

			// each tab is going to be handled differently, so exclude them from this particular pass over the UI
			if(controlToBeSet == tabPagePrintingDelivery ||
				controlToBeSet == tabPageBinding ||
				controlToBeSet == tabPagePreview)
				return;

			// The control is set, then each child is visited through the params form. The whole
			// form therefore gets the keyword except the three tab pages and their subtrees. For
			// example, with PageBindingHelpURL the form, panelMain, tabControlMain and the bottom
			// buttons, btnHelp included, take the binding topic. Controls inside
			// tabPagePrintingDelivery keep the printing topic set in the constructor.
			helpProvider.SetHelpKeyword(controlToBeSet, help_keyword);
			helpProvider.SetHelpNavigator(controlToBeSet, HelpNavigator.Topic);
			helpProvider.SetShowHelp(controlToBeSet, true);
			foreach(Control c in controlToBeSet.Controls)
			{
				TopLevelSetHelp(help_keyword, c);
			}
		}

		/// <summary>
		/// Reflects the current network connection status in the UI.
		/// </summary>
		private void ReflectNetConnStatus()
		{
			// Uses the base form's NetworkConnected value, whatever the last notification was.
			ReflectNetConnStatus(NetworkConnected);
		}

		/// <summary>
		/// Sets the offline warning label indicating that features are likely to be disabled in
		/// this offline version.
		/// </summary>
		/// <param name="isConnAvailable">True if the network is available; false otherwise.</param>
		private void ReflectNetConnStatus(bool isConnAvailable)
		{			
			// The finally records the status even if a UI call throws. A later notification with
			// the same value is then skipped, while the exception still propagates to the caller.
			try
			{
				// The offline panel is docked to fill the delivery group alongside the delivery
				// panels. Its z-order, which also drives dock layout, puts it over the choices
				// when offline and behind them otherwise.
				panelOfflineWarning.Visible=!isConnAvailable;
				if(!isConnAvailable)
					panelOfflineWarning.BringToFront();
				else
					panelOfflineWarning.SendToBack();

				// Offline, neither delivery type can be picked, so SelectedShippingType keeps
				// whatever was checked before. EnableOKButton then decides whether OK is usable.
				rbPriraVik.Enabled=isConnAvailable;
				rbPickup.Enabled=isConnAvailable;

				EnableOKButton();
			}
			finally
			{
				_lastNetConnStatus=isConnAvailable;
			}
			// Pumps pending window messages so the panel change paints at once. This can also run
			// other queued handlers before this method returns.
			Application.DoEvents();
		}

		/// <summary>
		/// This is the main place where the property dialog reflects its data's changes into the
		/// UI.
		/// </summary>
		protected override void OnBindEventHandlers()
		{
			// The base class binds its own handlers first; the ones below only add to them.
			base.OnBindEventHandlers();
			rbBlackAndWhite.Click +=new EventHandler(OnColorPrintChanged);
			rbColor.Click +=new EventHandler(OnColorPrintChanged);
			rbDouble.Click +=new EventHandler(OnPrintSidesChanged);
			rbSingle.Click +=new EventHandler(OnPrintSidesChanged);
			cbCollate.CheckedChanged +=new EventHandler(OnCollateSelChanged);
			btnHelp.Click +=new EventHandler(btnHelp_Click);
			
			// Three events feed the same refresh: ValueChanged for spinner clicks, Validated for
			// leaving the box, and KeyUp for typed digits. One edit may therefore refresh the
			// collation display more than once.
			udCopies.ValueChanged += new EventHandler(OnSelNumCopiesChanged);			
			udCopies.Validated += new EventHandler(OnSelNumCopiesChanged);			
			// The EventArgs handler can be wrapped as a KeyEventHandler because KeyEventArgs
			// derives from EventArgs.
			udCopies.KeyUp +=new KeyEventHandler(OnSelNumCopiesChanged);
			cbThisIsABusinessAddress.CheckedChanged +=new EventHandler(cbThisIsABusinessAddress_CheckedChanged);

			// Both radio buttons share one handler. Switching delivery type unchecks one and
			// checks the other, so it usually runs twice, ending with the final state.
			rbPriraVik.CheckedChanged +=new EventHandler(rbDeliveryType_CheckedChanged);
			rbPickup.CheckedChanged +=new EventHandler(rbDeliveryType_CheckedChanged);			

			// For each name combo, picking a stored contact fills the fields, clearing the text
			// empties them, and leaving the box records the typed name in the MRU list.
			cbMRUPickupByName.Validated +=new EventHandler(cbMRUPickupByName_Validated);
			cbMRUPickupByName.TextChanged +=new EventHandler(cbMRUPickupByName_TextChanged);
			cbMRUPickupByName.SelectedIndexChanged+=new EventHandler(cbMRUPickupByName_SelectedIndexChanged);

			cbMRUShipToName.Validated +=new EventHandler(cbMRUShipToName_Validated);
			cbMRUShipToName.TextChanged+=new EventHandler(cbMRUShipToName_TextChanged);			
			cbMRUShipToName.SelectedIndexChanged+=new EventHandler(cbMRUShipToName_SelectedIndexChanged);

			tbPickupByEmail.Validated +=new EventHandler(tbPickupByEmail_Validated);			
			tbPickupByPhone.Validated +=new EventHandler(tbPickupByPhone_Validated);			
			tbPickupByPhoneExt.Validated +=new EventHandler(tbPickupByPhoneExt_Validated);	
			
			// Writes the picked location into the shipment and refreshes the address label through
			// UpdateLocationData.
			cbMRULocation.SelectedIndexChanged +=new EventHandler(cbMRULocation_SelectedIndexChanged);

			// The binding-tab thumbnail follows the document binding's preview image.
			_document.DocumentBinding.PreviewThumbNailImageChanged +=new EventHandler(DocumentBinding_PreviewThumbNailImageChanged);
			
			tbShipToPhone.Validated +=new EventHandler(tbShipToPhone_Validated);

			tbShipToAddress.Validated +=new EventHandler(tbShipToField_Validated);
			tbShipToAddress2.Validated +=new EventHandler(tbShipToField_Validated);
			tbShipToCity.Validated +=new EventHandler(tbShipToField_Validated);
			tbShipToCompany.Validated +=new EventHandler(tbShipToField_Validated);
			tbShipToEmail.Validated +=new EventHandler(tbShipToField_Validated);
			tbShipToPhoneExt.Validated +=new EventHandler(tbShipToPhoneExt_Validated);
			// Both zip boxes share one handler that strips everything but digits when focus
			// leaves.
			tbShipToZip.Validated +=new EventHandler(tbNumericOnlyField_Validated);
			tbShipToZipPlus4.Validated +=new EventHandler(tbNumericOnlyField_Validated);
			cbShipToState.SelectedIndexChanged +=new EventHandler(cbShipToState_SelectedIndexChanged);
			cbPriraVikPriority.SelectedValueChanged +=new EventHandler(cbPriraVikPriority_SelectedValueChanged);
			cbBinding.EnabledChanged +=new EventHandler(cbBinding_EnabledChanged);
			// The designer sets KeyPreview, so the form sees these keys before the focused control
			// does.
			KeyDown +=new KeyEventHandler(frmDocProperties_KeyDown);
			// Refreshes the priority description whenever the delivery method switches its
			// day-late wording.
			Shipment.PriraVikDeliveryMethod.UseDayLateDescriptionChanged +=new EventHandler(PriraVikDeliveryMethod_UseDayLateDescriptionChanged);
		}
		
		/// <summary>
		/// Sets the proper pricing display with the given shipment. Shipment may be null, or may contain zero (0) items.
		/// </summary>
		/// <param name="shipment"></param>
		private void RefreshPricingDisplay(IShipment shipment)
		{
			// propagate the shipment object to all of the estimated pricing controls (which control
			// their own display
			estimatedPricingData1.Shipment = shipment;
			// Each control is given the shipment and then repainted. Per the summary, a null
			// shipment or one with no items is passed on unchanged.
			estimatedPricingData1.Refresh();
			estimatedPricingData3.Shipment = shipment;
			estimatedPricingData3.Refresh();
			estimatedPricingData2.Shipment = shipment;
			estimatedPricingData2.Refresh();
		}
		#endregion Controls
		#region Properties
		/// <summary>
		/// Proxies the pickup date on the shipment's pickup method, so reads and writes never touch
		/// the picker controls directly.
		/// </summary>
		public DateTime FilterPickupDate 
		{
			get 
			{
				if(Shipment!=null && Shipment.PickupDeliveryMethod!=null)
				{
					return Shipment.PickupDeliveryMethod.PickupDateAndTime;
				}
				else
				{
					// With no shipment or pickup method the getter returns the current time, never
					// DateTime.MinValue. SetBindings relies on MinValue to spot an unset pickup
					// time.
					return System.DateTime.Now;
				}
			}
			set 
			{
				if(Shipment!=null && Shipment.PickupDeliveryMethod!=null)
				{
					Shipment.PickupDeliveryMethod.PickupDateAndTime=value;
				}
				else
				{
					// Without a shipment the value is dropped and only a trace line records it.
					System.Diagnostics.Trace.WriteLine("No shipment or pick up delivery method object available in "+this.Name+".");
				}
			}
		}

		/// <summary>
		/// Checks the user interface state, and allows the appropriate OK button clicks or not.
		/// </summary>
		private void EnableOKButton()
		{
			// The "(* Required)" note appears only once a delivery type is chosen.
			lbRequired.Visible=(SelectedShippingType!=ShippingType.None);

			// Private install: OK is blocked only when no delivery type is chosen and the network
			// is up. Offline, the user may continue without one. For example, None and online
			// gives disabled, None and offline gives enabled, and a chosen type always gives
			// enabled.
			if(ConfigurationSettings.IsPrivateInstall)
			{
				btnOK.Enabled=!(SelectedShippingType == ShippingType.None && NetworkConnected);
			}
			else
			{
				// Other installs always need a delivery type before OK is enabled.
				btnOK.Enabled=!(SelectedShippingType == ShippingType.None);
			}
		}

		/// <summary>
		/// Proxies the delivery method's priority. The setter also refreshes the description label,
		/// which is why SetBindings assigns it even though the combo already shows the value.
		/// </summary>
		public IPriorityType FilterPriraVikPriority
		{
			get {return Shipment.PriraVikDeliveryMethod.Priority; }
			set 
			{
				Shipment.PriraVikDeliveryMethod.Priority=value;
				lbPriorityDescription.Text = Shipment.PriraVikDeliveryMethod.PriorityDescription;
			}
		}		

		/// <summary>
		/// Updates the selected item in the main list and updates the description accordingly.
		/// </summary>
		private void UpdateLocationData()
		{
            // Recomputed on every call so the picker hides again if the location is cleared.
            panelLocationSelection.Visible = Shipment.PickupDeliveryMethod.ProductionLocationDefined;

            if (Shipment.PickupDeliveryMethod.ProductionLocationDefined)
            {
                IPickupDeliveryMethod pickupDelivery = Shipment.PickupDeliveryMethod;
                // Changing the selection raises cbMRULocation_SelectedIndexChanged, which writes
                // the same location back and calls this method again. On that pass the item is
                // already selected, so no further event fires and the cycle ends.
                cbMRULocation.SelectedItem = pickupDelivery.ProductionLocation;
                // Builds the multi-line address label from company, both address lines, city/state
                // and phone extension of the location's contact.
                lbLocationMultiline.Text = GUIFormat.MultilineAddress(pickupDelivery.ProductionLocation.LocationContactInfo,
                    ContactField.Company, ContactField.Address1, ContactField.Address2, ContactField.CityState, ContactField.PhoneExt);
            }
		}
		#endregion Properties

		#region _base members implementations
		/// <summary>
		/// Gets or sets the selected item in the color print group box (and syncs to the document).
		/// </summary>
		public override ColorPrintEnum SelectedColorPrintID
		{
			get 
			{
				// Only two states exist. Setting Checked in code raises no Click, so
				// OnColorPrintChanged runs only for user clicks.
				return rbColor.Checked ? ColorPrintEnum.Color : ColorPrintEnum.BlackAndWhite;
			}
			set 
			{
				// Any value other than Color selects black and white.
				if(value==ColorPrintEnum.Color)
					rbColor.Checked=true;
				else
					rbBlackAndWhite.Checked=true;
			}
		}

		/// <summary>
		/// Gets or sets the selected print sides group box (and syncs to the document).
		/// </summary>
		public override PrintSidesEnum SelectedPrintSides
		{
			get 
			{				
				// Same pattern as colour; rbDouble may be disabled for one-page documents but can
				// still be set here.
				return rbDouble.Checked ? PrintSidesEnum.Double : PrintSidesEnum.Single;
			}
			set 
			{
				if(value==PrintSidesEnum.Double)
					rbDouble.Checked=true;
				else
					rbSingle.Checked=true;
			}
		}

		/// <summary>
		/// Gets or sets the selected binding type in the combobox.
		/// </summary>
		public override IBindingType SelectedBindingType
		{
			// When nothing is selected, this returns the None binding type instead of null. The
			// `as` cast can still yield null for a non-binding item, which OnBindingTypeChanged
			// guards against.
			get 
			{ 
				// property agnostic of test state--return a known value
				if(cbBinding.SelectedItem!=null)
					return cbBinding.SelectedItem as IBindingType;
				else
					return OptionsEngine.Instance.GetBindingType(BindingTypeEnum.None);
			}
			set { SetSelectedItem(cbBinding, value); }
		}

		/// <summary>
		/// Gets or sets the selected front cover type in the combobox.
		/// </summary>
		public override ICoverType SelectedFrontCoverType
		{
			// Unlike the binding getter this is a hard cast, so an item that is not an ICoverType
			// throws InvalidCastException. An empty selection maps to the None cover type.
			get 
			{				
				// property agnostic of test state--return a known value
				if(cbFrontCover.SelectedItem!=null)
					return (ICoverType)cbFrontCover.SelectedItem;
				else
					return OptionsEngine.Instance.GetCoverType(CoverTypeEnum.None);
			}
			set { SetSelectedItem(cbFrontCover, value); }
		}

		/// <summary>
		/// Gets or sets the selected back cover type in the combo box.
		/// </summary>
		public override ICoverType SelectedBackCoverType
		{
			get 
			{
				// property agnostic of test state--return a known value
				if(cbBackCover.SelectedItem!=null)
					return (ICoverType)cbBackCover.SelectedItem;
				else
					return OptionsEngine.Instance.GetCoverType(CoverTypeEnum.None);
			}
			set { SetSelectedItem(cbBackCover, value); }
		}

		/// <summary>
		/// Gets or sets the selected paper type in the paper type combo box.
		/// </summary>
		public override IPaperType SelectedPaperType
		{
			// Returns null when nothing is selected. The setter and OnPaperTypeChanged both clear
			// the description label in that case.
			get 
			{				
				if(cbPaperType.SelectedItem!=null)
					return cbPaperType.SelectedItem as IPaperType;
				else
					return null;
			}
			set 
			{
				SetSelectedItem(cbPaperType, value);
				if(value!=null)
					lbPaperTypeDesc.Text=value.Description;
				else
					lbPaperTypeDesc.Text=string.Empty;
			}
		}

		/// <summary>
		/// Gets or sets the selected number of cpies in the numeric edit box.
		/// </summary>
		public override int SelectedNumCopies 
		{
			// The spinner's decimal is rounded with the framework's default banker's rounding, for
			// example 2.5 to 2, then converted. Whole-number spinners normally give exact values.
			get {return Convert.ToInt32(Math.Round(udCopies.Value));}
			set 
			{
				// Assigning a value below the spinner Minimum of 1, such as 0, throws
				// ArgumentOutOfRangeException before the shipment item is touched.
				udCopies.Value=(decimal)value;
				if(_shipmentItem != null)
				{
					// The count is also written straight to the shipment item when one is loaded.
					_shipmentItem.NumCopies=value;
				}
			}
		}

		/// <summary>
		/// Gets or sets collation information about the selected copies;
		/// </summary>
		public override bool SelectedCollation 
		{
			get 
			{ 
				// When MustCollate holds, collation is reported regardless of the checkbox.
				if(MustCollate) 
					return true; 
				return cbCollate.Checked; 
			}
			set 
			{
				// ORed with MustCollate, so asking for false while collation is required still
				// leaves the box checked. For example, value false with MustCollate true checks
				// it.
				value |= MustCollate; 
				cbCollate.Checked=value;
			}
		}

		#endregion _base members implementations

		#region new implementations

		#region helpers

		/// <summary>
		/// The item currently selected for the pickup hour.
		/// </summary>
		private HourItem SelectedPickupHour
		{
			get
			{
				// Never returns null: an empty HourItem stands for "no hour", whether nothing is
				// selected, the item is not an HourItem, or reading it throws.
				try
				{
					HourItem selectedHour = cbPickupHour.SelectedItem as HourItem;
					if(selectedHour==null)
						selectedHour=HourItem.CreateEmpty();
					return selectedHour;
                    
				}
				catch
				{
					return HourItem.CreateEmpty();
				}
			}
		}

		/// <summary>
		/// Updates the pickup date and requested pickup time using the various fields.
		/// </summary>
		private void UpdatePickupDate()
		{
			// Combines the picker's calendar day with the chosen hour and zero minutes and
			// seconds. For example, day D with hour 15 gives D at 15:00:00, and any time of day in
			// the picker is discarded.
			DateTime selectedDate= dtPickupDate.Value;
			HourItem selectedTime=SelectedPickupHour;
			// With no hour selected the stored pickup time is left unchanged.
			if(!selectedTime.IsEmpty)
				FilterPickupDate=new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, selectedTime.Hour, 0,0);
		}

		#endregion

		/// <summary>
		/// Invoked when this form's OK button is clicked; this means the controller has completed processing its requests, and other controllers
		/// may process things now (like print and binding objects).
		/// </summary>
		public event EventHandler OKClicked;

		#endregion

		/// <summary>
		/// Handles an additional print request for the loaded document, warning the user once if configured to do so.
		/// </summary>
		public bool HandleCopiesAdded(int copiesAddedCount)
		{
			// The flag is set before the setting is read, so the warning is considered only once
			// per form even when the setting is off.
			if(!this._multiRequestWarned)
			{
				this._multiRequestWarned = true;
				// show the user the warning once at a minimum

				bool doWarning = AppSettings.GetBooleanAppSetting("ShowMultiPrintWarning", false);

                // The setting is read with a default of false, so the message appears only when it
                // is explicitly turned on.
                if (doWarning)
                {
                    string text = Talvolia.Belmevel.GUI.Resources.MessagesText.GetText("DUPLICATE_REQUEST_WARNING_MESSAGE");
                    string caption = Talvolia.Belmevel.GUI.Resources.MessagesText.GetText("DUPLICATE_REQUEST_WARNING_TITLE");
                    // Shown modal to this form with only an OK button; the user's answer is not
                    // read.
                    MessageBox.Show(this, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
			}

			System.Diagnostics.Trace.WriteLine("Additional/redundant print request received for "+copiesAddedCount.ToString()+" copies of a document currently loaded by an instance of the "+this.Name+" form.");
			
			// Always false; the copy count only appears in the trace line above.
			return false;
		}
		#region Events
		private void DocumentBinding_PreviewThumbNailImageChanged(object sender, System.EventArgs e)
		{
			// Mirrors the document binding's current preview image into the binding tab.
			pbBindingThumbnail.Image = _document.DocumentBinding.PreviewThumbNailImage;
		}

		private void cbMRULocation_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The picked item is stored first so UpdateLocationData reads the new location. An
			// item that is not a production location is stored as null.
			Shipment.PickupDeliveryMethod.ProductionLocation = cbMRULocation.SelectedItem as ITalvoliaProductionLocation;
			UpdateLocationData();
		}

		private void cbPickupHour_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Both pickup controls funnel into UpdatePickupDate. SetBindings attaches these
			// handlers only after setting initial values, so that set-up writes nothing back.
			UpdatePickupDate();
		}

		private void dtPickupDate_ValueChanged(object sender, System.EventArgs e)
		{
			UpdatePickupDate();
		}

		private void btnFindATalvolia_Click(object sender, System.EventArgs e)
		{
            Locator locator = new Locator();

            // The finder dialog is given the current pickup time and this form as owner.
            LocatorResult result = locator.GetLocation(this.Icon, this, Shipment.PickupDeliveryMethod.PickupDateAndTime);

            // Only an OK result from the finder changes the catalog or the shipment; a null result
            // or Cancel leaves everything as it was.
            if ((result != null) && (result.LocatorDialogResult == DialogResult.OK))
            {
                // The found location is added to the catalog and saved before rebinding, so the
                // rebuilt list already contains it.
                _mruCatalog.Add(result.TalvoliaProductionLocation as MRUBase);
                _mruCatalog.Save();

                // A new ArrayList is bound so the combo reloads from the updated catalog list.
                cbMRULocation.DataSource = new ArrayList(_mruCatalog.GetMRUList(TalvoliaProductionLocation.MRUTYPEKEY));
                // automatically assign the selected location from the data provider
                Shipment.PickupDeliveryMethod.ProductionLocation = (ITalvoliaProductionLocation)result.TalvoliaProductionLocation;
                // Resyncs the picker selection and address label with the new shipment location.
                UpdateLocationData();
            }

        }

		private void b_FormatEmail(object sender, System.Windows.Forms.ConvertEventArgs e)
		{
			
			// put the email indicator text before the email address text.
			e.Value = "Email : " + e.Value;
		}

		/// <summary>
		/// Informs the form that all changes have been made; validity checking is performed, and the properties changes committed. 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Any exception, whether validation, Validate, or a missing listener, is shown as a
			// warning. The form then stays open on the first tab.
			try
			{
				// carries out some through validation of the selection set before allowing the selection submission
				// (such as verifying pickup times, shipping addresses, etc...)
				// ---- PRIVATE VERIFICATIONS
				if(this.SelectedShippingType == ShippingType.Pickup && this.SelectedPickupHour.IsEmpty)
                {
					throw new InvalidPickupTimeException();
                }
								
				// Copies the UI into the shipment and may throw from its own checks or
				// Shipment.Validate.
				WriteShipmentInfo(this.Shipment);
				
				// The recipient is added to the in-memory catalog only; this method calls no Save.
				if(_mruCatalog != null)
				{
					IContact c = Shipment.Recipient;

					if(c != null)
					{
						_mruCatalog.Add((Contact)c);
					}
				}
				
				// ---- PUBLIC HANDLERS
				if(OKClicked!=null)
					OKClicked(this, EventArgs.Empty);
				else
					throw new Exception("No listening Controller registered for processing the order.");
			}
			catch(Exception ex)
			{
				// The exception message is the user's only feedback, so it should be readable by
				// users.
				Talvolia.Belmevel.GUI.Controls.MessageBoxUtility.ShowWarning(this, ex.Message);
				// force the user (if needed) to the top printing details tab (where these validation messages are made)
				tabControlMain.SelectedIndex=0;
			}
		}

		/// <summary>
		/// Updates the UI information on shipping.  Provides a "offline" mode to the shipment.
		/// </summary>
		/// <param name="shipment">Null or a valid shipment object to be filled with relevant shipping information from the UI.</param>
		/// <remarks>Assumes that the object is being filled from within this dialog box (due to the references to the GUI members).</remarks>
		/// <exceptions>ShippingException if there are problems with the fields on the shipping screens.</exceptions>
		protected override void WriteShipmentInfo(IShipment shipment)
		{
			// A null shipment leaves everything untouched. Past this test and the hour check, the
			// writes below go through the form's Shipment property.
			if(shipment==null)
                return;

            // When online, hour index 0 is refused for pickup. The test reads the shipping type
            // stored before this call updates it.
            if (this.NetworkConnected && shipment.ShippingType == ShippingType.Pickup && cbPickupHour.SelectedIndex == 0)
            {
                throw new InvalidPickupTimeException();
            }

            // A fresh contact each time, so fields from the other delivery type never carry over.
            IContact c = new Contact();
			
			ShippingType newDeliveryType = SelectedShippingType;

			// updates the shipping type
			Shipment.ShippingType = newDeliveryType;
			// Pickup fills name, phone and email and blanks the address. Shipping fills the full
			// ship-to address. With no type chosen the contact stays empty apart from the address
			// type set below.
			if(newDeliveryType == ShippingType.Pickup)
			{
				// SHIPPING INFO (Pickup or Shipping)
				// PICKUP RECIPIENT INFO
				UpdatePURecipientData(c);
			}
			else
				if(newDeliveryType == ShippingType.PriraVik) 
			{
				// SHIPPING RECIPIENT INFO
				UpdateSTRecipientData(c);
			}

			// Applied for either delivery type, after the type-specific fill, so this line has the
			// final say on the address type.
			c.Address.AddressType = cbThisIsABusinessAddress.Checked ? AddressType.Business : AddressType.Residential;
			// fill the delivery address and recipient information
			Shipment.Recipient.PopulateWith(c, false);

			// get the sender info and populate it (sender info always should be valid by the time this is called)
			Order.Sender.PopulateWith(c, false);

			// Offline, the shipment is written without validation, which matches the OK button
			// being allowed offline for private installs.
			if(this.NetworkConnected)
			{
				// perform standard validation
				Shipment.Validate();
			}
		}

		private ShippingType SelectedShippingType
		{
			get
			{

				// Pickup is checked first. Both buttons share one container, so at most one can be
				// checked.
				if(rbPickup.Checked)
					return ShippingType.Pickup;
				if(rbPriraVik.Checked)
					return ShippingType.PriraVik;
				
				// Neither checked happens when the stored shipping type matches neither button, as
				// SetBindings leaves both unchecked then.
				return ShippingType.None;				
			}
		}

		private void rbDeliveryType_CheckedChanged(object sender, EventArgs e)
		{
			// Exactly the panel for the checked type is shown; with none checked both are hidden.
			panelPriraVik.Visible=rbPriraVik.Checked;
			panelPickup.Visible=rbPickup.Checked;
			EnableOKButton();
		}

		#region other format methods
		private void b_FormatPriceAsterick(object sender, System.Windows.Forms.ConvertEventArgs e)
		{
			// format the estimated price as a string with currency type and two decimal places
			b_FormatPrice(sender, e);

			// put the selection asterick at the end
			e.Value = e.Value.ToString() + '*';
		}

		private void b_FormatPrice(object sender, System.Windows.Forms.ConvertEventArgs e)
		{
			// formats the price with the currency format and to determine whether
			// or not it should show "TBD" instead of "$0.00".
            decimal value = (decimal)e.Value;
            // Custom format sections run positive;negative;zero, so zero prints as TBD and a
            // negative amount without its sign. For example, 1234.5 gives $1,234.50.
            // The cast only unboxes a decimal; any other boxed type throws InvalidCastException.
            e.Value = value.ToString("$#,###,##0.00;$#,###,##0.00;TBD");
		}
		#endregion other format methods

		private void cbPriraVikPriority_SelectedValueChanged(object sender, EventArgs e)
		{
			// A selection that is not an IPriorityType is stored as null.
			FilterPriraVikPriority = cbPriraVikPriority.SelectedItem as IPriorityType;
		}

		/// <summary>
		/// This event notification will be propagated only from the parent shipping item, through a controller, and back to this item.
		/// </summary>
		/// <param name="isConnected"></param>
		protected override void OnNetConnStatusChanged(bool isConnected)
		{
			// The base class handles the notification before this form's UI is updated.
			base.OnNetConnStatusChanged (isConnected);

			// Redundant notifications are dropped by comparing with the last reflected status.
			if(isConnected!=this._lastNetConnStatus)
				ReflectNetConnStatus(isConnected);
		}

		/// <summary>
		/// Overrides the virtual base invocation and enforces that this form requires network availability.
		/// </summary>
		protected override bool MustBeOnline
		{
			get
			{
				// A private install may work offline; every other install requires the network for
				// this form.
				return !ConfigurationSettings.IsPrivateInstall;				
			}
		}

		#region Help handler
		private void btnHelp_Click(object sender, EventArgs e)
		{
			// The keyword is read from btnHelp, which TopLevelSetHelp updates on each tab change,
			// so the button opens the current tab's topic.
			Help.ShowHelp(this, helpProvider.HelpNamespace, HelpNavigator.Topic, helpProvider.GetHelpKeyword(this.btnHelp));
		}
		#endregion Help handler
		
		protected override void OnBeforeBindEventHandlers()
		{
			base.OnBeforeBindEventHandlers ();
			// Lists and initial values are filled here so the handlers bound afterwards do not
			// fire for the initial fill.
			this.SetBindings();
		}

		/// <summary>
		/// Fills the lists, the delivery and pickup choices, the thumbnails, the preview and the
		/// estimates from the order, before the handlers are bound.
		/// </summary>
		private void SetBindings()
		{
			// Copies the stored count into the spinner. The setter writes the same value back to
			// the shipment item. Here _shipmentItem is used without the null check the setter has.
			this.SelectedNumCopies = this._shipmentItem.NumCopies;

			// Each name combo gets its own copy of the list, so the two keep separate selections.
			this.listMRUNames = new ArrayList(_mruCatalog.GetMRUList(new Contact().MRUTYPEKEY));
			// ArrayList.Clone copies only the list, so both combos hold the same Contact objects
			// but keep separate selections.
			cbMRUPickupByName.DataSource = this.listMRUNames.Clone();
			cbMRUShipToName.DataSource = this.listMRUNames.Clone();
			// The location combo gets its own fresh list from the catalog.
			cbMRULocation.DataSource = new ArrayList(_mruCatalog.GetMRUList(TalvoliaProductionLocation.MRUTYPEKEY));
			// Syncs the picker and address label with the shipment's current location.
			UpdateLocationData();

			// States come from the shared States instance; cbMRUShipToName_TextChanged later
			// relies on index 0 existing.
			ReloadComboBox(cbShipToState, States.Instance.GetStates());
			cbPriraVikPriority.DataSource = Shipment.PriraVikDeliveryMethod.AvailablePriorityOptions;
			cbPriraVikPriority.SelectedItem = Shipment.PriraVikDeliveryMethod.Priority;
			// Re-assigning the same priority through the property fills the description label.
			FilterPriraVikPriority = Shipment.PriraVikDeliveryMethod.Priority;

			// A fresh hour list is bound before any hour is selected.
			cbPickupHour.DataSource = GUIFormat.CreatePickupHourList();
			// A new order has no pickup time yet: it takes the day and hour the lists start on.
			if (FilterPickupDate != DateTime.MinValue)
			{
				dtPickupDate.Value = FilterPickupDate;
				// Selection uses the list's equality lookup, so it only lands if an item in the
				// list equals this newly built HourItem.
				cbPickupHour.SelectedItem = new HourItem(FilterPickupDate.Hour);
			}
			else
				UpdatePickupDate();
			// Attached only now, so the picker and hour assignments above do not write the pickup
			// time back.
			cbPickupHour.SelectedIndexChanged += new EventHandler(cbPickupHour_SelectedIndexChanged);
			dtPickupDate.ValueChanged += new EventHandler(dtPickupDate_ValueChanged);

			// Radio states come from the stored shipping type; both stay unchecked when it is
			// neither pickup nor ship.
			rbPickup.Checked = (Shipment.ShippingType == ShippingType.Pickup);
			rbPriraVik.Checked = (Shipment.ShippingType == ShippingType.PriraVik);
			// Called directly because setting an unchecked button to false raises no event, and
			// the panels and OK button still need their first update.
			rbDeliveryType_CheckedChanged(this, EventArgs.Empty);

			// Initial thumbnails. The Changed subscriptions keep the printing image current, and
			// the binding image is tracked from OnBindEventHandlers.
			pbPrintingThumbnail.Image = _content.PreviewThumbNailImage;
			pbBindingThumbnail.Image = _document.DocumentBinding.PreviewThumbNailImage;
			_content.PreviewThumbNailImageChanged += new EventHandler(_content_PreviewThumbNailImageChanged);
			previewControl1.Document = _document;
			// Tab changes swap help keywords and switch the preview on or off.
			tabControlMain.SelectedIndexChanged += new EventHandler(tabControlMain_SelectedIndexChanged);

			// Pricing and collation get their first display from the loaded shipment.
			RefreshPricingDisplay(Shipment);
			RefreshCollationDisplay();
		}

		protected override void OnAfterBindEventHandlers()
		{
			base.OnAfterBindEventHandlers ();
			// Runs unconditionally because _lastNetConnStatus starts false, which would otherwise
			// hide a first offline notice.
			this.ReflectNetConnStatus();
			// The disabled-binding text is set here too, in case the combo was disabled before
			// cbBinding_EnabledChanged was attached.
			if(!cbBinding.Enabled)
				lbBindingTypeDesc.Text = Talvolia.Belmevel.GUI.Resources.MessagesText.GetText("DISABLED_BINDING");
		}

		protected override void OnBindingTypeChanged(object sender, EventArgs e)
		{
			base.OnBindingTypeChanged(sender, e);
			IBindingType btype = this.SelectedBindingType;
			if(btype!=null)
			{
				// The None binding type shows blank name and description labels rather than its
				// own text.
				lbBindingType.Text=btype.BindingTypeID == BindingTypeEnum.None? "":btype.Name;
				lbBindingTypeDesc.Text = btype.BindingTypeID == BindingTypeEnum.None? "": btype.Description;
			}
			else
			{
				lbBindingType.Text=string.Empty;
				lbBindingTypeDesc.Text=string.Empty;
			}
		}

		protected override void OnPaperTypeChanged(object sender, System.EventArgs e)
		{			
			// The base class reacts first; this override only refreshes the paper description
			// label.
			base.OnPaperTypeChanged (sender, e);

			IPaperType ptype = this.SelectedPaperType;
			if(ptype!=null)
				lbPaperTypeDesc.Text=ptype.Description;
			else
				lbPaperTypeDesc.Text=string.Empty;
		}

		protected override void OnCollateSelChanged(object sender, System.EventArgs e)
		{
			base.OnCollateSelChanged(sender, e);
			// Redraws the collation pictures after the base class records the new choice.
			this.RefreshCollationDisplay();
		}

		protected override void OnSelNumCopiesChanged(object sender, System.EventArgs e)
		{
			base.OnSelNumCopiesChanged(sender, e);
			// The copy count goes to the base class first, then the collation display is redrawn.
			this.RefreshCollationDisplay();
		}

		protected override void OnAfterSetOrder()
		{
			// Does nothing until rbDouble exists and a document is loaded.
			if(rbDouble!=null && _document!=null)
			{
				// Double-sided printing is offered only for documents with more than one page.
				// Disabling the button does not change its Checked state.
				rbDouble.Enabled=_document.PageCount>1;			
			}
		}

		protected override void ReloadListOptions(IOptionSelectionSet filterCriteria)
		{
			// The base class rebuilds the option lists first; the double-sided check is then
			// repeated against the current document.
			base.ReloadListOptions (filterCriteria);
			if(_document!=null)
			{
				rbDouble.Enabled=_document.PageCount>1;			
			}
		}

		/// <summary>
		/// Updates the visual information based upon the class's configuration.
		/// </summary>
		private void RefreshCollationDisplay()
		{
			try
			{
				// MustCollate is read once. Forced collation disables the checkbox and hides both
				// pictures; otherwise exactly one picture shows.
				bool haveToCollate = MustCollate;
				cbCollate.Enabled=!haveToCollate;
				pbCollate.Visible=!haveToCollate && SelectedCollation;
				pbUncollate.Visible=!haveToCollate && !SelectedCollation;
			}
			catch(Exception e)
			{
				// Failures are only traced, so a broken collation display never interrupts the
				// user.
				System.Diagnostics.Trace.WriteLine("Failure to refresh collation display:  "+e.GetType().FullName+" - "+e.Message);
			}
		}

		/// <summary>
		/// Shared by both zip boxes. The sender is cast back to TextBox, so this handler only fits
		/// text boxes.
		/// </summary>
		private void tbNumericOnlyField_Validated(object sender, System.EventArgs e)
		{
			((sender as System.Windows.Forms.TextBox)).Text=Talvolia.Belmevel.GUI.GUIFormat.NumericalOnly(((sender as System.Windows.Forms.TextBox)).Text);
		}

		private void tbPickupByPhone_Validated(object sender, System.EventArgs e)
		{
			// The phone number is reformatted by GUIFormat when focus leaves the box.
			tbPickupByPhone.Text=Talvolia.Belmevel.GUI.GUIFormat.FormatPhone(tbPickupByPhone.Text);
		}

		private void tbShipToPhone_Validated(object sender, System.EventArgs e)
		{
			tbShipToPhone.Text=Talvolia.Belmevel.GUI.GUIFormat.FormatPhone(tbShipToPhone.Text);
		}

		private void tbShipToPhoneExt_Validated(object sender, System.EventArgs e)
		{
			// The extension keeps only digits when focus leaves.
			tbShipToPhoneExt.Text=Talvolia.Belmevel.GUI.GUIFormat.NumericalOnly(tbShipToPhoneExt.Text);
		}

		#region Event handlers related to name combo
		private void cbMRUPickupByName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Ignored while UpdateNameMRUMenu rebinds the lists.
			if(isChangingList)
				return;

			// A typed name that matches no list item gives null, and the fields are left as typed.
			IContact contact = cbMRUPickupByName.SelectedItem as IContact;
			if(contact == null)
				return;

			// Fills only the pickup fields from the stored contact, formatting the phone and
			// stripping the extension to digits.
			tbPickupByPhone.Text = Talvolia.Belmevel.GUI.GUIFormat.FormatPhone(contact.Address.Phone);
			tbPickupByPhoneExt.Text = Talvolia.Belmevel.GUI.GUIFormat.NumericalOnly(contact.Address.Extension);
			tbPickupByEmail.Text = contact.Address.Email;
		}

		private void cbMRUPickupByName_Validated(object sender, System.EventArgs e)
		{
			// Builds a contact from the current pickup fields and merges it into the shared name
			// list.
			IContact enteredContact = new Contact();
			UpdatePURecipientData(enteredContact);
			UpdateNameMRUMenu(cbMRUPickupByName, enteredContact);
		}

		private void cbMRUShipToName_TextChanged(object sender, EventArgs e)
		{
			// Clearing the ship-to name clears every ship-to field, unchecks the business box and
			// selects the first state.
			if(this.cbMRUShipToName.Text.Length==0)
			{
				tbShipToPhone.Text = tbShipToAddress.Text = tbShipToAddress2.Text = 
					tbShipToCity.Text = tbShipToCompany.Text = 
					tbShipToEmail.Text = tbShipToPhoneExt.Text = 
					tbShipToZip.Text = tbShipToZipPlus4.Text = string.Empty;
				cbThisIsABusinessAddress.Checked=false;
				// Index 0 assumes the state list is not empty; an empty list would throw here.
				cbShipToState.SelectedIndex=0;
			}
		}

		private void cbMRUShipToName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(isChangingList)
				return;

			// Returns early during rebinding or when the text matches no stored contact.
			IContact contact = cbMRUShipToName.SelectedItem as IContact;
			if(contact == null)
				return;

			// Every ship-to field is overwritten from the stored contact, including blanking
			// fields the contact lacks.
			tbShipToPhone.Text = GUIFormat.FormatPhone(contact.Address.Phone);
			tbShipToAddress.Text = contact.Address.Address1;
			tbShipToAddress2.Text = contact.Address.Address2;
			tbShipToCity.Text = contact.Address.City;
			tbShipToCompany.Text = contact.Company;
			tbShipToEmail.Text = contact.Address.Email;
			tbShipToPhoneExt.Text = Talvolia.Belmevel.GUI.GUIFormat.NumericalOnly(contact.Address.Extension);
			tbShipToZip.Text = contact.Address.Zip;
			tbShipToZipPlus4.Text = contact.Address.ZipPlus4;
			cbThisIsABusinessAddress.Checked = contact.Address.IsBusinessAddress;

			// The state combo is matched to the stored abbreviation by the base class helper.
			SelectAddrState(cbShipToState, contact.Address.State);
		}

		private void tbPickupByEmail_Validated(object sender, System.EventArgs e)
		{
		
		}

		private void tbPickupByPhoneExt_Validated(object sender, System.EventArgs e)
		{
			// The extension keeps only digits when focus leaves.
			tbPickupByPhoneExt.Text = GUIFormat.NumericalOnly(tbPickupByPhoneExt.Text);
		}

		private void cbMRUPickupByName_TextChanged(object sender, System.EventArgs e)
		{
			// Clearing the pickup name also clears phone, extension and email.
			if(cbMRUPickupByName.Text.Length==0)
				tbPickupByEmail.Text = tbPickupByPhoneExt.Text = 
					tbPickupByPhone.Text = string.Empty;
		}
		/// <summary>
		/// Updates the name/contact information in the MRU list.
		/// </summary>
		/// <param name="modifiedMenu"></param>
		/// <param name="contactToSave"></param>
		private void UpdateNameMRUMenu(System.Windows.Forms.ComboBox modifiedMenu, IContact contactToSave)
		{
			// scan for an existing match (match by full name, ignoring case and spaces)
			Contact existingContact=null;
			// Names match after upper-casing and removing spaces, for example " x y " matches
			// "XY". Every entry is checked, so the last match wins.
			foreach(object o in this.listMRUNames)
			{
				Contact c = o as Contact;
				if(c.FullName.ToUpper().Replace(" ","").Equals(
					contactToSave.FullName.ToUpper().Replace(" ", "")))
				{
					existingContact=c;
				}
			}

			// otherwise add a new contact with the entered data
			if(existingContact==null)
			{
				// With no match, a copy of the entered data is made. It joins the list only if the
				// name is not blank.
				existingContact = new Contact();
				existingContact.PopulateWith(contactToSave, false);
				if(existingContact.FullName.Trim().Length>0)
				{
					listMRUNames.Add(existingContact);
				}
			}


			// update the selection on the combo box 
			this.isChangingList=true;

			// Each combo's selection is saved, the combo is rebound to a fresh clone that includes
			// any new contact, and the selection is restored. The guard flag keeps the fill-in
			// handlers quiet meanwhile.
			object shipVendor = cbMRUShipToName.SelectedItem;
			cbMRUShipToName.DataSource = this.listMRUNames.Clone();
			cbMRUShipToName.SelectedItem=shipVendor;
			
			object pickupVendor = cbMRUPickupByName.SelectedItem;
			cbMRUPickupByName.DataSource = this.listMRUNames.Clone();
			cbMRUPickupByName.SelectedItem=pickupVendor;

			this.isChangingList=false;
			// Runs after the guard is cleared. If this changes the selection, the combo's
			// SelectedIndexChanged refills the fields from the chosen contact, so a matched stored
			// contact's phone and email replace what was typed.
			modifiedMenu.SelectedItem = existingContact;
			contactToSave = existingContact;
		}

		private void cbMRUShipToName_Validated(object sender, System.EventArgs e)
		{
			// Same merge as for the pickup name, using the ship-to fields.
			IContact enteredContact = new Contact();
			UpdateSTRecipientData(enteredContact);
			UpdateNameMRUMenu(cbMRUShipToName, enteredContact);
		}
		#endregion Event handlers related to name combo

		private void tbShipToField_Validated(object sender, System.EventArgs e)
		{	
		
		}

		private void cbShipToState_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Fills the given contact with the ship-to recipient information entered on the form.
		/// </summary>
		/// <param name="contact">The contact to populate.</param>
		private void UpdateSTRecipientData(IContact contact)
		{
			// A null contact is rejected before any field is written.
			if(contact==null)
				throw new ArgumentNullException("contact");

			// persist the actual "important" stuff out
			contact.FullName = cbMRUShipToName.Text;
			// Text is copied as entered; only the Validated handlers clean up phone, extension and
			// zip.
			contact.Company = tbShipToCompany.Text;
			contact.Address.Address1 = tbShipToAddress.Text;
			contact.Address.Address2 = tbShipToAddress2.Text;
			contact.Address.City = tbShipToCity.Text;
			contact.Address.Zip = tbShipToZip.Text;
			contact.Address.ZipPlus4 = tbShipToZipPlus4.Text; 
			contact.Address.Phone = tbShipToPhone.Text;
			contact.Address.Extension = tbShipToPhoneExt.Text;
			contact.Address.Email = tbShipToEmail.Text;
			// WriteShipmentInfo sets the same address type again after this.
			contact.Address.AddressType = cbThisIsABusinessAddress.Checked ? AddressType.Business : AddressType.Residential;

			// finally, populate the state, if we have a valid value 
			IAddressState selectedState=cbShipToState.SelectedItem as IAddressState;
			// The state abbreviation is stored when a state is selected, otherwise an empty string
			// with a trace line.
			if(selectedState!=null)
				contact.Address.State = selectedState.Abbreviation;
			else
			{
				System.Diagnostics.Trace.WriteLine("No ship-to state selected on "+this.Name+" form.");
				contact.Address.State = string.Empty;
			}
		}

		/// <summary>
		/// Fills the given contact with the pick-up person information entered on the form.
		/// </summary>
		/// <param name="contact">The contact to populate.</param>
		private void UpdatePURecipientData(IContact contact)
		{
			// There is no null check here, so a null contact fails at this first access.
			contact.FullName = cbMRUPickupByName.Text;			
			contact.Address.Phone = tbPickupByPhone.Text;
			contact.Address.Extension =tbPickupByPhoneExt.Text;
			contact.Address.Email = tbPickupByEmail.Text;
			// clear the irrelevant metainformation
			contact.Address.Address1 = string.Empty;
			contact.Address.Address2 = string.Empty;
			contact.Address.City = string.Empty;
			contact.Address.State = string.Empty;
			contact.Address.Zip = string.Empty;
		}

		/// <summary>
		/// Informs the printing page that it's active when selected.  This has implications for the binding page.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabControlMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The wait cursor is restored in the finally block even if switching fails.
			this.Cursor=Cursors.WaitCursor;
			try
			{
				// key off the individual tab for setting the particular help page keyword
				if(tabControlMain.SelectedTab==this.tabPagePrintingDelivery)
				{
					TopLevelSetHelp(PagePrintingDeliveryHelpURL);					
				}
				else if(tabControlMain.SelectedTab==this.tabPageBinding)
				{
					TopLevelSetHelp(PageBindingHelpURL);					
				}

				// Only the Preview tab activates the preview and counts a use. Any other tab
				// deactivates it, so the preview works only while visible.
				if(tabControlMain.SelectedTab==this.tabPagePreview)
				{
					TopLevelSetHelp(PagePreviewHelpURL);					

					previewControl1.IsActive=true;
					this._document.Statistics.PreviewTabUsage.Increment();
				}
				else
				{
					previewControl1.IsActive=false;
				}
			}
			catch(Exception ex)
			{
				// Tab-switch failures are traced, not shown to the user.
				System.Diagnostics.Trace.WriteLine("Failure occurred while changing tabs on the "+this.Name+" Form:  "+ex.GetType().FullName+" - "+ex.Message);
			}
			finally
			{
				this.Cursor=Cursors.Default;
			}
		}

        /// <summary>
        /// Event raised when the pricing for this form is completed by the controller.
        /// </summary>
        public event PricerAsyncCompleteEventHandler PricerComplete;

		/// <summary>
		/// Completes an asynchronous call to update the pricing.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void PriceComplete(object sender, PricerAsyncCompleteEventArgs e)
		{
			// Relays the base form's pricing completion to this form's subscribers with the same
			// sender and arguments. Nothing happens when there are none.
			if (PricerComplete != null)
				PricerComplete(sender, e);
		}

		private void frmDocProperties_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// trap Ctrl+Alt+V (simple version information) and Ctrl+Alt+Shift+V (full version information)
			if(e.KeyCode==System.Windows.Forms.Keys.V && e.Control && e.Alt)
			{
				// Ctrl+Alt+Shift+V opens the full version dialog; Ctrl+Alt+V alone opens the
				// simple one.
				if(e.Control && e.Shift)
				{
					Talvolia.Belmevel.GUI.dlgVersionInfo vw = new Talvolia.Belmevel.GUI.dlgVersionInfo();
					vw.ShowDialog(this);
					// The dialog is closed and disposed once ShowDialog returns.
					vw.Close();
					vw.Dispose();
					vw=null;
				}
				else
				{
					Talvolia.Belmevel.GUI.dlgSimpleVersionInfo vw = new Talvolia.Belmevel.GUI.dlgSimpleVersionInfo();
					vw.ShowDialog(this);
					vw.Dispose();
					vw=null;
				}
			}
		}

		#region protected CHAIN members
		/// <summary>
		/// Gets the paper selection box (for when it is needed)
		/// </summary>
		protected override System.Windows.Forms.ComboBox PaperTypeComboBox
		{
			// These overrides hand the base class this form's option combos.
			get {return this.cbPaperType;}
		}

		/// <summary>
		/// Gets a binding combo selection box, for when the reference is needed.
		/// </summary>
		protected override System.Windows.Forms.ComboBox BindingTypeComboBox
		{
			get {return this.cbBinding;}
		}

		/// <summary>
		/// Gets the front cover combo sel box for when it is needed
		/// </summary>
		protected override System.Windows.Forms.ComboBox FrontCoverComboBox
		{
			get {return this.cbFrontCover;}
		}

		/// <summary>
		/// Gets the combo selection box for the bac k cover type when it is needed
		/// </summary>
		protected override System.Windows.Forms.ComboBox BackCoverComboBox
		{
			get {return this.cbBackCover;}
		}

		/// <summary>
		/// Gets the combo selection box for the front cover color style when it is needed.
		/// </summary>
		protected override System.Windows.Forms.ComboBox FrontCoverColorComboBox
		{
			get {return this.cbFrontCoverColor;}
		}

		/// <summary>
		/// Gets the combo selection box for the bac kcover color style when it is needed
		/// </summary>
		protected override System.Windows.Forms.ComboBox BackCoverColorComboBox
		{
			get {return this.cbBackCoverColor;}
		}


		#endregion protected CHAIN members

		private void cbThisIsABusinessAddress_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void cbBinding_EnabledChanged(object sender, System.EventArgs e)
		{
			// A disabled binding combo shows the resource message; re-enabling clears the
			// description until a binding type is chosen again.
			if(!cbBinding.Enabled)
			{
				lbBindingTypeDesc.Text = Talvolia.Belmevel.GUI.Resources.MessagesText.GetText("DISABLED_BINDING");
				return;
			}
			lbBindingTypeDesc.Text="";
		}

		private void PriraVikDeliveryMethod_UseDayLateDescriptionChanged(object sender, System.EventArgs e)
		{
			// Re-reads the description, which can change without the priority itself changing.
			lbPriorityDescription.Text=Shipment.PriraVikDeliveryMethod.PriorityDescription;
		}

		private void rbPriraVik_CheckedChanged(object sender, EventArgs e)
		{
			// The pickup warning shows only while ship is checked. The designer wires this handler
			// separately from rbDeliveryType_CheckedChanged.
			if (rbPriraVik.Checked)
			{
				lblPickupWarning.Visible = true;
			}
			else
			{
				lblPickupWarning.Visible = false;
			}
		}

		#endregion


		#region Windows Designer GUI Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDocProperties));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePrintingDelivery = new System.Windows.Forms.TabPage();
            this.gbDelivery = new System.Windows.Forms.GroupBox();
            this.panelDeliveryRightHandSideSwapper = new System.Windows.Forms.Panel();
            this.panelPickup = new System.Windows.Forms.Panel();
            this.panelPickupBy = new System.Windows.Forms.Panel();
            this.cbMRUPickupByName = new System.Windows.Forms.ComboBox();
            this.tbPickupByPhoneExt = new System.Windows.Forms.TextBox();
            this.tbPickupByEmail = new System.Windows.Forms.TextBox();
            this.tbPickupByPhone = new System.Windows.Forms.TextBox();
            this.lbPickupByPhone = new System.Windows.Forms.Label();
            this.lbPickupByEmail = new System.Windows.Forms.Label();
            this.lbPickupByPhoneExt = new System.Windows.Forms.Label();
            this.lbPickupByName = new System.Windows.Forms.Label();
            this.lbPickupBy = new System.Windows.Forms.Label();
            this.panelLocation = new System.Windows.Forms.Panel();
            this.panelLocationRight = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnFindATalvolia = new System.Windows.Forms.Button();
            this.panelLocationSelection = new System.Windows.Forms.Panel();
            this.lbLocationMultiline = new System.Windows.Forms.Label();
            this.cbMRULocation = new System.Windows.Forms.ComboBox();
            this.panelLocationLeft = new System.Windows.Forms.Panel();
            this.labelPickupLocation = new System.Windows.Forms.Label();
            this.panelNeedBy = new System.Windows.Forms.Panel();
            this.lblWeekendPickup = new System.Windows.Forms.Label();
            this.labelDir = new System.Windows.Forms.Label();
            this.cbPickupHour = new System.Windows.Forms.ComboBox();
            this.dtPickupDate = new System.Windows.Forms.DateTimePicker();
            this.lbNeedBy = new System.Windows.Forms.Label();
            this.panelPriraVik = new System.Windows.Forms.Panel();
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
            this.cbPriraVikPriority = new System.Windows.Forms.ComboBox();
            this.lbPriorityDescription = new System.Windows.Forms.Label();
            this.lbShipToZipHyphen = new System.Windows.Forms.Label();
            this.lbShipToEmail = new System.Windows.Forms.Label();
            this.lbShipToPhone = new System.Windows.Forms.Label();
            this.lbShipToExt = new System.Windows.Forms.Label();
            this.lbShipToZip = new System.Windows.Forms.Label();
            this.lbShipToState = new System.Windows.Forms.Label();
            this.lbShipToCity = new System.Windows.Forms.Label();
            this.lbShipToAddress = new System.Windows.Forms.Label();
            this.lbShipToCompany = new System.Windows.Forms.Label();
            this.lbMRUShipToName = new System.Windows.Forms.Label();
            this.lbShipTo = new System.Windows.Forms.Label();
            this.lbPriority = new System.Windows.Forms.Label();
            this.panelChoosePriraVikOrPickUp = new System.Windows.Forms.Panel();
            this.lblPickupWarning = new System.Windows.Forms.Label();
            this.lbRequired = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbPickup = new System.Windows.Forms.RadioButton();
            this.rbPriraVik = new System.Windows.Forms.RadioButton();
            this.panelOfflineWarning = new System.Windows.Forms.Panel();
            this.lbOfflineWarning = new System.Windows.Forms.Label();
            this.panelPrintingDeliveryTopRow = new System.Windows.Forms.Panel();
            this.gbPrintingOptions = new System.Windows.Forms.GroupBox();
            this.pbPrintingThumbnail = new System.Windows.Forms.PictureBox();
            this.panelSides = new System.Windows.Forms.Panel();
            this.lbSides = new System.Windows.Forms.Label();
            this.rbSingle = new System.Windows.Forms.RadioButton();
            this.rbDouble = new System.Windows.Forms.RadioButton();
            this.panelPaper = new System.Windows.Forms.Panel();
            this.lbPaperTypeDesc = new System.Windows.Forms.Label();
            this.cbPaperType = new System.Windows.Forms.ComboBox();
            this.lbPaper = new System.Windows.Forms.Label();
            this.panelColor = new System.Windows.Forms.Panel();
            this.lbColor = new System.Windows.Forms.Label();
            this.rbBlackAndWhite = new System.Windows.Forms.RadioButton();
            this.rbColor = new System.Windows.Forms.RadioButton();
            this.panelVertSpacer1 = new System.Windows.Forms.Panel();
            this.gbCopies = new System.Windows.Forms.GroupBox();
            this.panelCollationStuff = new System.Windows.Forms.Panel();
            this.cbCollate = new System.Windows.Forms.CheckBox();
            this.pbCollate = new System.Windows.Forms.PictureBox();
            this.pbUncollate = new System.Windows.Forms.PictureBox();
            this.udCopies = new System.Windows.Forms.NumericUpDown();
            this.lbNumberOfCopies = new System.Windows.Forms.Label();
            this.panelPDEstimatedPriceBottom = new System.Windows.Forms.Panel();
            this.estimatedPricingData1 = new Talvolia.Belmevel.GUI.Controls.EstimatedPricingData();
            this.tabPageBinding = new System.Windows.Forms.TabPage();
            this.lbBindingTypeDesc = new System.Windows.Forms.Label();
            this.pnlBindSpacer1 = new System.Windows.Forms.Panel();
            this.panelBindingBottom = new System.Windows.Forms.Panel();
            this.estimatedPricingData2 = new Talvolia.Belmevel.GUI.Controls.EstimatedPricingData();
            this.gbBindingOptions = new System.Windows.Forms.GroupBox();
            this.lbBindingType = new System.Windows.Forms.Label();
            this.cbBackCoverColor = new System.Windows.Forms.ComboBox();
            this.cbFrontCoverColor = new System.Windows.Forms.ComboBox();
            this.cbBackCover = new System.Windows.Forms.ComboBox();
            this.cbFrontCover = new System.Windows.Forms.ComboBox();
            this.cbBinding = new System.Windows.Forms.ComboBox();
            this.lbFrontCover = new System.Windows.Forms.Label();
            this.lbBackCover = new System.Windows.Forms.Label();
            this.lbBinding = new System.Windows.Forms.Label();
            this.pbBindingThumbnail = new System.Windows.Forms.PictureBox();
            this.tabPagePreview = new System.Windows.Forms.TabPage();
            this.panelPreviewComponentsHolder = new System.Windows.Forms.Panel();
            this.previewControl1 = new Talvolia.Belmevel.GUI.Controls.PreviewControl();
            this.panelPreviewBottom = new System.Windows.Forms.Panel();
            this.estimatedPricingData3 = new Talvolia.Belmevel.GUI.Controls.EstimatedPricingData();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelBottom.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPagePrintingDelivery.SuspendLayout();
            this.gbDelivery.SuspendLayout();
            this.panelDeliveryRightHandSideSwapper.SuspendLayout();
            this.panelPickup.SuspendLayout();
            this.panelPickupBy.SuspendLayout();
            this.panelLocation.SuspendLayout();
            this.panelLocationRight.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelLocationSelection.SuspendLayout();
            this.panelLocationLeft.SuspendLayout();
            this.panelNeedBy.SuspendLayout();
            this.panelPriraVik.SuspendLayout();
            this.panelChoosePriraVikOrPickUp.SuspendLayout();
            this.panelOfflineWarning.SuspendLayout();
            this.panelPrintingDeliveryTopRow.SuspendLayout();
            this.gbPrintingOptions.SuspendLayout();
            this.panelSides.SuspendLayout();
            this.panelPaper.SuspendLayout();
            this.panelColor.SuspendLayout();
            this.gbCopies.SuspendLayout();
            this.panelCollationStuff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udCopies)).BeginInit();
            this.panelPDEstimatedPriceBottom.SuspendLayout();
            this.tabPageBinding.SuspendLayout();
            this.panelBindingBottom.SuspendLayout();
            this.gbBindingOptions.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.panelPreviewComponentsHolder.SuspendLayout();
            this.panelPreviewBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnHelp);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 613);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(687, 49);
            this.panelBottom.TabIndex = 1;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(8, 8);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 0;
            this.btnHelp.Text = "Help";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(600, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(511, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControlMain);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.DockPadding.All = 8;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(687, 613);
            this.panelMain.TabIndex = 2;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePrintingDelivery);
            this.tabControlMain.Controls.Add(this.tabPageBinding);
            this.tabControlMain.Controls.Add(this.tabPagePreview);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.HotTrack = true;
            this.tabControlMain.ItemSize = new System.Drawing.Size(20, 25);
            this.tabControlMain.Location = new System.Drawing.Point(8, 8);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(671, 597);
            this.tabControlMain.TabIndex = 1;
            // 
            // tabPagePrintingDelivery
            // 
            this.tabPagePrintingDelivery.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(251)), ((System.Byte)(252)));
            this.tabPagePrintingDelivery.Controls.Add(this.gbDelivery);
            this.tabPagePrintingDelivery.Controls.Add(this.panelPrintingDeliveryTopRow);
            this.tabPagePrintingDelivery.Controls.Add(this.panelPDEstimatedPriceBottom);
            this.tabPagePrintingDelivery.DockPadding.Bottom = 3;
            this.tabPagePrintingDelivery.DockPadding.Left = 13;
            this.tabPagePrintingDelivery.DockPadding.Right = 13;
            this.tabPagePrintingDelivery.DockPadding.Top = 14;
            this.tabPagePrintingDelivery.ImageIndex = 1;
            this.tabPagePrintingDelivery.Location = new System.Drawing.Point(4, 29);
            this.tabPagePrintingDelivery.Name = "tabPagePrintingDelivery";
            this.tabPagePrintingDelivery.Size = new System.Drawing.Size(663, 564);
            this.tabPagePrintingDelivery.TabIndex = 0;
            this.tabPagePrintingDelivery.Text = "Printing/Delivery";
            // 
            // gbDelivery
            // 
            this.gbDelivery.Controls.Add(this.panelDeliveryRightHandSideSwapper);
            this.gbDelivery.Controls.Add(this.panelChoosePriraVikOrPickUp);
            this.gbDelivery.Controls.Add(this.panelOfflineWarning);
            this.gbDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDelivery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbDelivery.Location = new System.Drawing.Point(13, 159);
            this.gbDelivery.Name = "gbDelivery";
            this.gbDelivery.Size = new System.Drawing.Size(637, 337);
            this.gbDelivery.TabIndex = 1;
            this.gbDelivery.TabStop = false;
            this.gbDelivery.Text = "Delivery";
            // 
            // panelDeliveryRightHandSideSwapper
            // 
            this.panelDeliveryRightHandSideSwapper.AutoScroll = true;
            this.panelDeliveryRightHandSideSwapper.Controls.Add(this.panelPickup);
            this.panelDeliveryRightHandSideSwapper.Controls.Add(this.panelPriraVik);
            this.panelDeliveryRightHandSideSwapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDeliveryRightHandSideSwapper.Location = new System.Drawing.Point(160, 17);
            this.panelDeliveryRightHandSideSwapper.Name = "panelDeliveryRightHandSideSwapper";
            this.panelDeliveryRightHandSideSwapper.Size = new System.Drawing.Size(474, 317);
            this.panelDeliveryRightHandSideSwapper.TabIndex = 3;
            // 
            // panelPickup
            // 
            this.panelPickup.AutoScroll = true;
            this.panelPickup.Controls.Add(this.panelPickupBy);
            this.panelPickup.Controls.Add(this.panelLocation);
            this.panelPickup.Controls.Add(this.panelNeedBy);
            this.panelPickup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPickup.DockPadding.Left = 13;
            this.panelPickup.Location = new System.Drawing.Point(0, 0);
            this.panelPickup.Name = "panelPickup";
            this.panelPickup.Size = new System.Drawing.Size(474, 317);
            this.panelPickup.TabIndex = 1;
            this.panelPickup.Visible = false;
            // 
            // panelPickupBy
            // 
            this.panelPickupBy.Controls.Add(this.cbMRUPickupByName);
            this.panelPickupBy.Controls.Add(this.tbPickupByPhoneExt);
            this.panelPickupBy.Controls.Add(this.tbPickupByEmail);
            this.panelPickupBy.Controls.Add(this.tbPickupByPhone);
            this.panelPickupBy.Controls.Add(this.lbPickupByPhone);
            this.panelPickupBy.Controls.Add(this.lbPickupByEmail);
            this.panelPickupBy.Controls.Add(this.lbPickupByPhoneExt);
            this.panelPickupBy.Controls.Add(this.lbPickupByName);
            this.panelPickupBy.Controls.Add(this.lbPickupBy);
            this.panelPickupBy.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPickupBy.Location = new System.Drawing.Point(13, 200);
            this.panelPickupBy.Name = "panelPickupBy";
            this.panelPickupBy.Size = new System.Drawing.Size(461, 104);
            this.panelPickupBy.TabIndex = 2;
            // 
            // cbMRUPickupByName
            // 
            this.cbMRUPickupByName.Location = new System.Drawing.Point(184, 24);
            this.cbMRUPickupByName.MaxLength = 50;
            this.cbMRUPickupByName.Name = "cbMRUPickupByName";
            this.cbMRUPickupByName.Size = new System.Drawing.Size(192, 21);
            this.cbMRUPickupByName.TabIndex = 0;
            this.cbMRUPickupByName.Text = "comboBox1";
            // 
            // tbPickupByPhoneExt
            // 
            this.tbPickupByPhoneExt.Location = new System.Drawing.Point(328, 48);
            this.tbPickupByPhoneExt.MaxLength = 6;
            this.tbPickupByPhoneExt.Name = "tbPickupByPhoneExt";
            this.tbPickupByPhoneExt.Size = new System.Drawing.Size(48, 21);
            this.tbPickupByPhoneExt.TabIndex = 2;
            this.tbPickupByPhoneExt.Text = "";
            // 
            // tbPickupByEmail
            // 
            this.tbPickupByEmail.Location = new System.Drawing.Point(184, 72);
            this.tbPickupByEmail.MaxLength = 50;
            this.tbPickupByEmail.Name = "tbPickupByEmail";
            this.tbPickupByEmail.Size = new System.Drawing.Size(192, 21);
            this.tbPickupByEmail.TabIndex = 3;
            this.tbPickupByEmail.Text = "";
            // 
            // tbPickupByPhone
            // 
            this.tbPickupByPhone.Location = new System.Drawing.Point(184, 48);
            this.tbPickupByPhone.MaxLength = 15;
            this.tbPickupByPhone.Name = "tbPickupByPhone";
            this.tbPickupByPhone.Size = new System.Drawing.Size(112, 21);
            this.tbPickupByPhone.TabIndex = 1;
            this.tbPickupByPhone.Text = "";
            // 
            // lbPickupByPhone
            // 
            this.lbPickupByPhone.Location = new System.Drawing.Point(83, 51);
            this.lbPickupByPhone.Name = "lbPickupByPhone";
            this.lbPickupByPhone.Size = new System.Drawing.Size(93, 15);
            this.lbPickupByPhone.TabIndex = 4;
            this.lbPickupByPhone.Text = "*Contact Phone:";
            this.lbPickupByPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbPickupByEmail
            // 
            this.lbPickupByEmail.Location = new System.Drawing.Point(129, 75);
            this.lbPickupByEmail.Name = "lbPickupByEmail";
            this.lbPickupByEmail.Size = new System.Drawing.Size(48, 15);
            this.lbPickupByEmail.TabIndex = 3;
            this.lbPickupByEmail.Text = "*Email:";
            this.lbPickupByEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbPickupByPhoneExt
            // 
            this.lbPickupByPhoneExt.Location = new System.Drawing.Point(296, 51);
            this.lbPickupByPhoneExt.Name = "lbPickupByPhoneExt";
            this.lbPickupByPhoneExt.Size = new System.Drawing.Size(32, 15);
            this.lbPickupByPhoneExt.TabIndex = 2;
            this.lbPickupByPhoneExt.Text = "Ext:";
            this.lbPickupByPhoneExt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbPickupByName
            // 
            this.lbPickupByName.Location = new System.Drawing.Point(128, 27);
            this.lbPickupByName.Name = "lbPickupByName";
            this.lbPickupByName.Size = new System.Drawing.Size(48, 15);
            this.lbPickupByName.TabIndex = 1;
            this.lbPickupByName.Text = "*Name:";
            this.lbPickupByName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbPickupBy
            // 
            this.lbPickupBy.Location = new System.Drawing.Point(119, 5);
            this.lbPickupBy.Name = "lbPickupBy";
            this.lbPickupBy.Size = new System.Drawing.Size(64, 16);
            this.lbPickupBy.TabIndex = 0;
            this.lbPickupBy.Text = "Pick up by";
            // 
            // panelLocation
            // 
            this.panelLocation.Controls.Add(this.panelLocationRight);
            this.panelLocation.Controls.Add(this.panelLocationLeft);
            this.panelLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLocation.Location = new System.Drawing.Point(13, 88);
            this.panelLocation.Name = "panelLocation";
            this.panelLocation.Size = new System.Drawing.Size(461, 112);
            this.panelLocation.TabIndex = 1;
            // 
            // panelLocationRight
            // 
            this.panelLocationRight.Controls.Add(this.panel2);
            this.panelLocationRight.Controls.Add(this.panelLocationSelection);
            this.panelLocationRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLocationRight.DockPadding.Right = 38;
            this.panelLocationRight.Location = new System.Drawing.Point(179, 0);
            this.panelLocationRight.Name = "panelLocationRight";
            this.panelLocationRight.Size = new System.Drawing.Size(282, 112);
            this.panelLocationRight.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnFindATalvolia);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(244, 100);
            this.panel2.TabIndex = 2;
            // 
            // btnFindATalvolia
            // 
            this.btnFindATalvolia.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFindATalvolia.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFindATalvolia.Location = new System.Drawing.Point(4, 6);
            this.btnFindATalvolia.Name = "btnFindATalvolia";
            this.btnFindATalvolia.Size = new System.Drawing.Size(123, 24);
            this.btnFindATalvolia.TabIndex = 0;
            this.btnFindATalvolia.Text = "Find a PriraVik Evnezo\'s...";
            this.btnFindATalvolia.Click += new System.EventHandler(this.btnFindATalvolia_Click);
            // 
            // panelLocationSelection
            // 
            this.panelLocationSelection.Controls.Add(this.lbLocationMultiline);
            this.panelLocationSelection.Controls.Add(this.cbMRULocation);
            this.panelLocationSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLocationSelection.Location = new System.Drawing.Point(0, 0);
            this.panelLocationSelection.Name = "panelLocationSelection";
            this.panelLocationSelection.Size = new System.Drawing.Size(244, 80);
            this.panelLocationSelection.TabIndex = 1;
            this.panelLocationSelection.Visible = false;
            // 
            // lbLocationMultiline
            // 
            this.lbLocationMultiline.Location = new System.Drawing.Point(4, 29);
            this.lbLocationMultiline.Name = "lbLocationMultiline";
            this.lbLocationMultiline.Size = new System.Drawing.Size(209, 51);
            this.lbLocationMultiline.TabIndex = 1;
            this.lbLocationMultiline.Text = "label1";
            // 
            // cbMRULocation
            // 
            this.cbMRULocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMRULocation.Location = new System.Drawing.Point(4, 3);
            this.cbMRULocation.Name = "cbMRULocation";
            this.cbMRULocation.Size = new System.Drawing.Size(216, 21);
            this.cbMRULocation.TabIndex = 0;
            // 
            // panelLocationLeft
            // 
            this.panelLocationLeft.Controls.Add(this.labelPickupLocation);
            this.panelLocationLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLocationLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLocationLeft.Name = "panelLocationLeft";
            this.panelLocationLeft.Size = new System.Drawing.Size(179, 112);
            this.panelLocationLeft.TabIndex = 4;
            // 
            // labelPickupLocation
            // 
            this.labelPickupLocation.Location = new System.Drawing.Point(112, 7);
            this.labelPickupLocation.Name = "labelPickupLocation";
            this.labelPickupLocation.Size = new System.Drawing.Size(64, 12);
            this.labelPickupLocation.TabIndex = 0;
            this.labelPickupLocation.Text = "*Location:";
            this.labelPickupLocation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelNeedBy
            // 
            this.panelNeedBy.Controls.Add(this.lblWeekendPickup);
            this.panelNeedBy.Controls.Add(this.labelDir);
            this.panelNeedBy.Controls.Add(this.cbPickupHour);
            this.panelNeedBy.Controls.Add(this.dtPickupDate);
            this.panelNeedBy.Controls.Add(this.lbNeedBy);
            this.panelNeedBy.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNeedBy.Location = new System.Drawing.Point(13, 0);
            this.panelNeedBy.Name = "panelNeedBy";
            this.panelNeedBy.Size = new System.Drawing.Size(461, 88);
            this.panelNeedBy.TabIndex = 0;
            // 
            // lblWeekendPickup
            // 
            this.lblWeekendPickup.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblWeekendPickup.Location = new System.Drawing.Point(183, 52);
            this.lblWeekendPickup.Name = "lblWeekendPickup";
            this.lblWeekendPickup.Size = new System.Drawing.Size(225, 21);
            this.lblWeekendPickup.TabIndex = 3;
            this.lblWeekendPickup.Text = "During late night, weekend or holiday hours, please call to confirm location hour" +
                "s.";
            // 
            // labelDir
            // 
            this.labelDir.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelDir.Location = new System.Drawing.Point(183, 30);
            this.labelDir.Name = "labelDir";
            this.labelDir.Size = new System.Drawing.Size(233, 23);
            this.labelDir.TabIndex = 2;
            this.labelDir.Text = "Pick-up time must be at least 4 hours from now. Time shown is local time at pick-" +
                "up location.";
            // 
            // cbPickupHour
            // 
            this.cbPickupHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPickupHour.Location = new System.Drawing.Point(314, 8);
            this.cbPickupHour.Name = "cbPickupHour";
            this.cbPickupHour.Size = new System.Drawing.Size(92, 21);
            this.cbPickupHour.TabIndex = 1;
            // 
            // dtPickupDate
            // 
            this.dtPickupDate.Checked = false;
            this.dtPickupDate.CustomFormat = "MMMM d";
            this.dtPickupDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickupDate.Location = new System.Drawing.Point(184, 8);
            this.dtPickupDate.Name = "dtPickupDate";
            this.dtPickupDate.Size = new System.Drawing.Size(109, 21);
            this.dtPickupDate.TabIndex = 0;
            // 
            // lbNeedBy
            // 
            this.lbNeedBy.Location = new System.Drawing.Point(14, 10);
            this.lbNeedBy.Name = "lbNeedBy";
            this.lbNeedBy.Size = new System.Drawing.Size(168, 16);
            this.lbNeedBy.TabIndex = 0;
            this.lbNeedBy.Text = "Requested Pick Up Time:";
            this.lbNeedBy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelPriraVik
            // 
            this.panelPriraVik.AutoScroll = true;
            this.panelPriraVik.Controls.Add(this.cbThisIsABusinessAddress);
            this.panelPriraVik.Controls.Add(this.tbShipToPhoneExt);
            this.panelPriraVik.Controls.Add(this.tbShipToZipPlus4);
            this.panelPriraVik.Controls.Add(this.cbShipToState);
            this.panelPriraVik.Controls.Add(this.tbShipToZip);
            this.panelPriraVik.Controls.Add(this.tbShipToEmail);
            this.panelPriraVik.Controls.Add(this.tbShipToPhone);
            this.panelPriraVik.Controls.Add(this.tbShipToCity);
            this.panelPriraVik.Controls.Add(this.tbShipToAddress2);
            this.panelPriraVik.Controls.Add(this.tbShipToAddress);
            this.panelPriraVik.Controls.Add(this.cbMRUShipToName);
            this.panelPriraVik.Controls.Add(this.tbShipToCompany);
            this.panelPriraVik.Controls.Add(this.cbPriraVikPriority);
            this.panelPriraVik.Controls.Add(this.lbPriorityDescription);
            this.panelPriraVik.Controls.Add(this.lbShipToZipHyphen);
            this.panelPriraVik.Controls.Add(this.lbShipToEmail);
            this.panelPriraVik.Controls.Add(this.lbShipToPhone);
            this.panelPriraVik.Controls.Add(this.lbShipToExt);
            this.panelPriraVik.Controls.Add(this.lbShipToZip);
            this.panelPriraVik.Controls.Add(this.lbShipToState);
            this.panelPriraVik.Controls.Add(this.lbShipToCity);
            this.panelPriraVik.Controls.Add(this.lbShipToAddress);
            this.panelPriraVik.Controls.Add(this.lbShipToCompany);
            this.panelPriraVik.Controls.Add(this.lbMRUShipToName);
            this.panelPriraVik.Controls.Add(this.lbShipTo);
            this.panelPriraVik.Controls.Add(this.lbPriority);
            this.panelPriraVik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPriraVik.Location = new System.Drawing.Point(0, 0);
            this.panelPriraVik.Name = "panelPriraVik";
            this.panelPriraVik.Size = new System.Drawing.Size(474, 317);
            this.panelPriraVik.TabIndex = 2;
            this.panelPriraVik.Visible = false;
            // 
            // cbThisIsABusinessAddress
            // 
            this.cbThisIsABusinessAddress.Location = new System.Drawing.Point(227, 296);
            this.cbThisIsABusinessAddress.Name = "cbThisIsABusinessAddress";
            this.cbThisIsABusinessAddress.Size = new System.Drawing.Size(208, 16);
            this.cbThisIsABusinessAddress.TabIndex = 12;
            this.cbThisIsABusinessAddress.Text = "This is a business address";
            // 
            // tbShipToPhoneExt
            // 
            this.tbShipToPhoneExt.Location = new System.Drawing.Point(395, 251);
            this.tbShipToPhoneExt.MaxLength = 5;
            this.tbShipToPhoneExt.Name = "tbShipToPhoneExt";
            this.tbShipToPhoneExt.Size = new System.Drawing.Size(47, 21);
            this.tbShipToPhoneExt.TabIndex = 10;
            this.tbShipToPhoneExt.Text = "";
            // 
            // tbShipToZipPlus4
            // 
            this.tbShipToZipPlus4.Location = new System.Drawing.Point(402, 227);
            this.tbShipToZipPlus4.MaxLength = 4;
            this.tbShipToZipPlus4.Name = "tbShipToZipPlus4";
            this.tbShipToZipPlus4.Size = new System.Drawing.Size(40, 21);
            this.tbShipToZipPlus4.TabIndex = 8;
            this.tbShipToZipPlus4.Text = "";
            // 
            // cbShipToState
            // 
            this.cbShipToState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShipToState.DropDownWidth = 120;
            this.cbShipToState.Location = new System.Drawing.Point(227, 227);
            this.cbShipToState.Name = "cbShipToState";
            this.cbShipToState.Size = new System.Drawing.Size(40, 21);
            this.cbShipToState.TabIndex = 6;
            // 
            // tbShipToZip
            // 
            this.tbShipToZip.Location = new System.Drawing.Point(330, 227);
            this.tbShipToZip.MaxLength = 5;
            this.tbShipToZip.Name = "tbShipToZip";
            this.tbShipToZip.Size = new System.Drawing.Size(48, 21);
            this.tbShipToZip.TabIndex = 7;
            this.tbShipToZip.Text = "";
            // 
            // tbShipToEmail
            // 
            this.tbShipToEmail.Location = new System.Drawing.Point(227, 275);
            this.tbShipToEmail.MaxLength = 80;
            this.tbShipToEmail.Name = "tbShipToEmail";
            this.tbShipToEmail.Size = new System.Drawing.Size(215, 21);
            this.tbShipToEmail.TabIndex = 11;
            this.tbShipToEmail.Text = "";
            // 
            // tbShipToPhone
            // 
            this.tbShipToPhone.Location = new System.Drawing.Point(227, 251);
            this.tbShipToPhone.MaxLength = 80;
            this.tbShipToPhone.Name = "tbShipToPhone";
            this.tbShipToPhone.Size = new System.Drawing.Size(128, 21);
            this.tbShipToPhone.TabIndex = 9;
            this.tbShipToPhone.Text = "";
            // 
            // tbShipToCity
            // 
            this.tbShipToCity.Location = new System.Drawing.Point(227, 203);
            this.tbShipToCity.MaxLength = 80;
            this.tbShipToCity.Name = "tbShipToCity";
            this.tbShipToCity.Size = new System.Drawing.Size(215, 21);
            this.tbShipToCity.TabIndex = 5;
            this.tbShipToCity.Text = "";
            // 
            // tbShipToAddress2
            // 
            this.tbShipToAddress2.Location = new System.Drawing.Point(227, 179);
            this.tbShipToAddress2.MaxLength = 80;
            this.tbShipToAddress2.Name = "tbShipToAddress2";
            this.tbShipToAddress2.Size = new System.Drawing.Size(215, 21);
            this.tbShipToAddress2.TabIndex = 4;
            this.tbShipToAddress2.Text = "";
            // 
            // tbShipToAddress
            // 
            this.tbShipToAddress.Location = new System.Drawing.Point(227, 155);
            this.tbShipToAddress.MaxLength = 80;
            this.tbShipToAddress.Name = "tbShipToAddress";
            this.tbShipToAddress.Size = new System.Drawing.Size(215, 21);
            this.tbShipToAddress.TabIndex = 3;
            this.tbShipToAddress.Text = "";
            // 
            // cbMRUShipToName
            // 
            this.cbMRUShipToName.Location = new System.Drawing.Point(227, 107);
            this.cbMRUShipToName.Name = "cbMRUShipToName";
            this.cbMRUShipToName.Size = new System.Drawing.Size(215, 21);
            this.cbMRUShipToName.TabIndex = 1;
            // 
            // tbShipToCompany
            // 
            this.tbShipToCompany.Location = new System.Drawing.Point(227, 131);
            this.tbShipToCompany.MaxLength = 80;
            this.tbShipToCompany.Name = "tbShipToCompany";
            this.tbShipToCompany.Size = new System.Drawing.Size(215, 21);
            this.tbShipToCompany.TabIndex = 2;
            this.tbShipToCompany.Text = "";
            // 
            // cbPriraVikPriority
            // 
            this.cbPriraVikPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriraVikPriority.Location = new System.Drawing.Point(227, 0);
            this.cbPriraVikPriority.Name = "cbPriraVikPriority";
            this.cbPriraVikPriority.Size = new System.Drawing.Size(135, 21);
            this.cbPriraVikPriority.TabIndex = 0;
            // 
            // lbPriorityDescription
            // 
            this.lbPriorityDescription.Location = new System.Drawing.Point(227, 27);
            this.lbPriorityDescription.Name = "lbPriorityDescription";
            this.lbPriorityDescription.Size = new System.Drawing.Size(223, 56);
            this.lbPriorityDescription.TabIndex = 12;
            this.lbPriorityDescription.Text = "-Priority Description-";
            // 
            // lbShipToZipHyphen
            // 
            this.lbShipToZipHyphen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbShipToZipHyphen.Location = new System.Drawing.Point(387, 227);
            this.lbShipToZipHyphen.Name = "lbShipToZipHyphen";
            this.lbShipToZipHyphen.Size = new System.Drawing.Size(8, 16);
            this.lbShipToZipHyphen.TabIndex = 11;
            this.lbShipToZipHyphen.Text = "-";
            this.lbShipToZipHyphen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbShipToEmail
            // 
            this.lbShipToEmail.Location = new System.Drawing.Point(157, 277);
            this.lbShipToEmail.Name = "lbShipToEmail";
            this.lbShipToEmail.Size = new System.Drawing.Size(63, 17);
            this.lbShipToEmail.TabIndex = 10;
            this.lbShipToEmail.Text = "*Email:";
            this.lbShipToEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbShipToPhone
            // 
            this.lbShipToPhone.Location = new System.Drawing.Point(155, 253);
            this.lbShipToPhone.Name = "lbShipToPhone";
            this.lbShipToPhone.Size = new System.Drawing.Size(63, 17);
            this.lbShipToPhone.TabIndex = 9;
            this.lbShipToPhone.Text = "*Phone:";
            this.lbShipToPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbShipToExt
            // 
            this.lbShipToExt.Location = new System.Drawing.Point(362, 253);
            this.lbShipToExt.Name = "lbShipToExt";
            this.lbShipToExt.Size = new System.Drawing.Size(25, 17);
            this.lbShipToExt.TabIndex = 8;
            this.lbShipToExt.Text = "Ext:";
            this.lbShipToExt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbShipToZip
            // 
            this.lbShipToZip.Location = new System.Drawing.Point(282, 229);
            this.lbShipToZip.Name = "lbShipToZip";
            this.lbShipToZip.Size = new System.Drawing.Size(40, 16);
            this.lbShipToZip.TabIndex = 5;
            this.lbShipToZip.Text = "*Zip:";
            this.lbShipToZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbShipToState
            // 
            this.lbShipToState.Location = new System.Drawing.Point(154, 229);
            this.lbShipToState.Name = "lbShipToState";
            this.lbShipToState.Size = new System.Drawing.Size(63, 16);
            this.lbShipToState.TabIndex = 6;
            this.lbShipToState.Text = "*State:";
            this.lbShipToState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbShipToCity
            // 
            this.lbShipToCity.Location = new System.Drawing.Point(154, 206);
            this.lbShipToCity.Name = "lbShipToCity";
            this.lbShipToCity.Size = new System.Drawing.Size(63, 15);
            this.lbShipToCity.TabIndex = 5;
            this.lbShipToCity.Text = "*City:";
            this.lbShipToCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbShipToAddress
            // 
            this.lbShipToAddress.Location = new System.Drawing.Point(155, 157);
            this.lbShipToAddress.Name = "lbShipToAddress";
            this.lbShipToAddress.Size = new System.Drawing.Size(63, 16);
            this.lbShipToAddress.TabIndex = 4;
            this.lbShipToAddress.Text = "*Address:";
            this.lbShipToAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbShipToCompany
            // 
            this.lbShipToCompany.Location = new System.Drawing.Point(156, 133);
            this.lbShipToCompany.Name = "lbShipToCompany";
            this.lbShipToCompany.Size = new System.Drawing.Size(63, 16);
            this.lbShipToCompany.TabIndex = 3;
            this.lbShipToCompany.Text = "Company:";
            this.lbShipToCompany.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbMRUShipToName
            // 
            this.lbMRUShipToName.Location = new System.Drawing.Point(156, 109);
            this.lbMRUShipToName.Name = "lbMRUShipToName";
            this.lbMRUShipToName.Size = new System.Drawing.Size(63, 17);
            this.lbMRUShipToName.TabIndex = 2;
            this.lbMRUShipToName.Text = "*Name:";
            this.lbMRUShipToName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbShipTo
            // 
            this.lbShipTo.Location = new System.Drawing.Point(155, 83);
            this.lbShipTo.Name = "lbShipTo";
            this.lbShipTo.Size = new System.Drawing.Size(63, 17);
            this.lbShipTo.TabIndex = 1;
            this.lbShipTo.Text = "Ship To";
            this.lbShipTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbPriority
            // 
            this.lbPriority.Location = new System.Drawing.Point(107, 4);
            this.lbPriority.Name = "lbPriority";
            this.lbPriority.Size = new System.Drawing.Size(111, 16);
            this.lbPriority.TabIndex = 0;
            this.lbPriority.Text = "PriraVik Service:";
            this.lbPriority.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelChoosePriraVikOrPickUp
            // 
            this.panelChoosePriraVikOrPickUp.Controls.Add(this.lblPickupWarning);
            this.panelChoosePriraVikOrPickUp.Controls.Add(this.lbRequired);
            this.panelChoosePriraVikOrPickUp.Controls.Add(this.label2);
            this.panelChoosePriraVikOrPickUp.Controls.Add(this.rbPickup);
            this.panelChoosePriraVikOrPickUp.Controls.Add(this.rbPriraVik);
            this.panelChoosePriraVikOrPickUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelChoosePriraVikOrPickUp.Location = new System.Drawing.Point(3, 17);
            this.panelChoosePriraVikOrPickUp.Name = "panelChoosePriraVikOrPickUp";
            this.panelChoosePriraVikOrPickUp.Size = new System.Drawing.Size(157, 317);
            this.panelChoosePriraVikOrPickUp.TabIndex = 0;
            this.panelChoosePriraVikOrPickUp.TabStop = true;
            // 
            // lblPickupWarning
            // 
            this.lblPickupWarning.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPickupWarning.Location = new System.Drawing.Point(24, 76);
            this.lblPickupWarning.Name = "lblPickupWarning";
            this.lblPickupWarning.Size = new System.Drawing.Size(129, 32);
            this.lblPickupWarning.TabIndex = 70;
            this.lblPickupWarning.Text = "Shipped orders are produced centrally and are not available for pick up.";
            this.lblPickupWarning.Visible = false;
            // 
            // lbRequired
            // 
            this.lbRequired.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lbRequired.Location = new System.Drawing.Point(8, 297);
            this.lbRequired.Name = "lbRequired";
            this.lbRequired.Size = new System.Drawing.Size(69, 16);
            this.lbRequired.TabIndex = 69;
            this.lbRequired.Text = "(* Required)";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "Select a delivery method";
            // 
            // rbPickup
            // 
            this.rbPickup.Location = new System.Drawing.Point(8, 32);
            this.rbPickup.Name = "rbPickup";
            this.rbPickup.Size = new System.Drawing.Size(144, 24);
            this.rbPickup.TabIndex = 0;
            this.rbPickup.Text = "Pick up at PriraVik Evnezo\'s";
            // 
            // rbPriraVik
            // 
            this.rbPriraVik.Location = new System.Drawing.Point(8, 56);
            this.rbPriraVik.Name = "rbPriraVik";
            this.rbPriraVik.Size = new System.Drawing.Size(120, 24);
            this.rbPriraVik.TabIndex = 1;
            this.rbPriraVik.Text = "Ship by PriraVik";
            this.rbPriraVik.CheckedChanged += new System.EventHandler(this.rbPriraVik_CheckedChanged);
            // 
            // panelOfflineWarning
            // 
            this.panelOfflineWarning.Controls.Add(this.lbOfflineWarning);
            this.panelOfflineWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOfflineWarning.DockPadding.All = 1;
            this.panelOfflineWarning.Location = new System.Drawing.Point(3, 17);
            this.panelOfflineWarning.Name = "panelOfflineWarning";
            this.panelOfflineWarning.Size = new System.Drawing.Size(631, 317);
            this.panelOfflineWarning.TabIndex = 4;
            // 
            // lbOfflineWarning
            // 
            this.lbOfflineWarning.Location = new System.Drawing.Point(32, 24);
            this.lbOfflineWarning.Name = "lbOfflineWarning";
            this.lbOfflineWarning.Size = new System.Drawing.Size(416, 112);
            this.lbOfflineWarning.TabIndex = 0;
            // 
            // panelPrintingDeliveryTopRow
            // 
            this.panelPrintingDeliveryTopRow.Controls.Add(this.gbPrintingOptions);
            this.panelPrintingDeliveryTopRow.Controls.Add(this.panelVertSpacer1);
            this.panelPrintingDeliveryTopRow.Controls.Add(this.gbCopies);
            this.panelPrintingDeliveryTopRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPrintingDeliveryTopRow.DockPadding.Bottom = 14;
            this.panelPrintingDeliveryTopRow.Location = new System.Drawing.Point(13, 14);
            this.panelPrintingDeliveryTopRow.Name = "panelPrintingDeliveryTopRow";
            this.panelPrintingDeliveryTopRow.Size = new System.Drawing.Size(637, 145);
            this.panelPrintingDeliveryTopRow.TabIndex = 0;
            // 
            // gbPrintingOptions
            // 
            this.gbPrintingOptions.Controls.Add(this.pbPrintingThumbnail);
            this.gbPrintingOptions.Controls.Add(this.panelSides);
            this.gbPrintingOptions.Controls.Add(this.panelPaper);
            this.gbPrintingOptions.Controls.Add(this.panelColor);
            this.gbPrintingOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPrintingOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbPrintingOptions.Location = new System.Drawing.Point(135, 0);
            this.gbPrintingOptions.Name = "gbPrintingOptions";
            this.gbPrintingOptions.Size = new System.Drawing.Size(502, 131);
            this.gbPrintingOptions.TabIndex = 1;
            this.gbPrintingOptions.TabStop = false;
            this.gbPrintingOptions.Text = "Options";
            // 
            // pbPrintingThumbnail
            // 
            this.pbPrintingThumbnail.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbPrintingThumbnail.Location = new System.Drawing.Point(375, 17);
            this.pbPrintingThumbnail.Name = "pbPrintingThumbnail";
            this.pbPrintingThumbnail.Size = new System.Drawing.Size(120, 111);
            this.pbPrintingThumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbPrintingThumbnail.TabIndex = 3;
            this.pbPrintingThumbnail.TabStop = false;
            // 
            // panelSides
            // 
            this.panelSides.Controls.Add(this.lbSides);
            this.panelSides.Controls.Add(this.rbSingle);
            this.panelSides.Controls.Add(this.rbDouble);
            this.panelSides.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSides.Location = new System.Drawing.Point(295, 17);
            this.panelSides.Name = "panelSides";
            this.panelSides.Size = new System.Drawing.Size(80, 111);
            this.panelSides.TabIndex = 2;
            // 
            // lbSides
            // 
            this.lbSides.Location = new System.Drawing.Point(9, 7);
            this.lbSides.Name = "lbSides";
            this.lbSides.Size = new System.Drawing.Size(48, 16);
            this.lbSides.TabIndex = 6;
            this.lbSides.Text = "Sides";
            // 
            // rbSingle
            // 
            this.rbSingle.Checked = true;
            this.rbSingle.Location = new System.Drawing.Point(17, 26);
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.Size = new System.Drawing.Size(60, 24);
            this.rbSingle.TabIndex = 1;
            this.rbSingle.TabStop = true;
            this.rbSingle.Text = "Single";
            // 
            // rbDouble
            // 
            this.rbDouble.Location = new System.Drawing.Point(17, 51);
            this.rbDouble.Name = "rbDouble";
            this.rbDouble.Size = new System.Drawing.Size(60, 24);
            this.rbDouble.TabIndex = 0;
            this.rbDouble.Text = "Double";
            // 
            // panelPaper
            // 
            this.panelPaper.Controls.Add(this.lbPaperTypeDesc);
            this.panelPaper.Controls.Add(this.cbPaperType);
            this.panelPaper.Controls.Add(this.lbPaper);
            this.panelPaper.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPaper.Location = new System.Drawing.Point(120, 17);
            this.panelPaper.Name = "panelPaper";
            this.panelPaper.Size = new System.Drawing.Size(175, 111);
            this.panelPaper.TabIndex = 1;
            // 
            // lbPaperTypeDesc
            // 
            this.lbPaperTypeDesc.Location = new System.Drawing.Point(16, 48);
            this.lbPaperTypeDesc.Name = "lbPaperTypeDesc";
            this.lbPaperTypeDesc.Size = new System.Drawing.Size(160, 80);
            this.lbPaperTypeDesc.TabIndex = 6;
            this.lbPaperTypeDesc.Text = "Paper Type Selection Description goes here.";
            // 
            // cbPaperType
            // 
            this.cbPaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaperType.DropDownWidth = 200;
            this.cbPaperType.Location = new System.Drawing.Point(16, 26);
            this.cbPaperType.Name = "cbPaperType";
            this.cbPaperType.Size = new System.Drawing.Size(152, 21);
            this.cbPaperType.TabIndex = 0;
            // 
            // lbPaper
            // 
            this.lbPaper.Location = new System.Drawing.Point(8, 7);
            this.lbPaper.Name = "lbPaper";
            this.lbPaper.Size = new System.Drawing.Size(100, 16);
            this.lbPaper.TabIndex = 3;
            this.lbPaper.Text = "Paper Type";
            // 
            // panelColor
            // 
            this.panelColor.Controls.Add(this.lbColor);
            this.panelColor.Controls.Add(this.rbBlackAndWhite);
            this.panelColor.Controls.Add(this.rbColor);
            this.panelColor.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelColor.Location = new System.Drawing.Point(3, 17);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(117, 111);
            this.panelColor.TabIndex = 0;
            // 
            // lbColor
            // 
            this.lbColor.Location = new System.Drawing.Point(8, 7);
            this.lbColor.Name = "lbColor";
            this.lbColor.Size = new System.Drawing.Size(100, 16);
            this.lbColor.TabIndex = 2;
            this.lbColor.Text = "Color";
            // 
            // rbBlackAndWhite
            // 
            this.rbBlackAndWhite.Location = new System.Drawing.Point(16, 26);
            this.rbBlackAndWhite.Name = "rbBlackAndWhite";
            this.rbBlackAndWhite.Size = new System.Drawing.Size(99, 24);
            this.rbBlackAndWhite.TabIndex = 0;
            this.rbBlackAndWhite.Text = "Black && White";
            // 
            // rbColor
            // 
            this.rbColor.Checked = true;
            this.rbColor.Location = new System.Drawing.Point(16, 51);
            this.rbColor.Name = "rbColor";
            this.rbColor.Size = new System.Drawing.Size(96, 24);
            this.rbColor.TabIndex = 1;
            this.rbColor.TabStop = true;
            this.rbColor.Text = "Color";
            // 
            // panelVertSpacer1
            // 
            this.panelVertSpacer1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelVertSpacer1.Location = new System.Drawing.Point(120, 0);
            this.panelVertSpacer1.Name = "panelVertSpacer1";
            this.panelVertSpacer1.Size = new System.Drawing.Size(15, 131);
            this.panelVertSpacer1.TabIndex = 3;
            // 
            // gbCopies
            // 
            this.gbCopies.Controls.Add(this.panelCollationStuff);
            this.gbCopies.Controls.Add(this.udCopies);
            this.gbCopies.Controls.Add(this.lbNumberOfCopies);
            this.gbCopies.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbCopies.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbCopies.Location = new System.Drawing.Point(0, 0);
            this.gbCopies.Name = "gbCopies";
            this.gbCopies.Size = new System.Drawing.Size(120, 131);
            this.gbCopies.TabIndex = 0;
            this.gbCopies.TabStop = false;
            this.gbCopies.Text = "Copies";
            // 
            // panelCollationStuff
            // 
            this.panelCollationStuff.Controls.Add(this.cbCollate);
            this.panelCollationStuff.Controls.Add(this.pbCollate);
            this.panelCollationStuff.Controls.Add(this.pbUncollate);
            this.panelCollationStuff.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCollationStuff.Location = new System.Drawing.Point(3, 72);
            this.panelCollationStuff.Name = "panelCollationStuff";
            this.panelCollationStuff.Size = new System.Drawing.Size(114, 56);
            this.panelCollationStuff.TabIndex = 1;
            // 
            // cbCollate
            // 
            this.cbCollate.Checked = true;
            this.cbCollate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCollate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCollate.Location = new System.Drawing.Point(17, 3);
            this.cbCollate.Name = "cbCollate";
            this.cbCollate.Size = new System.Drawing.Size(72, 24);
            this.cbCollate.TabIndex = 5;
            this.cbCollate.Text = "Collate";
            // 
            // pbCollate
            // 
            this.pbCollate.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.pbCollate.Location = new System.Drawing.Point(14, 27);
            this.pbCollate.Name = "pbCollate";
            this.pbCollate.Size = new System.Drawing.Size(80, 31);
            this.pbCollate.TabIndex = 6;
            this.pbCollate.TabStop = false;
            // 
            // pbUncollate
            // 
            this.pbUncollate.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.pbUncollate.Location = new System.Drawing.Point(17, 27);
            this.pbUncollate.Name = "pbUncollate";
            this.pbUncollate.Size = new System.Drawing.Size(80, 29);
            this.pbUncollate.TabIndex = 7;
            this.pbUncollate.TabStop = false;
            // 
            // udCopies
            // 
            this.udCopies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.udCopies.Location = new System.Drawing.Point(20, 48);
            this.udCopies.Maximum = new System.Decimal(new int[] {
                                                                     -1530494977,
                                                                     232830,
                                                                     0,
                                                                     0});
            this.udCopies.Minimum = new System.Decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     0});
            this.udCopies.Name = "udCopies";
            this.udCopies.Size = new System.Drawing.Size(56, 21);
            this.udCopies.TabIndex = 0;
            this.udCopies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udCopies.Value = new System.Decimal(new int[] {
                                                                   1,
                                                                   0,
                                                                   0,
                                                                   0});
            // 
            // lbNumberOfCopies
            // 
            this.lbNumberOfCopies.Location = new System.Drawing.Point(8, 24);
            this.lbNumberOfCopies.Name = "lbNumberOfCopies";
            this.lbNumberOfCopies.Size = new System.Drawing.Size(100, 16);
            this.lbNumberOfCopies.TabIndex = 0;
            this.lbNumberOfCopies.Text = "Number of Copies";
            // 
            // panelPDEstimatedPriceBottom
            // 
            this.panelPDEstimatedPriceBottom.Controls.Add(this.estimatedPricingData1);
            this.panelPDEstimatedPriceBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPDEstimatedPriceBottom.Location = new System.Drawing.Point(13, 496);
            this.panelPDEstimatedPriceBottom.Name = "panelPDEstimatedPriceBottom";
            this.panelPDEstimatedPriceBottom.Size = new System.Drawing.Size(637, 65);
            this.panelPDEstimatedPriceBottom.TabIndex = 2;
            // 
            // estimatedPricingData1
            // 
            this.estimatedPricingData1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.estimatedPricingData1.Location = new System.Drawing.Point(0, 0);
            this.estimatedPricingData1.Name = "estimatedPricingData1";
            this.estimatedPricingData1.Shipment = null;
            this.estimatedPricingData1.Size = new System.Drawing.Size(637, 65);
            this.estimatedPricingData1.TabIndex = 0;
            // 
            // tabPageBinding
            // 
            this.tabPageBinding.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(251)), ((System.Byte)(252)));
            this.tabPageBinding.Controls.Add(this.lbBindingTypeDesc);
            this.tabPageBinding.Controls.Add(this.pnlBindSpacer1);
            this.tabPageBinding.Controls.Add(this.panelBindingBottom);
            this.tabPageBinding.Controls.Add(this.gbBindingOptions);
            this.tabPageBinding.DockPadding.Bottom = 3;
            this.tabPageBinding.DockPadding.Left = 13;
            this.tabPageBinding.DockPadding.Right = 13;
            this.tabPageBinding.DockPadding.Top = 14;
            this.tabPageBinding.ImageIndex = 0;
            this.tabPageBinding.Location = new System.Drawing.Point(4, 29);
            this.tabPageBinding.Name = "tabPageBinding";
            this.tabPageBinding.Size = new System.Drawing.Size(663, 564);
            this.tabPageBinding.TabIndex = 1;
            this.tabPageBinding.Text = "Binding";
            this.tabPageBinding.Visible = false;
            // 
            // lbBindingTypeDesc
            // 
            this.lbBindingTypeDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbBindingTypeDesc.Location = new System.Drawing.Point(13, 225);
            this.lbBindingTypeDesc.Name = "lbBindingTypeDesc";
            this.lbBindingTypeDesc.Size = new System.Drawing.Size(637, 56);
            this.lbBindingTypeDesc.TabIndex = 8;
            // 
            // pnlBindSpacer1
            // 
            this.pnlBindSpacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBindSpacer1.Location = new System.Drawing.Point(13, 215);
            this.pnlBindSpacer1.Name = "pnlBindSpacer1";
            this.pnlBindSpacer1.Size = new System.Drawing.Size(637, 10);
            this.pnlBindSpacer1.TabIndex = 7;
            // 
            // panelBindingBottom
            // 
            this.panelBindingBottom.Controls.Add(this.estimatedPricingData2);
            this.panelBindingBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBindingBottom.Location = new System.Drawing.Point(13, 497);
            this.panelBindingBottom.Name = "panelBindingBottom";
            this.panelBindingBottom.Size = new System.Drawing.Size(637, 64);
            this.panelBindingBottom.TabIndex = 3;
            // 
            // estimatedPricingData2
            // 
            this.estimatedPricingData2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.estimatedPricingData2.Location = new System.Drawing.Point(0, 0);
            this.estimatedPricingData2.Name = "estimatedPricingData2";
            this.estimatedPricingData2.Shipment = null;
            this.estimatedPricingData2.Size = new System.Drawing.Size(637, 64);
            this.estimatedPricingData2.TabIndex = 1;
            // 
            // gbBindingOptions
            // 
            this.gbBindingOptions.Controls.Add(this.lbBindingType);
            this.gbBindingOptions.Controls.Add(this.cbBackCoverColor);
            this.gbBindingOptions.Controls.Add(this.cbFrontCoverColor);
            this.gbBindingOptions.Controls.Add(this.cbBackCover);
            this.gbBindingOptions.Controls.Add(this.cbFrontCover);
            this.gbBindingOptions.Controls.Add(this.cbBinding);
            this.gbBindingOptions.Controls.Add(this.lbFrontCover);
            this.gbBindingOptions.Controls.Add(this.lbBackCover);
            this.gbBindingOptions.Controls.Add(this.lbBinding);
            this.gbBindingOptions.Controls.Add(this.pbBindingThumbnail);
            this.gbBindingOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBindingOptions.Location = new System.Drawing.Point(13, 14);
            this.gbBindingOptions.Name = "gbBindingOptions";
            this.gbBindingOptions.Size = new System.Drawing.Size(637, 201);
            this.gbBindingOptions.TabIndex = 0;
            this.gbBindingOptions.TabStop = false;
            this.gbBindingOptions.Text = "Options";
            // 
            // lbBindingType
            // 
            this.lbBindingType.Location = new System.Drawing.Point(408, 48);
            this.lbBindingType.Name = "lbBindingType";
            this.lbBindingType.Size = new System.Drawing.Size(160, 16);
            this.lbBindingType.TabIndex = 6;
            this.lbBindingType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbBackCoverColor
            // 
            this.cbBackCoverColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBackCoverColor.Location = new System.Drawing.Point(248, 152);
            this.cbBackCoverColor.Name = "cbBackCoverColor";
            this.cbBackCoverColor.Size = new System.Drawing.Size(121, 20);
            this.cbBackCoverColor.TabIndex = 4;
            // 
            // cbFrontCoverColor
            // 
            this.cbFrontCoverColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrontCoverColor.Location = new System.Drawing.Point(248, 120);
            this.cbFrontCoverColor.Name = "cbFrontCoverColor";
            this.cbFrontCoverColor.Size = new System.Drawing.Size(121, 20);
            this.cbFrontCoverColor.TabIndex = 3;
            // 
            // cbBackCover
            // 
            this.cbBackCover.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBackCover.Location = new System.Drawing.Point(104, 152);
            this.cbBackCover.Name = "cbBackCover";
            this.cbBackCover.Size = new System.Drawing.Size(121, 20);
            this.cbBackCover.TabIndex = 2;
            // 
            // cbFrontCover
            // 
            this.cbFrontCover.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrontCover.Location = new System.Drawing.Point(104, 120);
            this.cbFrontCover.Name = "cbFrontCover";
            this.cbFrontCover.Size = new System.Drawing.Size(121, 20);
            this.cbFrontCover.TabIndex = 1;
            // 
            // cbBinding
            // 
            this.cbBinding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBinding.Location = new System.Drawing.Point(104, 24);
            this.cbBinding.Name = "cbBinding";
            this.cbBinding.Size = new System.Drawing.Size(121, 20);
            this.cbBinding.TabIndex = 0;
            // 
            // lbFrontCover
            // 
            this.lbFrontCover.Location = new System.Drawing.Point(24, 122);
            this.lbFrontCover.Name = "lbFrontCover";
            this.lbFrontCover.Size = new System.Drawing.Size(72, 16);
            this.lbFrontCover.TabIndex = 3;
            this.lbFrontCover.Text = "Front Cover:";
            this.lbFrontCover.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbBackCover
            // 
            this.lbBackCover.Location = new System.Drawing.Point(26, 154);
            this.lbBackCover.Name = "lbBackCover";
            this.lbBackCover.Size = new System.Drawing.Size(72, 16);
            this.lbBackCover.TabIndex = 2;
            this.lbBackCover.Text = "Back Cover:";
            this.lbBackCover.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbBinding
            // 
            this.lbBinding.Location = new System.Drawing.Point(27, 26);
            this.lbBinding.Name = "lbBinding";
            this.lbBinding.Size = new System.Drawing.Size(72, 16);
            this.lbBinding.TabIndex = 1;
            this.lbBinding.Text = "Binding:";
            this.lbBinding.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pbBindingThumbnail
            // 
            this.pbBindingThumbnail.Location = new System.Drawing.Point(456, 67);
            this.pbBindingThumbnail.Name = "pbBindingThumbnail";
            this.pbBindingThumbnail.Size = new System.Drawing.Size(60, 80);
            this.pbBindingThumbnail.TabIndex = 0;
            this.pbBindingThumbnail.TabStop = false;
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(251)), ((System.Byte)(252)));
            this.tabPagePreview.Controls.Add(this.panelPreviewComponentsHolder);
            this.tabPagePreview.Controls.Add(this.panelPreviewBottom);
            this.tabPagePreview.DockPadding.Bottom = 3;
            this.tabPagePreview.DockPadding.Left = 13;
            this.tabPagePreview.DockPadding.Right = 13;
            this.tabPagePreview.DockPadding.Top = 14;
            this.tabPagePreview.ImageIndex = 2;
            this.tabPagePreview.Location = new System.Drawing.Point(4, 29);
            this.tabPagePreview.Name = "tabPagePreview";
            this.tabPagePreview.Size = new System.Drawing.Size(663, 564);
            this.tabPagePreview.TabIndex = 2;
            this.tabPagePreview.Text = "Preview";
            this.tabPagePreview.Visible = false;
            // 
            // panelPreviewComponentsHolder
            // 
            this.panelPreviewComponentsHolder.Controls.Add(this.previewControl1);
            this.panelPreviewComponentsHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewComponentsHolder.DockPadding.All = 18;
            this.panelPreviewComponentsHolder.Location = new System.Drawing.Point(13, 14);
            this.panelPreviewComponentsHolder.Name = "panelPreviewComponentsHolder";
            this.panelPreviewComponentsHolder.Size = new System.Drawing.Size(637, 483);
            this.panelPreviewComponentsHolder.TabIndex = 5;
            // 
            // previewControl1
            // 
            this.previewControl1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(251)), ((System.Byte)(252)));
            this.previewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewControl1.Document = null;
            this.previewControl1.IsActive = false;
            this.previewControl1.Location = new System.Drawing.Point(18, 18);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.Size = new System.Drawing.Size(601, 447);
            this.previewControl1.TabIndex = 0;
            // 
            // panelPreviewBottom
            // 
            this.panelPreviewBottom.Controls.Add(this.estimatedPricingData3);
            this.panelPreviewBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPreviewBottom.Location = new System.Drawing.Point(13, 497);
            this.panelPreviewBottom.Name = "panelPreviewBottom";
            this.panelPreviewBottom.Size = new System.Drawing.Size(637, 64);
            this.panelPreviewBottom.TabIndex = 4;
            // 
            // estimatedPricingData3
            // 
            this.estimatedPricingData3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.estimatedPricingData3.Location = new System.Drawing.Point(0, 0);
            this.estimatedPricingData3.Name = "estimatedPricingData3";
            this.estimatedPricingData3.Shipment = null;
            this.estimatedPricingData3.Size = new System.Drawing.Size(637, 64);
            this.estimatedPricingData3.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(508, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(168, 30);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // frmDocProperties
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(687, 662);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelBottom);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(693, 450);
            this.Name = "frmDocProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File, Print PriraVik Evnezo\'s";
            this.panelBottom.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePrintingDelivery.ResumeLayout(false);
            this.gbDelivery.ResumeLayout(false);
            this.panelDeliveryRightHandSideSwapper.ResumeLayout(false);
            this.panelPickup.ResumeLayout(false);
            this.panelPickupBy.ResumeLayout(false);
            this.panelLocation.ResumeLayout(false);
            this.panelLocationRight.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelLocationSelection.ResumeLayout(false);
            this.panelLocationLeft.ResumeLayout(false);
            this.panelNeedBy.ResumeLayout(false);
            this.panelPriraVik.ResumeLayout(false);
            this.panelChoosePriraVikOrPickUp.ResumeLayout(false);
            this.panelOfflineWarning.ResumeLayout(false);
            this.panelPrintingDeliveryTopRow.ResumeLayout(false);
            this.gbPrintingOptions.ResumeLayout(false);
            this.panelSides.ResumeLayout(false);
            this.panelPaper.ResumeLayout(false);
            this.panelColor.ResumeLayout(false);
            this.gbCopies.ResumeLayout(false);
            this.panelCollationStuff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udCopies)).EndInit();
            this.panelPDEstimatedPriceBottom.ResumeLayout(false);
            this.tabPageBinding.ResumeLayout(false);
            this.panelBindingBottom.ResumeLayout(false);
            this.gbBindingOptions.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.panelPreviewComponentsHolder.ResumeLayout(false);
            this.panelPreviewBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion		
	}
}
