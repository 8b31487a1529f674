using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.GUI.Resources;
using Talvolia.Belmevel.Mapping;

namespace Talvolia.Belmevel.GUI
{
	public partial class frmOrderConfirm : Talvolia.Belmevel.GUI.UserInterface.frmOptionSelection
	{
		private void btnFindATalvolia_Click(object sender, System.EventArgs e)
		{
			Locator loc = new Locator();
			LocatorResult result = loc.GetLocation(this.Icon, this, this.FilterPickupDate);
			if (null != result && result.LocatorDialogResult == DialogResult.OK)
			{
				_mruCatalog.Add( (result.TalvoliaProductionLocation) as MRUBase );
				cbMRULocation.DataSource = new System.Collections.ArrayList(
					_mruCatalog.GetMRUList(TalvoliaProductionLocation.MRUTYPEKEY));
				Shipment.PickupDeliveryMethod.ProductionLocation = result.TalvoliaProductionLocation;
				UpdateLocationData();
			}
		}

		private void cbMRULocation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Shipment.PickupDeliveryMethod.ProductionLocation = ((cbMRULocation.SelectedItem) as ITalvoliaProductionLocation);
			UpdateLocationData();
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			if( null != _document )
			{
				dlgPreview previewDlg = new dlgPreview(_document);
				previewDlg.ShowDialog();
				_document.Statistics.PreviewButtonUsage.Increment();
			}
		}

		private ShippingType SelectedDeliveryType
		{
			get
			{
				if( null != cbPickupOrPriraVik.SelectedItem )
				{
					// Delivery type is read from the item text's prefix, so list entries must
					// start with "pick" or "ship" in any case; any other text, including the
					// "choose one" entry, gives ShippingType.None.
					if( cbPickupOrPriraVik.SelectedItem.ToString().ToLower().StartsWith("pick") )
						return ShippingType.Pickup;
					else if( cbPickupOrPriraVik.SelectedItem.ToString().ToLower().StartsWith("ship"))
						return ShippingType.PriraVik;
					else
						return ShippingType.None;
				}
				else
					return ShippingType.None;
			}
			set
			{
				// Saves the flag instead of forcing it false afterwards, so a set made from inside
				// cbPickupOrPriraVik_SelectedIndexChanged leaves that handler's guard in place when
				// it returns.
				bool swapValue = _isChangingDelivery;
				try
				{
					// Selecting an index below fires SelectedIndexChanged; with the flag set, the
					// handler does not call ApplyDeliveryType again and recurse.
					_isChangingDelivery = true;
					
					// Remove the "choose one" option if it's currently displayed.
					if( cbPickupOrPriraVik.Items.Count > 2 )
						cbPickupOrPriraVik.Items.RemoveAt(0);
					
					if( ShippingType.PriraVik == value)
					{
						// FindString matches by prefix and ignores case; it returns -1 when
						// nothing matches, and setting SelectedIndex to -1 clears the selection.
						int index = cbPickupOrPriraVik.FindString("Ship");
						cbPickupOrPriraVik.SelectedIndex = index;
					}
					else if( ShippingType.Pickup == value)
					{
						int index = cbPickupOrPriraVik.FindString("Pick");
						cbPickupOrPriraVik.SelectedIndex = index;
					}
					else
					{
						// If no type selected (ShippingType.None), it could be
						// because we've just loaded components for the first time
						// and the delivery method isn't known yet, or because the
						// I have not opened this option selection screen from Photocenter.
						// In either case, we want the "Choose one" option displayed in the
						// drop down if it wasn't already there.
						if( cbPickupOrPriraVik.Items.Count < 3 )
							cbPickupOrPriraVik.Items.Insert(0, CHOOSEONE);
						
						// Index 0 is the "choose one" entry here, because it was just inserted or
						// was already present when the list has three items.
						cbPickupOrPriraVik.SelectedIndex = 0;
					}
				}
				finally
				{
					_isChangingDelivery = swapValue;
				}
			}
		}

		private void cbPickupOrPriraVik_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Skips changes that the SelectedDeliveryType setter makes in code, so only user picks
			// reach ApplyDeliveryType.
			if( !_isChangingDelivery )
			{
				_isChangingDelivery = true;
				try
				{
					ApplyDeliveryType(SelectedDeliveryType);
				}
				finally
				{
					_isChangingDelivery = false;
				}
			}
		}

		private void cbCard_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FilterCreditCardType = cbCard.SelectedItem as ICreditCard;
		}

		private void cbPickupHour_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( !_isChangingPickupTime )
				UpdatePickupDate();
		}

		private void dtPickupDate_ValueChanged(object sender, System.EventArgs e)
		{
			UpdatePickupDate();
		}

		protected override void OnSelNumCopiesChanged(object sender, System.EventArgs e)
		{
			base.OnSelNumCopiesChanged (sender, e);
			lbCopiesOfValue.Text = udCopies.Value.ToString();
		}

		protected override void PriceComplete(object sender, PricerAsyncCompleteEventArgs e)
		{
			try
			{
				// Errors from async pricing come back in the event args rather than being thrown,
				// so each completion must check for them here.
				if( null == ((AsyncCompleteEventArgs)e).Exception )
				{
					// Update Price Data
					lbCostOrderValue.Text = this.FormatPrice(Shipment.PrintPrice.PrintPrice);
					lbCostShippingValue.Text = this.FormatPrice(Shipment.DeliveryPrice.DeliveryPrice);
					lbCostTaxValue.Text = this.FormatPrice(this.FilterCalcTax);
					labelTotalValue.Text = this.FormatPrice(this.FilterTotalValue);
				}
				else
				{
					MessageBoxUtility.ShowError(((AsyncCompleteEventArgs)e).Exception.Message);
					return;
				}

				// Checks the total on the order that the pricer returned. The same minimum of 1 is
				// enforced in btnPlaceOrder_Click when no pricing pass is needed.
				Shipment order1 = e.Order.Shipments[0] as Shipment;
				if( order1.TotalPrice < 1M )
					throw new PriceCannotBeUnderADollar();

				// This is set only by btnPlaceOrder_Click after an edit. The order is placed only
				// when pricing succeeded and the total is at least 1; on any other path the
				// finally block clears the flag.
				if( _placeOrderAfterPrice )
					InitiatePlaceOrder();
			}
			catch(PriceCannotBeUnderADollar ex)
			{
				MessageBoxUtility.ShowWarning( ex.Message );
			}
			finally
			{
				// Clears the flag on every path, including the error return, so a later price
				// refresh never places an order by itself.
				_placeOrderAfterPrice = false;
			}
		}

		/// <summary>
		/// Copies the on-screen delivery data, and when asked the billing data, into the order
		/// before pricing. Returns false after warning the user and reopening the edit panel that
		/// failed.
		/// </summary>
		private bool OnBeforePrice(bool usingPaymentInfo)
		{
			try
			{
				WriteShipmentInfo(Shipment);
			}
			catch(Exception ex)
			{
				MessageBoxUtility.ShowWarning( this, ex.Message );
				DeliveryEditMode = true;
				return false;
			}

			// Selection from the list is reflected in the order.BillingInfo so we can just
			// use it without re-reading from the UI element like we have to with ship to
			// and pick up.
			if( usingPaymentInfo )
			{
				try
				{
					IBillingInfo billingInfo = Order.BillingInfo;
					WriteBillingInfo(billingInfo);
					// Writes the values back to the fields so the screen shows what the order
					// holds before Validate can reject them.
					PopulateBillingFields(billingInfo);
					billingInfo.Validate();
				}
				catch(Exception ex)
				{
					MessageBoxUtility.ShowWarning( this, ex.Message );
					PaymentEditMode = true;
					return false;
				}
			}

			return true;
		}


		private void btnPlaceOrder_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Must run before the document and order checks, so that Order holds the current
				// screen values when it is validated and priced.
				bool passedFinalPriceCalc = OnBeforePrice(true);
				if( !passedFinalPriceCalc )
				{
					// Nothing more to do.  We've set display panel back in edit mode due
					// to an invalid input.  Notifying user of original exception happens in the 
					// OnBeforePrice function so we just return from here.
					return;
				}

				// Validate the document also.
				try
				{
					this._document.Validate();
				}
				catch(Exception ex)
				{
					MessageBoxUtility.ShowWarning( this, ex.Message );
					OrderEditMode = true;
					return;
				}

				// If the document has not been previewed, allow the user to
				// preview it and if they decide not to do so, create a document
				// usage statistics entry representing that fact.
				if( !_document.WasPreviewed )
				{
					// Answering Yes opens the preview and stops; the user has to press Place Order
					// again afterwards. Answering No is counted in the document statistics.
					if( DialogResult.Yes == MessageBox.Show( this, MessagesText.GetText("NOTPREVIEWED"),
						"File, Print PriraVik Talvolia", MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question) )
					{
						btnPreview.PerformClick();
						return;
					}
					else
						_document.Statistics.PreviewDeclinedCount.Increment();
				}

				Order.Validate();

				// An open edit panel means the shown prices may be out of date, so the order is
				// priced again and PriceComplete places it.
				if( DeliveryEditMode || PaymentEditMode || OrderEditMode )
				{
					// delay the actual order placer by performing another price so we can respond
					// to it's confirmation complete event.
					_placeOrderAfterPrice = true;
					PriceOrderFinal();
					return;
				}
				else
				{
					Shipment order1 = Order.Shipments[0] as Shipment;
					if( order1.TotalPrice < 1M )
						throw new PriceCannotBeUnderADollar();
				}
			}
			catch(Exception ex)
			{
				MessageBoxUtility.ShowWarning(this, ex.Message);
				return;
			}

			// Reached only when every panel is read-only and the total has passed the check at 1.
			InitiatePlaceOrder();
		}

		private void placer_UploadStatusChanged
			(object sender, UploadStatusEventArgs args)
		{
			// For some reason this wasn't getting invoked on the main UI thread even though
			// it was declared with event functionality under a control.  In addition to being
			// correct (UploadStatusChanged should happen on the UI thread), it fixes a problem
			// where this.placeStatusDialog.Close() in UploadStatusChanged was causing the 
			// application thread to terminate.
			UploadStatusEventHandler del = 
				new UploadStatusEventHandler(UploadStatusChanged);
			// BeginInvoke marshals the upload status onto the UI thread and returns at once, so
			// the placer's thread is never blocked by dialog work; the handle must already exist
			// when the event fires.
			this.BeginInvoke( del, new object[] { sender, args } );
		}

		private void UploadStatusChanged(object sender, UploadStatusEventArgs args)
		{
			if( null != args.Exception )
			{
				// The status dialog is closed before the error box so the error is not shown
				// behind it.
				placeStatusDialog.Close();
				MessageBoxUtility.ShowError(args.Exception.Message);
				return;
			}

			// Only exactly 100 is treated as finished; a value just below 100 only updates the
			// status text. Once placed, the wait dialog is closed and the order reported after its
			// modal loop has ended, so the confirmation the dialog held disabled can be closed.
			if( 100.0 == args.PercentComplete )
			{
				placeStatusDialog.Close();
				this.BeginInvoke( new MethodInvoker(this.OnOrderPlaced) );
			}
			else
			{
				string progressText = MessagesText.GetText("PLACER_STATUS")  + "  " +
					((int)args.PercentComplete).ToString() + "%  complete.";

				this.placeStatusDialog.StatusText = progressText;
			}
		}

		private void OnOrderPlaced()
		{
			try
			{
				// Save Billing Info for next session
				if( this.Order.BillingInfo.CheckIsValid() )
					this.Order.BillingInfo.WriteToCache();
				else
					System.Diagnostics.Trace.WriteLine("Billing information invalid after order placed.");
			}
			catch(Exception ex)
			{
				Common.Diagnostics.LogException(ex, "Persisting Default Billing Info");
			}
			
			if( OrderPlaced != null )
				OrderPlaced( this, System.EventArgs.Empty );
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp( this, this.helpProvider.HelpNamespace, HelpNavigator.Topic, OrderConfirmHelpURL);	
		}

		public IPriorityType FilterPriraVikPriority
		{
			get{ return this.Shipment.PriraVikDeliveryMethod.Priority; }
			set
			{
				this.Shipment.PriraVikDeliveryMethod.Priority = value;
				lbPriorityValue.Text = this.Shipment.PriraVikDeliveryMethod.Priority.Name;
				lbPriorityDescription.Text = this.Shipment.PriraVikDeliveryMethod.PriorityDescription;
				lbPriorityDescriptionValue2.Text = this.Shipment.PriraVikDeliveryMethod.PriorityDescription;
			}
		}

		private bool OrderEditMode
		{
			get{ return this.panelOrderEdit.Visible; }
			set
			{
				udCopies.Visible = value;
				lbCopiesOfValue.Visible = !value;
				
				panelOrderEdit.Visible = value;
				panelOrderRO.Visible = !value;
				btnEditOrders.Text = (value) ? APPLY_CAPTION : EDIT_CAPTION;
								
				if( value == true )
					udCopies.Focus();
			}
		}

		private bool DeliveryEditMode
		{
			get{ return this.panelDeliveryTopEdit.Visible; }
			set
			{
				// Edit panels and read-only panels are always toggled in opposite directions, so
				// only one of each pair is visible.
				panelDeliveryPickupEdit.Visible = panelDeliveryTopEdit.Visible = panelDeliveryPriraVikEdit.Visible = value;
				panelDeliveryPriraVikRO.Visible = panelDeliveryPickupRO.Visible = panelDeliveryTopRO.Visible = !value;
				
				// The priority editor only appears for shipping, and only in edit mode.
				panelPriraVikPriorityEdit.Visible = value && ( ShippingType.PriraVik == Shipment.ShippingType );

				this.lbPickupByContactInfo.Text = GUIFormat.MultilineAddress(Shipment.Recipient,
					ContactField.Name, ContactField.Phone, ContactField.Email );

				ITalvoliaProductionLocation loc = Shipment.PickupDeliveryMethod.ProductionLocation;
				if( null != loc )
				{
					lbTalvoliaProducedAtAddress.Text = GUIFormat.MultilineAddress(loc.LocationContactInfo,
						ContactField.Address1, ContactField.Address2, ContactField.CityStateZip, ContactField.Phone, 
						ContactField.Email);
				}

				this.lbShipToAddressMultiLine.Text = GUIFormat.MultilineAddress(Shipment.Recipient,
					ContactField.Name, ContactField.Company, ContactField.Address1, ContactField.Address2, 
					ContactField.CityStateZip, ContactField.Phone, ContactField.Email);

			}
		}

		private bool BillingInfoVisible
		{
			get{ return this.panelBillingAddr.Visible; }
			set
			{
				this.lbBillingAddressMultiline.Visible =
					this.lbBillingAddress2.Visible = 
					this.xpLine4.Visible = this.panelBillingAddr.Visible = value;
			}
		}

		private bool PaymentEditMode
		{
			get{ return this.panelPaymentEdit.Visible; }
			set
			{
				btnEditPayment.Text = ( value == true ) ? APPLY_CAPTION : EDIT_CAPTION ;
				
				panelPaymentEdit.Visible = value;
				// The billing address area depends on whether the payment method needs contact
				// details, not on the edit mode.
				BillingInfoVisible = Order.BillingInfo.IsContactInfoRequired;
				panelPaymentRO.Visible = !value;
			}
		}

		public override ColorPrintEnum SelectedColorPrintID
		{
			get
			{
				ColorPrintEnum retColor;
				// Index 1 of the colour list is black and white (the designer adds "Color" first);
				// every other index counts as colour.
				if( 1 == cbPrintOptionsColor.SelectedIndex )
					retColor = ColorPrintEnum.BlackWhite;
				else
					retColor = ColorPrintEnum.Color;
				
				return retColor;
			}
			set
			{
				if( ColorPrintEnum.BlackWhite == value )
					cbPrintOptionsColor.SelectedIndex = 1;
				else
					cbPrintOptionsColor.SelectedIndex = 0;
				
				lbPrintingOptionsColorValue.Text = cbPrintOptionsColor.SelectedItem.ToString();
			}
		}

		public override PrintSidesEnum SelectedPrintSides
		{
			get
			{
				PrintSidesEnum retSide;
				// The items are the strings "Double" and "Single"; "Double" is left out for a
				// one-page document.
				if( "Double".Equals(cbSides.SelectedItem) )
					retSide = PrintSidesEnum.Double;
				else
					retSide = PrintSidesEnum.Single;
			
				return retSide;
			}
			set
			{
				// Selects by string equality, so the items must be those exact strings. If neither
				// matches, SelectedItem becomes null and the next line throws.
				cbSides.SelectedItem = ( PrintSidesEnum.Double == value ) ? "Double" : "Single";
				lbPrintingOptionsSidesValue.Text = cbSides.SelectedItem.ToString();
			}
		}
		
		public override int SelectedNumCopies
		{
			get
			{
				// Rounds a fractional up-down value to the nearest whole number of copies;
				// Math.Round uses banker's rounding, so 2.5 becomes 2.
				return Convert.ToInt32(Math.Round((double)udCopies.Value)); 
			}
			set
			{
				// Setting Value outside udCopies' Minimum–Maximum range throws
				// ArgumentOutOfRangeException.
				udCopies.Value = (Decimal)value;
				lbCopiesOfValue.Text = value.ToString();
				
				if( null != _shipmentItem )
					_shipmentItem.NumCopies = value;
			}
		}

		private void tbPickupByPhone_Validated(object sender, System.EventArgs e)
		{
			tbPickupByPhone.Text = Talvolia.Belmevel.GUI.GUIFormat.FormatPhone(tbPickupByPhone.Text);		
		}

		private void tbPickupByPhoneExt_Validated(object sender, System.EventArgs e)
		{
			tbPickupByPhoneExt.Text = Talvolia.Belmevel.GUI.GUIFormat.NumericalOnly(this.tbPickupByPhoneExt.Text);		
		}

		private void tbShipToPhoneExt_Validated(object sender, System.EventArgs e)
		{
			tbShipToPhoneExt.Text = Talvolia.Belmevel.GUI.GUIFormat.NumericalOnly(this.tbShipToPhoneExt.Text);		
		}

		private void tbShipToPhone_Validated(object sender, System.EventArgs e)
		{
			tbShipToPhone.Text = Talvolia.Belmevel.GUI.GUIFormat.FormatPhone(this.tbShipToPhone.Text);		
		}

		private void cbMRUShipToName_TextChanged(object sender, System.EventArgs e)
		{
			// If the user deletes the entire text, clear the other fields also.
			if( cbMRUShipToName.Text.Length == 0 )
			{
				tbShipToPhone.Text = tbShipToAddress.Text = tbShipToAddress2.Text = 
					tbShipToCity.Text = tbShipToCompany.Text = tbShipToEmail.Text =
					tbShipToPhoneExt.Text = tbShipToZip.Text = tbShipToZipPlus4.Text = string.Empty;
				cbShipToState.SelectedIndex = 0;
			}
		}

		private void UpdateNameMRUMenu(ComboBox modifiedMenu, IContact contactToSave)
		{
			if( null == contactToSave )
				return;

			IContact matchingContact = null;

			// Names are matched ignoring case and all spaces: "Ann Lee" matches "ANNLEE". When
			// several match, the last one in the list wins.
			foreach( IContact contact in listMRUNames )
				if( contact.FullName.ToUpper().Replace(" ", "").Equals(contactToSave.FullName.ToUpper().Replace(" ", "")) )
					matchingContact = contact;

			if( null == matchingContact )
			{
				Contact newContact = new Contact();
				newContact.PopulateWith(contactToSave, false);

				// Don't allow blank-name(s) into the MRU names list.
				if( newContact.FullName.Trim().Length > 0 )
					listMRUNames.Add( newContact );

				matchingContact = newContact;
			}

			// These two lists are separate but they have the same content
			// so we update both.
			isChangingList = true;
			object selItem = cbMRUShipToName.SelectedItem;
			// Each combo gets its own clone, so the two never share one data source and its
			// currency position.
			cbMRUShipToName.DataSource = this.listMRUNames.Clone();
			cbMRUShipToName.SelectedItem = selItem;

			selItem = cbMRUPickupByName.SelectedItem;
			cbMRUPickupByName.DataSource = this.listMRUNames.Clone();
			cbMRUPickupByName.SelectedItem = selItem;
			isChangingList = false;

			// Update the selection on the control the user just edited, and the
			// hidden fields used for saving and pricing the order.
			modifiedMenu.SelectedItem = matchingContact;
			// Copies the stored MRU contact back onto the caller's contact, so the matching
			// entry's details replace what was typed.
			contactToSave.PopulateWith(matchingContact, false);
		}

		private void cbMRUPickupByName_Validated(object sender, System.EventArgs e)
		{
			IContact recipient = new Contact();
			UpdatePURecipientData(recipient);
			UpdateNameMRUMenu(cbMRUPickupByName, recipient);
		}

		private void cbMRUShipToName_Validated(object sender, System.EventArgs e)
		{
			IContact recipient = new Contact();
			UpdateSTRecipientData(recipient);
			UpdateNameMRUMenu(cbMRUShipToName, recipient);
		}

		private void cbMRUShipToName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( isChangingList )
				return;

			IContact recipient = cbMRUShipToName.SelectedItem as IContact;
			if( null != recipient )
				PopulateRecipientFields(recipient);
		}

		private void cbMRUPickupByName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( isChangingList )
				return;

			IContact recipient = cbMRUPickupByName.SelectedItem as IContact;
			if( null != recipient )
				PopulateRecipientFields(recipient);
		}

		private void tbNumericOnlyField_Validated(object sender, System.EventArgs e)
		{
			(sender as TextBox).Text = GUIFormat.NumericalOnly((sender as TextBox).Text);
		}

		private void cbMRUPickupByName_TextChanged(object sender, System.EventArgs e)
		{
			if( cbMRUPickupByName.Text.Length == 0 )
				tbPickupByEmail.Text = tbPickupByPhoneExt.Text = tbPickupByPhone.Text = string.Empty;
		}

		private void InitiatePlaceOrder()
		{
			// Subscribers are told the order is confirmed before placement begins, and are still
			// told when PlaceOrder then throws.
			if( null != PlaceOrderPressed )
				PlaceOrderPressed( this, System.EventArgs.Empty );

			try
			{
				PlaceOrder();
			}
			catch(Exception ex)
			{
				MessageBoxUtility.ShowError(ex.Message);
			}
		}

		private void UpdateSTRecipientData(IContact contact)
		{
			// Callers always pass a new Contact; the check guards other callers.
			if( null == contact )
				throw new ArgumentNullException("contact");

			contact.FullName = this.cbMRUShipToName.Text;
			contact.Address.ZipPlus4 = this.tbShipToZipPlus4.Text;
			contact.Address.Address1 = this.tbShipToAddress.Text;
			contact.Company = this.tbShipToCompany.Text;
			contact.Address.Phone = this.tbShipToPhone.Text;
			contact.Address.Address2 = this.tbShipToAddress2.Text;
			contact.Address.City = this.tbShipToCity.Text;
			contact.Address.Zip = this.tbShipToZip.Text;
			contact.Address.Extension = this.tbShipToPhoneExt.Text;
			contact.Address.Email = this.tbShipToEmail.Text;
			contact.Address.AddressType = (this.cbThisIsABusinessAddress.Checked) ? AddressType.Business :
				AddressType.Residential;

			IAddressState state = this.cbShipToState.SelectedItem as IAddressState;
			// A missing state is traced and stored as empty text rather than throwing, so
			// validation elsewhere decides whether it is allowed.
			if( null == state )
			{
				System.Diagnostics.Trace.WriteLine("No ship-to state selected on " + this.Name + " form.");
				contact.Address.State = string.Empty;
			}
			else
				contact.Address.State = state.Abbreviation;
		}

		private void UpdatePURecipientData(IContact contact)
		{
			if( null == contact )
				throw new ArgumentNullException("contact");

			contact.FullName = this.cbMRUPickupByName.Text;
			contact.Address.Phone = this.tbPickupByPhone.Text;
			contact.Address.Extension = this.tbPickupByPhoneExt.Text;
			contact.Address.Email = this.tbPickupByEmail.Text;
			// The pickup screen has no address fields, so these are cleared rather than left with
			// a previous ship-to address.
			contact.Address.Address1 = string.Empty;  // No address fields in PU UI!
			contact.Address.Address2 = string.Empty;  
			contact.Address.City = string.Empty;
			contact.Address.State = string.Empty;
			contact.Address.Zip = string.Empty;
		}

		protected override bool MustBeOnline
		{
			get{ return true; }
		}

		private void WriteBillingInfo(IBillingInfo objBillingInfo)
		{
			if( null == objBillingInfo )
				throw new ArgumentNullException("billingInfo", "Null " + typeof(IBillingInfo).FullName + 
					" reference supplied for recording onscreen billing information.");

			if( !PaymentEditMode )
			{
				// The read-only pane keeps the expiry month as text; its position in months plus 1
				// gives the month number, so "March" at index 2 gives 3. Text not found in months
				// gives 0 and makes DateTime throw.
				objBillingInfo.CreditCardNumber = tbCCNumberOnROPane.Text;
				int year = int.Parse( lblExpYear.Text );
				int month = this.months.IndexOf(lblExpMonth.Text) + 1;
				objBillingInfo.CCExpiration = new DateTime(year, month, 1, 0, 0, 0);
			}
			else
			{
				ICreditCard card = cbCard.SelectedItem as ICreditCard;
				if( null == card )
					System.Diagnostics.Trace.WriteLine("No credt card type selected.");
				else
					objBillingInfo.CreditCard = card;

				objBillingInfo.NameOnCard = this.tbNameOnCard.Text;
				objBillingInfo.CreditCardNumber = this.tbCCNo.Text;
				// These parse and DateTime errors are left to the caller; OnBeforePrice turns them
				// into a warning and reopens payment editing.
				int expYear = int.Parse(cbExpYear2.SelectedItem.ToString());
				int expMonth = cbExpMonth2.SelectedIndex + 1;
				objBillingInfo.CCExpiration = new DateTime(expYear, expMonth, 1, 0, 0, 0);
				objBillingInfo.ReferenceNumber = tbReferenceNo.Text;
				objBillingInfo.DiscountCode = tbDiscount.Text;

				// When the payment method has no contact info, the address fields are not written;
				// the card fields above are already set.
				IContact billingInfo = objBillingInfo.ContactInfo;
				if( null == billingInfo )
				{
					System.Diagnostics.Trace.WriteLine("Current billing selection does not support " +
						"related contact information.");
					return;
				}

				billingInfo.Company = tbBillingAddrCompany.Text;
				billingInfo.Address.Address1 = this.tbBillingAddrAddress1.Text;
				billingInfo.Address.Address2 = this.tbBillingAddrAddress2.Text;
				billingInfo.Address.City = this.tbBillingCity.Text;

				IAddressState state = this.cbBillingAddrState.SelectedItem as IAddressState;
				if( null == state )
				{
					System.Diagnostics.Trace.WriteLine("No state selected for billing address " +
						"on " + this.Name + " form.");
					billingInfo.Address.State = string.Empty;
				}
				else
					billingInfo.Address.State = state.Abbreviation;

				billingInfo.Address.Zip = this.tbBillingZip.Text;
			}
		}
	}
}
