/*
 * Part of the order confirmation form that moves billing and shipment data between the order and
 * the on-screen controls. The billing populate step copies one billing object into both the
 * editable controls and their read-only labels, so both panes show the same values. On confirm,
 * the chosen delivery type picks which recipient fields fill a new contact. That contact then
 * becomes the shipment recipient and the order sender, and is added to a recently-used catalog.
 * Card type changes toggle which payment fields are visible, and placing the order starts an
 * upload whose status events drive a wait dialog.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI;
using Talvolia.Belmevel.GUI.Resources;
using Talvolia.Belmevel.GUI.UserInterface.Formatting;
using Talvolia.Belmevel.GUI.Controls;

namespace Talvolia.Belmevel.GUI {
	public partial class frmOrderConfirm : Talvolia.Belmevel.GUI.UserInterface.frmOptionSelection {

        #region Private Methods
        /// <summary>
        /// Grab the billing information from the order input by the user and
        /// make it visible on the screen.  This method should already have the
        /// specified BillingInfo object cloned so that it is acting on a duplicate
        /// object.
        /// </summary>
        /// <param name="objBillingInfo"></param>
        private void PopulateBillingFields(IBillingInfo objBillingInfo)
        {
            ICreditCard ccType = objBillingInfo.CreditCard;
            cbCard.SelectedItem = ccType;
            if(ccType != null)
                lbCardType.Text = ccType.Name;
            else
                lbCardType.Text = String.Empty;
            tbNameOnCard.Text = objBillingInfo.NameOnCard;
            lbNameOnCC.Text = objBillingInfo.NameOnCard;
            tbCCNo.Text = objBillingInfo.CreditCardNumber;
            tbCCNumberOnROPane.Text = objBillingInfo.CreditCardNumber;
            // The expiration month is 1 to 12 while the combo list is 0-based, so March (3)
            // selects index 2; the same offset indexes the months list below.
            cbExpMonth2.SelectedIndex = objBillingInfo.CCExpiration.Month - 1; //Arraylist is 0 based
            // A failure to select the year is traced and the combo is given a fallback item
            // instead of stopping the rest of the fields from filling.
            try
            {
                cbExpYear2.SelectedItem = objBillingInfo.CCExpiration.Year.ToString();
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine("Failed to fill credit card expiration onscreen in " + Name + " form.");
                cbExpYear2.SelectedItem = 0;
            }
            lblExpMonth.Text = months[objBillingInfo.CCExpiration.Month-1] as string;
            try
            {
                lblExpYear.Text = objBillingInfo.CCExpiration.Year.ToString();
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine("Failed to fill credit card expiration onscreen in " + Name + " form.");
                // If the year cannot be read, the label shows the current year rather than staying
                // blank.
                lblExpYear.Text = DateTime.Now.Year.ToString();
            }
            lbReferenceNoValue.Text = objBillingInfo.ReferenceNumber;
            tbReferenceNo.Text = objBillingInfo.ReferenceNumber;
            tbDiscount.Text = objBillingInfo.DiscountCode;
            lbDiscountNoValue.Text = objBillingInfo.DiscountCode;
            IContact ict = objBillingInfo.ContactInfo;
            // Address fields are filled only when both the contact and its address exist;
            // otherwise every billing address control is cleared so values from an earlier order
            // do not remain.
            if (ict != null && ict.Address != null)
            {
                tbBillingAddrCompany.Text = ict.Company;
                tbBillingAddrAddress1.Text = ict.Address.Address1;
                tbBillingAddrAddress2.Text = ict.Address.Address2;
                tbBillingCity.Text = ict.Address.City;
                SelectAddrState(cbBillingAddrState, ict.Address.State);
                tbBillingZip.Text = ict.Address.Zip;
                lbBillingAddressMultiline.Text = GUIFormat.MultilineAddress(ict, ContactField.Company, ContactField.Address1, ContactField.Address2, ContactField.Location);
            }
            else
            {
                tbBillingAddrCompany.Text = String.Empty;
                tbBillingAddrAddress1.Text = String.Empty;
                tbBillingAddrAddress2.Text = String.Empty;
                tbBillingCity.Text = String.Empty;
                cbBillingAddrState.Text = String.Empty;
                tbBillingZip.Text = String.Empty;
                lbBillingAddressMultiline.Text = String.Empty;
            }
            
        }
        /// <summary>
		/// This is called when the user clicks confirm to proceed with the order.
		/// </summary>
		/// <param name="shipment"></param>
		protected override void WriteShipmentInfo(IShipment shipment) 
		{
			if (shipment == null)
				throw new ArgumentNullException("shipment");

			// A fresh contact is filled from the recipient fields that match the delivery type;
			// for any other type it stays empty and is still copied below.
			Contact mru = new Contact();

		    ShippingType st = SelectedDeliveryType;

            // This is a redundancy in case selecting the address not updated the order's shipment.
            shipment.ShippingType = st;

			if (st == ShippingType.ODS)
			{
				UpdatePURecipientData(mru);
			}
			else if (st == ShippingType.SP)
			{
				UpdateSTRecipientData(mru);
			}
            // The same contact fills both the shipment recipient and the order sender, so they
            // always match after confirming.
            shipment.Recipient.PopulateWith(mru, false);

            Order.Sender.PopulateWith(mru, false);
            
			// Validation runs before the catalog add, so a shipment that fails validation is never
			// recorded as recently used.
			shipment.Validate();

			// A catalog failure is only logged, so it never blocks the order from going ahead.
			try
			{
				_mruCatalog.Add(mru);
			}
			catch(Exception appEx)
			{
				Talvolia.Belmevel.Common.Diagnostics.LogException(appEx, "Adding shipment MRU to Catalog");
				//Too small an error to notify end users about.
			}
		}


		/// <summary>
		/// Reuses the shared price-format binding handler by wrapping the value in a conversion
		/// event and returning its converted result as text.
		/// </summary>
		private String FormatPrice(decimal val)
		{
			ConvertEventArgs e = new ConvertEventArgs(val, typeof(String));
			GUIFormat.b_FormatPrice(null, e);
			return e.Value.ToString();
		}


		private ICreditCard FilterCreditCardType
		{
			get
			{
				return this.Order.BillingInfo.CreditCard;

			}
			set
			{
				// A null card type or missing billing info leaves the order and the form
				// unchanged.
				if(value == null) return;
				IBillingInfo bInfo;
				bInfo = this.Order.BillingInfo;
				if(bInfo == null) return;
				else
				{
					bInfo.CreditCard = value;
					lbCardType.Text = value.Name;

					// Billing address fields are shown only when the chosen card type requires
					// contact information.
					BillingInfoVisible = bInfo.IsContactInfoRequired;

					int cctypeval = bInfo.CreditCard.Value;
					switch(cctypeval)
					{
						// Card value 0 needs a required reference, marked with an asterisk, and
						// hides the expiration and discount fields while clearing any discount
						// code.
						case 0:
						{
							lbPaymentReferenceNo.Visible = tbReferenceNo.Visible = lbReferenceNo.Visible = lbReferenceNoValue.Visible  = true;
							lbExp.Visible = lbSlash2.Visible = lbDiscountNo.Visible = lbDiscountNo2.Visible = lbDiscountNoValue.Visible = tbDiscount.Visible =
								lblExpMonth.Visible = lblExpYear.Visible = cbExpMonth2.Visible = cbExpYear2.Visible = lbExp2.Visible = false;

							lbPaymentReferenceNo.Text = lbReferenceNo.Text = "*Reference:";
							tbDiscount.Text = "";
							break;
						}
						default:
						{
							// Every other card type clears the reference and shows expiration and
							// discount fields, with the reference no longer marked as required.
							tbReferenceNo.Text = "";
							lbExp.Visible = lbSlash2.Visible = lbDiscountNo.Visible = lbDiscountNo2.Visible = lbDiscountNoValue.Visible = tbDiscount.Visible =
								lblExpMonth.Visible = lblExpYear.Visible = cbExpMonth2.Visible = cbExpYear2.Visible = lbExp2.Visible = true;
							lbPaymentReferenceNo.Text = lbReferenceNo.Text = "Reference:";

							break;
						}
					}//end switch
				}
			}
			
		}

		#region Change Status Event Handlers

		private void UpdatePickupDate()
		{
			DateTime pickup = this.dtPickupDate.Value;

			HourItem item = cbPickupHour.SelectedItem as HourItem;

			// Combines the picker's date with the selected hour at zero minutes; for example, hour
			// 14 gives 14:00:00 on the chosen day.
			FilterPickupDate = new DateTime(pickup.Year, pickup.Month, pickup.Day, item.Hour, 0, 0);
		}

		private void PlaceOrder()
		{
			Placer placer = new Placer();

			// The handler is attached before placing the order, so status changes raised during
			// the upload reach it.
			placer.UploadStatusChanged += new UploadStatusEventHandler(placer_UploadStatusChanged);

			placer.PlaceOrder(Order, Order.GetAppInstance());

			placeStatusDialog.ShowWait(this, MessagesText.GetText("PLACER_STATUS"), false);
		}


		#endregion

        #region Padding

        private void lbBindingOptionsFrontColorValue_TextChanged(object sender, EventArgs e)
        {
            // The read-only front-colour caption is shown only when its value label has text; the
            // back-colour handler below follows the same rule.
            lbBindingOptionsFrontColorRO.Visible = ((Label)sender).Text.Length > 0;
        }

        private void lbBindingOptionsBackColorValue_TextChanged(object sender, EventArgs e)
        {
            lbBindingOptionsBackColorRO.Visible = ((Label)sender).Text.Length > 0;
        }

        #endregion

        #region Changing globals

		private void PriraVikDeliveryMethod_UseDayLateDescriptionChanged(object sender, EventArgs e)
		{
			// The description is written to both the edit pane and the read-only pane so the two
			// stay in step.
			this.lbPriorityDescription.Text = Shipment.PriraVikDeliveryMethod.PriorityDescription;
			lbPriorityDescriptionValue2.Text = Shipment.PriraVikDeliveryMethod.PriorityDescription;
		}
        #endregion

        #endregion

        private void frmOrderConfirm_Load(object sender, EventArgs e)
        {
            // The sides list is rebuilt on each load, and "Double" is offered only when the
            // document has more than one page.
            if (_document != null)
            {
                cbSides.Items.Clear();
                if (_document.PageCount > 1)
                    cbSides.Items.Add("Double");
                cbSides.Items.Add("Single");
            }
        }

	}//end of class frmOrderConfirm
}//end of namespace
