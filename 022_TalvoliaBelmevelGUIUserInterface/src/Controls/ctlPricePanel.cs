/*
 * A WinForms control that shows an order's price breakdown as rows: order price, three discounts,
 * subtotal, shipping, packing, tax, total, a discount card number and a shipping footnote.
 * Assigning Order clears and rebuilds every label's data binding, then shows or hides rows
 * depending on whether their amounts are zero. Amounts come from the order's first shipment,
 * either by binding path or through this control's Filter properties. Bound values pass through a
 * binding Format handler, and the amount labels reformat their own text whenever it changes.
 */
namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using Talvolia.Belmevel.BO.Interfaces;

    public class ctlPricePanel : System.Windows.Forms.UserControl {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer
		    #region Forms Design
		    // Required designer variable.

            private System.Windows.Forms.Label lblNDCStatic;
            private System.Windows.Forms.Label lblNDC;
            private System.Windows.Forms.Panel pnlVolume;
            private System.Windows.Forms.Panel pnlOrder;
            private System.Windows.Forms.Label lblOrderPrice;
            private System.Windows.Forms.Label lblOrderPriceStatic;
            private System.Windows.Forms.Panel pnlVolumeDiscount;
            private System.Windows.Forms.Label lblVolumeDiscount;
            private System.Windows.Forms.Label lblVolumeStatic;
            private System.Windows.Forms.Panel pnlPromo;
            private System.Windows.Forms.Label lblPromoDiscount;
            private System.Windows.Forms.Label lblPromotionStatic;
            private System.Windows.Forms.Panel pnlMPP;
            private System.Windows.Forms.Label lblMPPDiscount;
            private System.Windows.Forms.Label lblMPPStatic;
            private System.Windows.Forms.Panel pnlSubTotal;
            private System.Windows.Forms.Label lblLineThin;
            private System.Windows.Forms.Label lblSubtotal;
            private System.Windows.Forms.Label lblSubtotalStatic;
            private System.Windows.Forms.Panel pnlShipping;
            private System.Windows.Forms.Label lblShippingPrice;
            private System.Windows.Forms.Label lblShippingStatic;
            private System.Windows.Forms.Label lblTaxPrice;
            private System.Windows.Forms.Label lblLineFat;
            private System.Windows.Forms.Label lblTaxStatic;
            private System.Windows.Forms.Label lblTotalPrice;
            private System.Windows.Forms.Label lblTotalPriceStatic;
            private System.Windows.Forms.Panel pnlNDC;
            private System.Windows.Forms.Panel pnlTax1;
            private System.Windows.Forms.Panel pnlTotal1;
            private System.Windows.Forms.Panel pnlPacking;
            private System.Windows.Forms.Label lblPackingPrice;
            private System.Windows.Forms.Label lblPackingStatic;
            private System.Windows.Forms.ToolTip ttPacking;
            private Label label1;
            private Panel pnlShippingFootnote;
		    #endregion
        #endregion

        public ctlPricePanel() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Double buffering with all painting done in WM_PAINT keeps the stacked rows from
            // flickering as labels update.
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint |ControlStyles.AllPaintingInWmPaint, true);
            // Must follow InitializeComponent, because Setup attaches handlers to the labels
            // created there.
            Setup();
        }

        /// <summary>
        /// Every row is a panel docked to Top. Docking is applied starting from the last control
        /// added, so pnlOrder (added last) sits at the top and pnlShippingFootnote (added first)
        /// sits at the bottom.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblNDC = new System.Windows.Forms.Label();
            this.lblNDCStatic = new System.Windows.Forms.Label();
            this.pnlVolume = new System.Windows.Forms.Panel();
            this.pnlOrder = new System.Windows.Forms.Panel();
            this.lblOrderPrice = new System.Windows.Forms.Label();
            this.lblOrderPriceStatic = new System.Windows.Forms.Label();
            this.pnlVolumeDiscount = new System.Windows.Forms.Panel();
            this.lblVolumeDiscount = new System.Windows.Forms.Label();
            this.lblVolumeStatic = new System.Windows.Forms.Label();
            this.pnlPromo = new System.Windows.Forms.Panel();
            this.lblPromoDiscount = new System.Windows.Forms.Label();
            this.lblPromotionStatic = new System.Windows.Forms.Label();
            this.pnlMPP = new System.Windows.Forms.Panel();
            this.lblMPPDiscount = new System.Windows.Forms.Label();
            this.lblMPPStatic = new System.Windows.Forms.Label();
            this.pnlSubTotal = new System.Windows.Forms.Panel();
            this.lblLineThin = new System.Windows.Forms.Label();
            this.lblSubtotal = new System.Windows.Forms.Label();
            this.lblSubtotalStatic = new System.Windows.Forms.Label();
            this.pnlShipping = new System.Windows.Forms.Panel();
            this.lblShippingPrice = new System.Windows.Forms.Label();
            this.lblShippingStatic = new System.Windows.Forms.Label();
            this.lblLineFat = new System.Windows.Forms.Label();
            this.lblTaxPrice = new System.Windows.Forms.Label();
            this.lblTaxStatic = new System.Windows.Forms.Label();
            this.lblTotalPrice = new System.Windows.Forms.Label();
            this.lblTotalPriceStatic = new System.Windows.Forms.Label();
            this.pnlPacking = new System.Windows.Forms.Panel();
            this.lblPackingPrice = new System.Windows.Forms.Label();
            this.lblPackingStatic = new System.Windows.Forms.Label();
            this.pnlTax1 = new System.Windows.Forms.Panel();
            this.pnlTotal1 = new System.Windows.Forms.Panel();
            this.pnlNDC = new System.Windows.Forms.Panel();
            this.ttPacking = new System.Windows.Forms.ToolTip(this.components);
            this.pnlShippingFootnote = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlOrder.SuspendLayout();
            this.pnlVolumeDiscount.SuspendLayout();
            this.pnlPromo.SuspendLayout();
            this.pnlMPP.SuspendLayout();
            this.pnlSubTotal.SuspendLayout();
            this.pnlShipping.SuspendLayout();
            this.pnlPacking.SuspendLayout();
            this.pnlTax1.SuspendLayout();
            this.pnlTotal1.SuspendLayout();
            this.pnlNDC.SuspendLayout();
            this.pnlShippingFootnote.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNDC
            // 
            this.lblNDC.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNDC.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblNDC.Location = new System.Drawing.Point(8, 19);
            this.lblNDC.Name = "lblNDC";
            this.lblNDC.Size = new System.Drawing.Size(133, 9);
            this.lblNDC.TabIndex = 1;
            this.lblNDC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNDCStatic
            // 
            this.lblNDCStatic.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNDCStatic.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblNDCStatic.Location = new System.Drawing.Point(8, 6);
            this.lblNDCStatic.Name = "lblNDCStatic";
            this.lblNDCStatic.Size = new System.Drawing.Size(133, 9);
            this.lblNDCStatic.TabIndex = 0;
            this.lblNDCStatic.Text = "National Discount Card #";
            this.lblNDCStatic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlVolume
            // 
            this.pnlVolume.Location = new System.Drawing.Point(3, 15);
            this.pnlVolume.Name = "pnlVolume";
            this.pnlVolume.Size = new System.Drawing.Size(142, 16);
            this.pnlVolume.TabIndex = 25;
            // 
            // pnlOrder
            // 
            this.pnlOrder.Controls.Add(this.lblOrderPrice);
            this.pnlOrder.Controls.Add(this.lblOrderPriceStatic);
            this.pnlOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOrder.Location = new System.Drawing.Point(0, 0);
            this.pnlOrder.Name = "pnlOrder";
            this.pnlOrder.Size = new System.Drawing.Size(165, 15);
            this.pnlOrder.TabIndex = 25;
            // 
            // lblOrderPrice
            // 
            this.lblOrderPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOrderPrice.Location = new System.Drawing.Point(75, 0);
            this.lblOrderPrice.Name = "lblOrderPrice";
            this.lblOrderPrice.Size = new System.Drawing.Size(90, 14);
            this.lblOrderPrice.TabIndex = 3;
            this.lblOrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOrderPriceStatic
            // 
            this.lblOrderPriceStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderPriceStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOrderPriceStatic.Location = new System.Drawing.Point(0, 0);
            this.lblOrderPriceStatic.Name = "lblOrderPriceStatic";
            this.lblOrderPriceStatic.Size = new System.Drawing.Size(73, 14);
            this.lblOrderPriceStatic.TabIndex = 2;
            this.lblOrderPriceStatic.Text = "Order:";
            this.lblOrderPriceStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlVolumeDiscount
            // 
            this.pnlVolumeDiscount.Controls.Add(this.lblVolumeDiscount);
            this.pnlVolumeDiscount.Controls.Add(this.lblVolumeStatic);
            this.pnlVolumeDiscount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVolumeDiscount.Location = new System.Drawing.Point(0, 15);
            this.pnlVolumeDiscount.Name = "pnlVolumeDiscount";
            this.pnlVolumeDiscount.Size = new System.Drawing.Size(165, 16);
            this.pnlVolumeDiscount.TabIndex = 26;
            // 
            // lblVolumeDiscount
            // 
            this.lblVolumeDiscount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolumeDiscount.ForeColor = System.Drawing.Color.Red;
            this.lblVolumeDiscount.Location = new System.Drawing.Point(75, 1);
            this.lblVolumeDiscount.Name = "lblVolumeDiscount";
            this.lblVolumeDiscount.Size = new System.Drawing.Size(90, 14);
            this.lblVolumeDiscount.TabIndex = 10;
            this.lblVolumeDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVolumeStatic
            // 
            this.lblVolumeStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolumeStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVolumeStatic.Location = new System.Drawing.Point(0, 1);
            this.lblVolumeStatic.Name = "lblVolumeStatic";
            this.lblVolumeStatic.Size = new System.Drawing.Size(73, 14);
            this.lblVolumeStatic.TabIndex = 9;
            this.lblVolumeStatic.Text = "Volume Disc:";
            this.lblVolumeStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlPromo
            // 
            this.pnlPromo.Controls.Add(this.lblPromoDiscount);
            this.pnlPromo.Controls.Add(this.lblPromotionStatic);
            this.pnlPromo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPromo.Location = new System.Drawing.Point(0, 31);
            this.pnlPromo.Name = "pnlPromo";
            this.pnlPromo.Size = new System.Drawing.Size(165, 16);
            this.pnlPromo.TabIndex = 27;
            // 
            // lblPromoDiscount
            // 
            this.lblPromoDiscount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPromoDiscount.ForeColor = System.Drawing.Color.Red;
            this.lblPromoDiscount.Location = new System.Drawing.Point(75, 1);
            this.lblPromoDiscount.Name = "lblPromoDiscount";
            this.lblPromoDiscount.Size = new System.Drawing.Size(90, 14);
            this.lblPromoDiscount.TabIndex = 11;
            this.lblPromoDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPromotionStatic
            // 
            this.lblPromotionStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPromotionStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPromotionStatic.Location = new System.Drawing.Point(0, 1);
            this.lblPromotionStatic.Name = "lblPromotionStatic";
            this.lblPromotionStatic.Size = new System.Drawing.Size(73, 14);
            this.lblPromotionStatic.TabIndex = 10;
            this.lblPromotionStatic.Text = "Promo Disc:";
            this.lblPromotionStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlMPP
            // 
            this.pnlMPP.Controls.Add(this.lblMPPDiscount);
            this.pnlMPP.Controls.Add(this.lblMPPStatic);
            this.pnlMPP.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMPP.Location = new System.Drawing.Point(0, 47);
            this.pnlMPP.Name = "pnlMPP";
            this.pnlMPP.Size = new System.Drawing.Size(165, 15);
            this.pnlMPP.TabIndex = 28;
            // 
            // lblMPPDiscount
            // 
            this.lblMPPDiscount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMPPDiscount.ForeColor = System.Drawing.Color.Red;
            this.lblMPPDiscount.Location = new System.Drawing.Point(75, 1);
            this.lblMPPDiscount.Name = "lblMPPDiscount";
            this.lblMPPDiscount.Size = new System.Drawing.Size(90, 14);
            this.lblMPPDiscount.TabIndex = 26;
            this.lblMPPDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMPPStatic
            // 
            this.lblMPPStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMPPStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMPPStatic.Location = new System.Drawing.Point(0, 0);
            this.lblMPPStatic.Name = "lblMPPStatic";
            this.lblMPPStatic.Size = new System.Drawing.Size(73, 14);
            this.lblMPPStatic.TabIndex = 25;
            this.lblMPPStatic.Text = "MPP Disc:";
            this.lblMPPStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSubTotal
            // 
            this.pnlSubTotal.Controls.Add(this.lblLineThin);
            this.pnlSubTotal.Controls.Add(this.lblSubtotal);
            this.pnlSubTotal.Controls.Add(this.lblSubtotalStatic);
            this.pnlSubTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubTotal.Location = new System.Drawing.Point(0, 62);
            this.pnlSubTotal.Name = "pnlSubTotal";
            this.pnlSubTotal.Size = new System.Drawing.Size(165, 18);
            this.pnlSubTotal.TabIndex = 29;
            // 
            // lblLineThin
            // 
            this.lblLineThin.BackColor = System.Drawing.SystemColors.ControlText;
            this.lblLineThin.Location = new System.Drawing.Point(75, 2);
            this.lblLineThin.Name = "lblLineThin";
            this.lblLineThin.Size = new System.Drawing.Size(90, 1);
            this.lblLineThin.TabIndex = 22;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubtotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubtotal.Location = new System.Drawing.Point(75, 2);
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Size = new System.Drawing.Size(90, 14);
            this.lblSubtotal.TabIndex = 21;
            this.lblSubtotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubtotalStatic
            // 
            this.lblSubtotalStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubtotalStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubtotalStatic.Location = new System.Drawing.Point(0, 2);
            this.lblSubtotalStatic.Name = "lblSubtotalStatic";
            this.lblSubtotalStatic.Size = new System.Drawing.Size(73, 14);
            this.lblSubtotalStatic.TabIndex = 20;
            this.lblSubtotalStatic.Text = "Subtotal:";
            this.lblSubtotalStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlShipping
            // 
            this.pnlShipping.Controls.Add(this.lblShippingPrice);
            this.pnlShipping.Controls.Add(this.lblShippingStatic);
            this.pnlShipping.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlShipping.Location = new System.Drawing.Point(0, 80);
            this.pnlShipping.Name = "pnlShipping";
            this.pnlShipping.Size = new System.Drawing.Size(165, 18);
            this.pnlShipping.TabIndex = 30;
            // 
            // lblShippingPrice
            // 
            this.lblShippingPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShippingPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblShippingPrice.Location = new System.Drawing.Point(75, 2);
            this.lblShippingPrice.Name = "lblShippingPrice";
            this.lblShippingPrice.Size = new System.Drawing.Size(90, 14);
            this.lblShippingPrice.TabIndex = 13;
            this.lblShippingPrice.Text = "654";
            this.lblShippingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShippingStatic
            // 
            this.lblShippingStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShippingStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblShippingStatic.Location = new System.Drawing.Point(0, 2);
            this.lblShippingStatic.Name = "lblShippingStatic";
            this.lblShippingStatic.Size = new System.Drawing.Size(73, 14);
            this.lblShippingStatic.TabIndex = 12;
            this.lblShippingStatic.Text = "Shipping:";
            this.lblShippingStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLineFat
            // 
            this.lblLineFat.BackColor = System.Drawing.SystemColors.ControlText;
            this.lblLineFat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineFat.Location = new System.Drawing.Point(75, 14);
            this.lblLineFat.Name = "lblLineFat";
            this.lblLineFat.Size = new System.Drawing.Size(90, 1);
            this.lblLineFat.TabIndex = 23;
            // 
            // lblTaxPrice
            // 
            this.lblTaxPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTaxPrice.Location = new System.Drawing.Point(75, 0);
            this.lblTaxPrice.Name = "lblTaxPrice";
            this.lblTaxPrice.Size = new System.Drawing.Size(90, 14);
            this.lblTaxPrice.TabIndex = 22;
            this.lblTaxPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTaxStatic
            // 
            this.lblTaxStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTaxStatic.Location = new System.Drawing.Point(0, 0);
            this.lblTaxStatic.Name = "lblTaxStatic";
            this.lblTaxStatic.Size = new System.Drawing.Size(73, 14);
            this.lblTaxStatic.TabIndex = 21;
            this.lblTaxStatic.Text = "Tax:";
            this.lblTaxStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalPrice
            // 
            this.lblTotalPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalPrice.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblTotalPrice.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalPrice.Location = new System.Drawing.Point(56, -1);
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Size = new System.Drawing.Size(102, 16);
            this.lblTotalPrice.TabIndex = 14;
            this.lblTotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalPriceStatic
            // 
            this.lblTotalPriceStatic.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblTotalPriceStatic.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPriceStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalPriceStatic.Location = new System.Drawing.Point(-7, -1);
            this.lblTotalPriceStatic.Name = "lblTotalPriceStatic";
            this.lblTotalPriceStatic.Size = new System.Drawing.Size(51, 16);
            this.lblTotalPriceStatic.TabIndex = 7;
            this.lblTotalPriceStatic.Text = "Total:";
            this.lblTotalPriceStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlPacking
            // 
            this.pnlPacking.Controls.Add(this.lblPackingPrice);
            this.pnlPacking.Controls.Add(this.lblPackingStatic);
            this.pnlPacking.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPacking.Location = new System.Drawing.Point(0, 98);
            this.pnlPacking.Name = "pnlPacking";
            this.pnlPacking.Size = new System.Drawing.Size(165, 18);
            this.pnlPacking.TabIndex = 34;
            // 
            // lblPackingPrice
            // 
            this.lblPackingPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPackingPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPackingPrice.Location = new System.Drawing.Point(75, 2);
            this.lblPackingPrice.Name = "lblPackingPrice";
            this.lblPackingPrice.Size = new System.Drawing.Size(90, 14);
            this.lblPackingPrice.TabIndex = 1;
            this.lblPackingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPacking.SetToolTip(this.lblPackingPrice, "Packing services at Contoso Office and Print Center");
            // 
            // lblPackingStatic
            // 
            this.lblPackingStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPackingStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPackingStatic.Location = new System.Drawing.Point(0, 2);
            this.lblPackingStatic.Name = "lblPackingStatic";
            this.lblPackingStatic.Size = new System.Drawing.Size(73, 14);
            this.lblPackingStatic.TabIndex = 0;
            this.lblPackingStatic.Text = "Packing:";
            this.lblPackingStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttPacking.SetToolTip(this.lblPackingStatic, "Packing services at Contoso Office and Print Center");
            // 
            // pnlTax1
            // 
            this.pnlTax1.Controls.Add(this.lblLineFat);
            this.pnlTax1.Controls.Add(this.lblTaxPrice);
            this.pnlTax1.Controls.Add(this.lblTaxStatic);
            this.pnlTax1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTax1.Location = new System.Drawing.Point(0, 116);
            this.pnlTax1.Name = "pnlTax1";
            this.pnlTax1.Size = new System.Drawing.Size(165, 19);
            this.pnlTax1.TabIndex = 2;
            // 
            // pnlTotal1
            // 
            this.pnlTotal1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTotal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTotal1.Controls.Add(this.lblTotalPrice);
            this.pnlTotal1.Controls.Add(this.lblTotalPriceStatic);
            this.pnlTotal1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTotal1.Location = new System.Drawing.Point(0, 135);
            this.pnlTotal1.Name = "pnlTotal1";
            this.pnlTotal1.Size = new System.Drawing.Size(165, 19);
            this.pnlTotal1.TabIndex = 1;
            // 
            // pnlNDC
            // 
            this.pnlNDC.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlNDC.Controls.Add(this.lblNDC);
            this.pnlNDC.Controls.Add(this.lblNDCStatic);
            this.pnlNDC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNDC.Location = new System.Drawing.Point(0, 154);
            this.pnlNDC.Name = "pnlNDC";
            this.pnlNDC.Size = new System.Drawing.Size(165, 36);
            this.pnlNDC.TabIndex = 0;
            // 
            // pnlShippingFootnote
            // 
            this.pnlShippingFootnote.Controls.Add(this.label1);
            this.pnlShippingFootnote.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlShippingFootnote.Location = new System.Drawing.Point(0, 190);
            this.pnlShippingFootnote.Name = "pnlShippingFootnote";
            this.pnlShippingFootnote.Size = new System.Drawing.Size(165, 24);
            this.pnlShippingFootnote.TabIndex = 35;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Arial", 7F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "* Shipping will be billed separately to your Contoso shipping account";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // ctlPricePanel
            // 
            this.Controls.Add(this.pnlShippingFootnote);
            this.Controls.Add(this.pnlNDC);
            this.Controls.Add(this.pnlTotal1);
            this.Controls.Add(this.pnlTax1);
            this.Controls.Add(this.pnlPacking);
            this.Controls.Add(this.pnlShipping);
            this.Controls.Add(this.pnlSubTotal);
            this.Controls.Add(this.pnlMPP);
            this.Controls.Add(this.pnlPromo);
            this.Controls.Add(this.pnlVolumeDiscount);
            this.Controls.Add(this.pnlOrder);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ctlPricePanel";
            this.Size = new System.Drawing.Size(165, 220);
            this.pnlOrder.ResumeLayout(false);
            this.pnlVolumeDiscount.ResumeLayout(false);
            this.pnlPromo.ResumeLayout(false);
            this.pnlMPP.ResumeLayout(false);
            this.pnlSubTotal.ResumeLayout(false);
            this.pnlShipping.ResumeLayout(false);
            this.pnlPacking.ResumeLayout(false);
            this.pnlTax1.ResumeLayout(false);
            this.pnlTotal1.ResumeLayout(false);
            this.pnlNDC.ResumeLayout(false);
            this.pnlShippingFootnote.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Functions
        /// <summary>
        /// Hooks the label's TextChanged event, so any text written to it, whether by a binding or
        /// by code, is reparsed and reformatted. A null label is ignored.
        /// </summary>
        protected void RegisterCurrencyLabel(Label labelControl) {
            if(labelControl == null) return;

			labelControl.TextChanged += new System.EventHandler(this.handleCurrencyTextChanged);
        }

        /// <summary>
        /// Registers all nine amount labels. lblNDC is left out because it holds a code rather than
        /// an amount.
        /// </summary>
        private void Setup() {
            RegisterCurrencyLabel(lblOrderPrice);
            RegisterCurrencyLabel(lblVolumeDiscount);
            RegisterCurrencyLabel(lblPromoDiscount);
            RegisterCurrencyLabel(lblMPPDiscount);
            RegisterCurrencyLabel(lblShippingPrice);
            RegisterCurrencyLabel(lblPackingPrice);
            RegisterCurrencyLabel(lblSubtotal);
            RegisterCurrencyLabel(lblTaxPrice);
            RegisterCurrencyLabel(lblTotalPrice);
        }

        /// <summary>
        /// A control can hold only one binding for a given property, so adding a second "Text"
        /// binding would throw. This clearing must run before SetupBindings each time Order is
        /// reassigned.
        /// </summary>
        private void ClearBindings() {
            lblOrderPrice.DataBindings.Clear();
            lblVolumeDiscount.DataBindings.Clear();
            lblPromoDiscount.DataBindings.Clear();
            lblMPPDiscount.DataBindings.Clear();
            lblShippingPrice.DataBindings.Clear();
            lblPackingPrice.DataBindings.Clear();
            lblTaxPrice.DataBindings.Clear();
            lblSubtotal.DataBindings.Clear();
            lblTotalPrice.DataBindings.Clear();
            lblNDC.DataBindings.Clear();
        }

        private void SetupBindings() {
            if(this.Order == null) return;
            
            // The four print-price rows bind straight to the shipment by dotted path. The rows
            // below bind to this control's Filter properties instead.
            Binding b = lblOrderPrice.DataBindings.Add("Text", this.Shipment, "PrintPrice.PrintSubtotal");
            b.Format += new System.Windows.Forms.ConvertEventHandler(this.b_FormatPriceSpace);

            b = lblVolumeDiscount.DataBindings.Add("Text", this.Shipment, "PrintPrice.VolumeDiscount");
            b.Format += new System.Windows.Forms.ConvertEventHandler(this.b_FormatDiscountPriceSpace);

            b = lblPromoDiscount.DataBindings.Add("Text", this.Shipment, "PrintPrice.PromoDiscount");
            b.Format += new System.Windows.Forms.ConvertEventHandler(this.b_FormatDiscountPriceSpace);

            b = lblMPPDiscount.DataBindings.Add("Text", this.Shipment, "PrintPrice.MPPDiscount");
            b.Format += new System.Windows.Forms.ConvertEventHandler(this.b_FormatDiscountPriceSpace);

            // When a third-party estimate is above zero, the Shipping row shows it and the Packing
            // row shows DeliveryPrice. Otherwise the two are swapped. For example, with an
            // estimate of 12.50 and a delivery price of 3.00, Shipping shows 12.50 and Packing
            // shows 3.00.
            if( this.Shipment.DeliveryPrice.EstThirdPartyDeliveryPrice > 0 ){
                b = lblShippingPrice.DataBindings.Add("Text", this, "FilterEstThirdPartyDeliveryPrice");
                b.Format += new System.Windows.Forms.ConvertEventHandler(this.b_FormatPriceSpace);

                b = lblPackingPrice.DataBindings.Add("Text", this, "FilterDeliveryPrice");
                b.Format += new System.Windows.Forms.ConvertEventHandler(this.b_FormatPriceSpace);
            }
            else{
                b = lblShippingPrice.DataBindings.Add("Text", this, "FilterDeliveryPrice");
                b.Format += new System.Windows.Forms.ConvertEventHandler(this.b_FormatPriceSpace);

                b = lblPackingPrice.DataBindings.Add("Text", this, "FilterEstThirdPartyDeliveryPrice");
                b.Format += new System.Windows.Forms.ConvertEventHandler(this.b_FormatPriceSpace);
            }
            

            b = lblTaxPrice.DataBindings.Add("Text", this, "FilterCalcTax");
            b.Format += new System.Windows.Forms.ConvertEventHandler(this.b_FormatPriceSpace);

            b = lblSubtotal.DataBindings.Add("Text", this, "FilterSubtotalValue");
            b.Format += new System.Windows.Forms.ConvertEventHandler(this.b_FormatPriceSpace);

            b = lblTotalPrice.DataBindings.Add("Text", this, "FilterTotalValue");
            b.Format += new System.Windows.Forms.ConvertEventHandler(this.b_FormatPriceSpace);

            // No Format handler and no currency registration, so the discount code appears exactly
            // as stored.
            b = lblNDC.DataBindings.Add("Text", this._order.BillingInfo, "DiscountCode");
        }

        // Set the text to formatted currency values, or TBD if the value is negative
        protected virtual void handleCurrencyTextChanged(Object sender, EventArgs e) {
            Label labelControl = sender as Label;
            if(labelControl == null) return;

            Decimal parsedValue;
            try{
                // Text that fails to parse falls back to the MinValue sentinel and is left
                // unchanged. Parsing fails on empty text, "TBD" and text carrying a "$", because
                // the default number style allows no currency symbol. This also ends the loop:
                // setting Text below raises TextChanged again, and the second pass cannot parse
                // "$…".
                parsedValue = Decimal.Parse(labelControl.Text);
            }
            catch(Exception){
                parsedValue = Decimal.MinValue;
            }

            if(parsedValue > Decimal.MinValue) {
                // The three format sections cover positive, negative and zero values. For example,
                // "1234.5" becomes "$1,234.50", "-3" becomes "TBD", and "0" becomes "$0.00".
                labelControl.Text = parsedValue.ToString("$#,###,##0.00;TBD;$#,###,##0.00");
            }
        }

        private void b_FormatPriceSpace(object sender, System.Windows.Forms.ConvertEventArgs e){
            // Formats through GUIFormat, then appends two spaces so the right-aligned figure sits
            // slightly in from the label's edge.
            GUIFormat.b_FormatPrice(sender, e);
            e.Value = e.Value + "  ";
        }

        private void b_FormatDiscountPriceSpace(object sender, System.Windows.Forms.ConvertEventArgs e){
            GUIFormat.b_FormatDiscountPrice(sender, e);
            e.Value = e.Value + "  ";
        }

        #endregion
        
        /// <summary>
        /// The order whose first shipment supplies every amount. The setter rebinds only for a
        /// non-null value; assigning null keeps the previous bindings and row visibility.
        /// </summary>
        private IOrder _order;
        public IOrder Order {
            get{ return _order; }
            set{ 
                _order = value; 
                if (_order != null){
                    ClearBindings();
                    SetupBindings();

                    // Each optional row shows only when its amount is nonzero. For example, a
                    // promo discount of 0 hides pnlPromo.
                    this.pnlNDC.Visible = _order.BillingInfo.DiscountCode != string.Empty;
                    this.pnlVolumeDiscount.Visible = this.Shipment.PrintPrice.VolumeDiscount != 0;
                    this.pnlPromo.Visible = this.Shipment.PrintPrice.PromoDiscount != 0;
                    this.pnlMPP.Visible = this.Shipment.PrintPrice.MPPDiscount != 0;
                    this.pnlPacking.Visible = this.Shipment.DeliveryPrice.EstThirdPartyDeliveryPrice != 0;
                    this.pnlShippingFootnote.Visible = this.Shipment.DeliveryPrice.EstThirdPartyDeliveryPrice != 0;
                    // The asterisk ties the Shipping label to the footnote row, and both appear
                    // only when a third-party estimate is present.
                    this.lblShippingStatic.Text = this.Shipment.DeliveryPrice.EstThirdPartyDeliveryPrice != 0 ? "*Shipping" : "Shipping";
                }
            }
        }

        public IShipment Shipment {
            // Requires a non-null order whose Shipments can be cast to IList and has at least one
            // element. The result is null if element 0 is not an IShipment.
            get { return ((IList)_order.Shipments)[0] as IShipment; }
        }

        #region Filter properties
        /// <summary>
        /// Combined tax is delivery tax plus print tax. For example, 1.00 + 8.00 shows as 9.00.
        /// </summary>
        public decimal FilterCalcTax {
            get {return this.Shipment.DeliveryPrice.DeliveryTax + this.Shipment.PrintPrice.PrintTax;}
        }

        // DeliveryPrice implements these two explicitly, so a binding path through the shipment can't reach them.
        public decimal FilterDeliveryPrice {
            get { return this.Shipment.DeliveryPrice.DeliveryPrice; }
        }

        public decimal FilterEstThirdPartyDeliveryPrice {
            get { return this.Shipment.DeliveryPrice.EstThirdPartyDeliveryPrice; }
        }

        /// <summary>
        /// The subtotal is the print price alone, with no delivery or tax added.
        /// </summary>
        public decimal FilterSubtotalValue {
            get { return this.Shipment.PrintPrice.PrintPrice; }
        }

        /// <summary>
        /// Adds print price, both taxes and DeliveryPrice; the third-party estimate is not
        /// included. For example, 100 + 1 + 8 + 5 = 114.
        /// </summary>
        public decimal FilterTotalValue {
            get { return this.FilterSubtotalValue + this.Shipment.DeliveryPrice.DeliveryTax + this.Shipment.PrintPrice.PrintTax + this.Shipment.DeliveryPrice.DeliveryPrice; }
        }
        #endregion


        #region Event Handlers

        /// <summary>
        /// Raised by txtPromoCode_TextChanged with this control as sender and null event args.
        /// </summary>
        public System.EventHandler PriceChangeTriggerHandler;
        private delegate void PriceChangeTrigger();

        /// <summary>
        /// Passes null EventArgs, so subscribers must not read e.
        /// </summary>
        private void txtPromoCode_TextChanged(object sender, System.EventArgs e){
            if( PriceChangeTriggerHandler != null )
                PriceChangeTriggerHandler( this, null );
        }
        #endregion




        /// <summary>
        /// Toggles only the two labels inside pnlNDC, while the Order setter toggles the panel
        /// itself. The labels are seen only when both are visible.
        /// </summary>
        public void setNDC(bool on) {
            this.lblNDC.Visible = on;
            this.lblNDCStatic.Visible = on;
        }

        private void label1_Click(object sender, EventArgs e) {

        }
    
    }
}
