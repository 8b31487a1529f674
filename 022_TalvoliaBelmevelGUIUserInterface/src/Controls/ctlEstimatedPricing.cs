/*
 * Shows an estimated printing, binding, discount and subtotal breakdown for one shipment item in a
 * fixed-size panel of labels. Assigning ShipmentItem binds each value label to a path under the
 * item's EstimatedPrintPrice, and Format handlers turn the bound decimal into currency text.
 * Refresh reads the same four amounts straight from the item and overwrites the label text.
 * Calling Refresh after the item's prices change is what updates the display. Both routes format
 * with the currency constants, which show negative amounts as TBD.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.Mapping;

namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
    /// <summary>
    /// Summary description for ctlEstimatedPricing.
    /// </summary>
    public class ctlEstimatedPricing : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Three sections: positive, negative, zero. For example, 1234.5 gives "$1,234.50", any
        /// negative amount gives "TBD", and 0 gives "$0.00".
        /// </summary>
        private const string PRICE_FORMAT           = "$#,###,##0.00;TBD;$#,###,##0.00";
        /// <summary>
        /// Same as PRICE_FORMAT except that positive amounts are wrapped in parentheses, so a
        /// discount of 25 shows as "($25.00)". Negatives still show "TBD" and zero shows "$0.00".
        /// </summary>
        private const string DISCOUNT_PRICE_FORMAT  = "($#,###,##0.00);TBD;$#,###,##0.00;";

        #region "windows designer code"

        private System.Windows.Forms.Panel pnlEstimatedPricing;
        private System.Windows.Forms.Label lblExclusionTextStatic;
        private System.Windows.Forms.Label lblSubtotal;
        private System.Windows.Forms.Label lblSubtotalStatic;
        private System.Windows.Forms.Label lblBindingPrice;
        private System.Windows.Forms.Label lblBindingPriceStatic;
        private System.Windows.Forms.Label lblPrintingPrice;
        private System.Windows.Forms.Label lblPrintingPriceStatic;
        private System.Windows.Forms.Label lblEstimatedPricingStatic;
        private System.Windows.Forms.Label lblAsteriskStatic;
        private System.Windows.Forms.Label lblDiscountStatic;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblSeparator;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Item whose EstimatedPrintPrice feeds every value label; it stays null until ShipmentItem
        /// is assigned.
        /// </summary>
        private IShipmentItem _shipmentItem = null;

        #endregion

        public ctlEstimatedPricing()
        {
            InitializeComponent();
            // Double buffering with all painting done in WM_PAINT reduces flicker when Refresh
            // rewrites the labels and repaints.
            this.SetStyle( ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true );
        }

        #region "managed code"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region "windows designer code"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlEstimatedPricing = new System.Windows.Forms.Panel();
            this.lblExclusionTextStatic = new System.Windows.Forms.Label();
            this.lblSubtotal = new System.Windows.Forms.Label();
            this.lblSubtotalStatic = new System.Windows.Forms.Label();
            this.lblBindingPrice = new System.Windows.Forms.Label();
            this.lblBindingPriceStatic = new System.Windows.Forms.Label();
            this.lblPrintingPrice = new System.Windows.Forms.Label();
            this.lblPrintingPriceStatic = new System.Windows.Forms.Label();
            this.lblEstimatedPricingStatic = new System.Windows.Forms.Label();
            this.lblAsteriskStatic = new System.Windows.Forms.Label();
            this.lblDiscountStatic = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.pnlEstimatedPricing.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEstimatedPricing
            // 
            this.pnlEstimatedPricing.Controls.Add(this.lblSeparator);
            this.pnlEstimatedPricing.Controls.Add(this.lblDiscount);
            this.pnlEstimatedPricing.Controls.Add(this.lblDiscountStatic);
            this.pnlEstimatedPricing.Controls.Add(this.lblExclusionTextStatic);
            this.pnlEstimatedPricing.Controls.Add(this.lblSubtotal);
            this.pnlEstimatedPricing.Controls.Add(this.lblSubtotalStatic);
            this.pnlEstimatedPricing.Controls.Add(this.lblBindingPrice);
            this.pnlEstimatedPricing.Controls.Add(this.lblBindingPriceStatic);
            this.pnlEstimatedPricing.Controls.Add(this.lblPrintingPrice);
            this.pnlEstimatedPricing.Controls.Add(this.lblPrintingPriceStatic);
            this.pnlEstimatedPricing.Controls.Add(this.lblEstimatedPricingStatic);
            this.pnlEstimatedPricing.Controls.Add(this.lblAsteriskStatic);
            this.pnlEstimatedPricing.Location = new System.Drawing.Point(0, 0);
            this.pnlEstimatedPricing.Name = "pnlEstimatedPricing";
            this.pnlEstimatedPricing.Size = new System.Drawing.Size(190, 110);
            this.pnlEstimatedPricing.TabIndex = 6;
            // 
            // lblExclusionTextStatic
            // 
            this.lblExclusionTextStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblExclusionTextStatic.Font = new System.Drawing.Font("Arial", 6.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.lblExclusionTextStatic.Location = new System.Drawing.Point(0, 88);
            this.lblExclusionTextStatic.Name = "lblExclusionTextStatic";
            this.lblExclusionTextStatic.Size = new System.Drawing.Size(188, 16);
            this.lblExclusionTextStatic.TabIndex = 7;
            this.lblExclusionTextStatic.Text = "*Excluding other discounts, shipping and tax";
            this.lblExclusionTextStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSubtotal.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.lblSubtotal.Location = new System.Drawing.Point(102, 72);
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Size = new System.Drawing.Size(80, 16);
            this.lblSubtotal.TabIndex = 6;
            this.lblSubtotal.Text = "";
            this.lblSubtotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubtotalStatic
            // 
            this.lblSubtotalStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSubtotalStatic.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.lblSubtotalStatic.Location = new System.Drawing.Point(38, 72);
            this.lblSubtotalStatic.Name = "lblSubtotalStatic";
            this.lblSubtotalStatic.Size = new System.Drawing.Size(64, 16);
            this.lblSubtotalStatic.TabIndex = 5;
            this.lblSubtotalStatic.Text = "Subtotal:";
            this.lblSubtotalStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBindingPrice
            // 
            this.lblBindingPrice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBindingPrice.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.lblBindingPrice.Location = new System.Drawing.Point(102, 40);
            this.lblBindingPrice.Name = "lblBindingPrice";
            this.lblBindingPrice.Size = new System.Drawing.Size(80, 16);
            this.lblBindingPrice.TabIndex = 4;
            this.lblBindingPrice.Text = "";
            this.lblBindingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBindingPriceStatic
            // 
            this.lblBindingPriceStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBindingPriceStatic.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.lblBindingPriceStatic.Location = new System.Drawing.Point(38, 40);
            this.lblBindingPriceStatic.Name = "lblBindingPriceStatic";
            this.lblBindingPriceStatic.Size = new System.Drawing.Size(64, 16);
            this.lblBindingPriceStatic.TabIndex = 3;
            this.lblBindingPriceStatic.Text = "Binding:";
            this.lblBindingPriceStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrintingPrice
            // 
            this.lblPrintingPrice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPrintingPrice.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.lblPrintingPrice.Location = new System.Drawing.Point(102, 24);
            this.lblPrintingPrice.Name = "lblPrintingPrice";
            this.lblPrintingPrice.Size = new System.Drawing.Size(80, 16);
            this.lblPrintingPrice.TabIndex = 2;
            this.lblPrintingPrice.Text = "";
            this.lblPrintingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrintingPriceStatic
            // 
            this.lblPrintingPriceStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPrintingPriceStatic.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.lblPrintingPriceStatic.Location = new System.Drawing.Point(38, 24);
            this.lblPrintingPriceStatic.Name = "lblPrintingPriceStatic";
            this.lblPrintingPriceStatic.Size = new System.Drawing.Size(64, 16);
            this.lblPrintingPriceStatic.TabIndex = 1;
            this.lblPrintingPriceStatic.Text = "Printing:";
            this.lblPrintingPriceStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEstimatedPricingStatic
            // 
            this.lblEstimatedPricingStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEstimatedPricingStatic.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.lblEstimatedPricingStatic.Location = new System.Drawing.Point(82, 8);
            this.lblEstimatedPricingStatic.Name = "lblEstimatedPricingStatic";
            this.lblEstimatedPricingStatic.Size = new System.Drawing.Size(100, 16);
            this.lblEstimatedPricingStatic.TabIndex = 0;
            this.lblEstimatedPricingStatic.Text = "Estimated Pricing";
            // 
            // lblAsteriskStatic
            // 
            this.lblAsteriskStatic.Font = new System.Drawing.Font("Arial", 6.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.lblAsteriskStatic.Location = new System.Drawing.Point(180, 72);
            this.lblAsteriskStatic.Name = "lblAsteriskStatic";
            this.lblAsteriskStatic.Size = new System.Drawing.Size(72, 16);
            this.lblAsteriskStatic.TabIndex = 8;
            this.lblAsteriskStatic.Text = "*";
            // 
            // lblDiscountStatic
            // 
            this.lblDiscountStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDiscountStatic.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.lblDiscountStatic.Location = new System.Drawing.Point(38, 56);
            this.lblDiscountStatic.Name = "lblDiscountStatic";
            this.lblDiscountStatic.Size = new System.Drawing.Size(64, 16);
            this.lblDiscountStatic.TabIndex = 9;
            this.lblDiscountStatic.Text = "Discount:";
            this.lblDiscountStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiscount
            // 
            this.lblDiscount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDiscount.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.lblDiscount.ForeColor = System.Drawing.Color.Red;
            this.lblDiscount.Location = new System.Drawing.Point(102, 56);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(80, 16);
            this.lblDiscount.TabIndex = 10;
            this.lblDiscount.Text = "";
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSeparator
            // 
            this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSeparator.Location = new System.Drawing.Point(102, 72);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(80, 1);
            this.lblSeparator.TabIndex = 11;
            // 
            // ctlEstimatedPricing
            // 
            this.Controls.Add(this.pnlEstimatedPricing);
            this.Name = "ctlEstimatedPricing";
            this.Size = new System.Drawing.Size(190, 112);
            this.pnlEstimatedPricing.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        public IShipmentItem ShipmentItem
        {
            get
            {
                return _shipmentItem;
            }
            set
            {
                // A null value is stored but skips SetBindings, so the labels' existing bindings
                // are left as they were.
                _shipmentItem = value;
                if ( _shipmentItem != null )
                {
                    SetBindings();
                }
            }
        }

        /// <summary>
        /// Binds each value label's Text to a dotted property path that resolves against
        /// _shipmentItem, so the item must be non-null when this runs.
        /// </summary>
        private void SetBindings()
        {
            #region "subtotal"
            // Clearing first matters because the setter can run many times, and a second binding
            // on the same Text property would be rejected.
            this.lblSubtotal.DataBindings.Clear();

            Binding b = this.lblSubtotal.DataBindings.Add( "Text", _shipmentItem, "EstimatedPrintPrice.EstimatedDiscountedCost" );        
            // The Format handler runs on each push from the source and turns the raw decimal into
            // display text.
            b.Format += new ConvertEventHandler( this.b_FormatPriceAsterick  );
            #endregion

            #region "printing price"
            this.lblPrintingPrice.DataBindings.Clear();

            b = this.lblPrintingPrice.DataBindings.Add( "Text", _shipmentItem, "EstimatedPrintPrice.EstimatedUndiscountedPrintingCost" );        
            b.Format += new ConvertEventHandler( this.b_FormatPrice  );
            #endregion

            #region "binding price"

            this.lblBindingPrice.DataBindings.Clear();

            b = this.lblBindingPrice.DataBindings.Add( "Text", _shipmentItem, "EstimatedPrintPrice.EstimatedBindingCost" );        
            b.Format += new ConvertEventHandler( this.b_FormatPrice  );

            #endregion

            #region "discount"

            this.lblDiscount.DataBindings.Clear();

            b = this.lblDiscount.DataBindings.Add( "Text", _shipmentItem, "EstimatedPrintPrice.EstimatedDiscount" );        
            // The bound discount uses PRICE_FORMAT, while Refresh writes it with
            // DISCOUNT_PRICE_FORMAT, so after Refresh a positive discount appears in parentheses.
            b.Format += new ConvertEventHandler( this.b_FormatPrice  );

            #endregion
        }


        // because databindings don't actually work for the control, we need to 
        // refresh the data on the refresh event.
        public override void Refresh()
        {
            // With no item or no price object, every amount falls back to 0, which both formats
            // render as "$0.00".
            IEstimatedPrintPrice estimatedPrintPrice = _shipmentItem == null ? null : _shipmentItem.EstimatedPrintPrice;

            decimal subtotal        = estimatedPrintPrice == null ? 0 : estimatedPrintPrice.EstimatedDiscountedCost;
            decimal printingPrice   = estimatedPrintPrice == null ? 0 : estimatedPrintPrice.EstimatedUndiscountedPrintingCost;
            decimal bindingPrice    = estimatedPrintPrice == null ? 0 : estimatedPrintPrice.EstimatedBindingCost;
            decimal discount        = estimatedPrintPrice == null ? 0 : estimatedPrintPrice.EstimatedDiscount;

            this.lblSubtotal.Text       = subtotal.ToString( PRICE_FORMAT );
            this.lblPrintingPrice.Text  = printingPrice.ToString( PRICE_FORMAT );
            this.lblBindingPrice.Text   = bindingPrice.ToString( PRICE_FORMAT );
            this.lblDiscount.Text       = discount.ToString( DISCOUNT_PRICE_FORMAT );

            // Called after the texts are set, so the invalidate and repaint show the new values.
            base.Refresh();
        }

        /// <summary>
        /// Formats exactly as b_FormatPrice does and then converts the result to a string. The
        /// asterisk itself comes from the separate lblAsteriskStatic label beside the subtotal.
        /// </summary>
        private void b_FormatPriceAsterick( object sender, ConvertEventArgs e )
        {
            b_FormatPrice( sender, e );
            e.Value = e.Value.ToString();
        }

        private void b_FormatPrice( object sender, ConvertEventArgs e )
        {
            // This is an unboxing cast, so e.Value must be a boxed decimal. A null or a boxed int
            // throws here instead of formatting.
            decimal amt = (decimal) e.Value;
            e.Value = amt.ToString( PRICE_FORMAT );
        }

        private void lbEstimate_TextChanged(object sender, System.EventArgs e)
        {
        }
    }
}
