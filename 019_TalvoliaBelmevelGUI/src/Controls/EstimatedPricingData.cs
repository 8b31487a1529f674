/*
 * Shows a shipment's estimated printing, binding and discounted total prices as right-aligned
 * currency labels beside fixed captions, above a one-line disclaimer. Assigning a non-null
 * Shipment binds the three value labels to nested properties of its EstimatedPrintPrice, and each
 * binding's Format handler turns the decimal into a currency string. Refresh writes the same
 * strings directly from the current values. Whenever the total label's text changes, the
 * right-hand panel is resized to fit it, and the docked left panel fills what remains.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.GUI.Controls
{
	/// <summary>
	/// Summary description for EstimatedPricingData.
	/// </summary>
	public class EstimatedPricingData : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lbEstimateDisclaimer;
		/// <summary> 
		/// The shipment which will be data bound to this control.
		/// </summary>
		private IShipment _shipment = null;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Label lbEstimate;
		private System.Windows.Forms.Label lbEstimateBinding;
		private System.Windows.Forms.Label lbEstimatePrinting;
		private System.Windows.Forms.Panel panelToCreateSpaceAndAlignPriceWithBottomText;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lbEstimatedPrice;
		private System.Windows.Forms.Label lbEstimatedBindingPrice;
		private System.Windows.Forms.Label lbEstimatedPrintingPrice;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EstimatedPricingData()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			//This line does optimized drawing, which means it paints the control off the screen
			//and then puts it on the screen after it's completed. 
			this.SetStyle(ControlStyles.UserPaint 
				| ControlStyles.DoubleBuffer
				| ControlStyles.AllPaintingInWmPaint
				, true);
			// Hooked after InitializeComponent, so the design-time "$0.00" text does not cause a
			// resize; only later text changes, from bindings or Refresh, do.
			this.lbEstimate.TextChanged += new System.EventHandler(this.lbEstimate_TextChanged);
			// Docking is applied from the back of the z-order forward, so sending the 6-pixel
			// spacer to the back lets it claim the right edge of panelRight before the top-docked
			// labels take the remaining width.
			this.panelToCreateSpaceAndAlignPriceWithBottomText.SendToBack();
		}

		public IShipment Shipment
		{
			get
			{
				return this._shipment;
			}
			set
			{
				this._shipment = value; 
				// A null shipment only clears the field; bindings made for an earlier shipment
				// stay as they are.
				if (this._shipment != null)
				{
					this.SetBindings();
				}
			}
		}

		private void SetBindings()
		{
			// Clearing first lets Shipment be assigned again, since adding a second binding for
			// the same "Text" property to the collection throws.
			this.lbEstimate.DataBindings.Clear();
			Binding b = this.lbEstimate.DataBindings.Add("Text", this._shipment, "EstimatedPrintPrice.EstimatedDiscountedCost");  
			b.Format += new ConvertEventHandler(b_FormatPriceAsterick);

			this.lbEstimatePrinting.DataBindings.Clear();
			b = this.lbEstimatePrinting.DataBindings.Add("Text", this._shipment, "EstimatedPrintPrice.EstimatedPrintingCost");
			b.Format += new ConvertEventHandler(b_FormatPrice);

			this.lbEstimateBinding.DataBindings.Clear();
			b = this.lbEstimateBinding.DataBindings.Add("Text", this._shipment, "EstimatedPrintPrice.EstimatedBindingCost");
			b.Format += new ConvertEventHandler(b_FormatPrice);
		}

		public override void Refresh()
		{
			// Each value falls back to zero when either the shipment or its EstimatedPrintPrice is
			// null, so Refresh can run before any shipment is set.
			IEstimatedPrintPrice estimatedPrintPrice = (this._shipment != null) ? this._shipment.EstimatedPrintPrice : null;

			decimal estimatedCost = (estimatedPrintPrice != null) ? estimatedPrintPrice.EstimatedDiscountedCost : 0.0M;
			decimal estimatedPrintingCost = (estimatedPrintPrice != null) ? estimatedPrintPrice.EstimatedPrintingCost : 0.0M;
			decimal estimatedBindingCost = (estimatedPrintPrice != null) ? estimatedPrintPrice.EstimatedBindingCost : 0.0M;

			// The third section of the format string prints exactly zero as "TBD". Negative
			// amounts use the second section, which has no minus sign, so -5 prints as "$5.00".
			// 1234.5 prints as "$1,234.50".
			this.lbEstimate.Text = estimatedCost.ToString("$#,###,##0.00;$#,###,##0.00;TBD");
			this.lbEstimatePrinting.Text = estimatedPrintingCost.ToString("$#,###,##0.00;$#,###,##0.00;TBD");
			this.lbEstimateBinding.Text = estimatedBindingCost.ToString("$#,###,##0.00;$#,###,##0.00;TBD");
			// Repaints the control and its children once the three texts are set.
			base.Refresh();
		}

		private void b_FormatPriceAsterick(object sender, ConvertEventArgs e)
		{
			// Formats the total exactly like the other two prices; afterwards e.Value already
			// holds the string.
			this.b_FormatPrice(sender, e);
			e.Value = e.Value.ToString();
		}

		private void b_FormatPrice(object sender, ConvertEventArgs e)
		{
			decimal amount = (decimal) e.Value;
			e.Value = amount.ToString("$#,###,##0.00;$#,###,##0.00;TBD");
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Additional Code
		private void InitializeComponent()
		{
			this.lbEstimateDisclaimer = new System.Windows.Forms.Label();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbEstimatedPrice = new System.Windows.Forms.Label();
			this.lbEstimatedBindingPrice = new System.Windows.Forms.Label();
			this.lbEstimatedPrintingPrice = new System.Windows.Forms.Label();
			this.panelRight = new System.Windows.Forms.Panel();
			this.lbEstimate = new System.Windows.Forms.Label();
			this.lbEstimateBinding = new System.Windows.Forms.Label();
			this.lbEstimatePrinting = new System.Windows.Forms.Label();
			this.panelToCreateSpaceAndAlignPriceWithBottomText = new System.Windows.Forms.Panel();
			this.panelLeft.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbEstimateDisclaimer
			// 
			this.lbEstimateDisclaimer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lbEstimateDisclaimer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbEstimateDisclaimer.Location = new System.Drawing.Point(0, 56);
			this.lbEstimateDisclaimer.Name = "lbEstimateDisclaimer";
			this.lbEstimateDisclaimer.Size = new System.Drawing.Size(432, 16);
			this.lbEstimateDisclaimer.TabIndex = 9;
			this.lbEstimateDisclaimer.Text = "Excluding Shipping and Tax";
			this.lbEstimateDisclaimer.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.panel1);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(368, 56);
			this.panelLeft.TabIndex = 15;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lbEstimatedPrice);
			this.panel1.Controls.Add(this.lbEstimatedBindingPrice);
			this.panel1.Controls.Add(this.lbEstimatedPrintingPrice);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(168, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 56);
			this.panel1.TabIndex = 0;
			// 
			// lbEstimatedPrice
			// 
			this.lbEstimatedPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbEstimatedPrice.Location = new System.Drawing.Point(56, 34);
			this.lbEstimatedPrice.Name = "lbEstimatedPrice";
			this.lbEstimatedPrice.Size = new System.Drawing.Size(144, 17);
			this.lbEstimatedPrice.TabIndex = 15;
			this.lbEstimatedPrice.Text = "Estimated Production Price:";
			this.lbEstimatedPrice.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lbEstimatedBindingPrice
			// 
			this.lbEstimatedBindingPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbEstimatedBindingPrice.Location = new System.Drawing.Point(65, 19);
			this.lbEstimatedBindingPrice.Name = "lbEstimatedBindingPrice";
			this.lbEstimatedBindingPrice.Size = new System.Drawing.Size(136, 15);
			this.lbEstimatedBindingPrice.TabIndex = 17;
			this.lbEstimatedBindingPrice.Text = "Estimated Binding Price:";
			this.lbEstimatedBindingPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbEstimatedPrintingPrice
			// 
			this.lbEstimatedPrintingPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbEstimatedPrintingPrice.Location = new System.Drawing.Point(72, 2);
			this.lbEstimatedPrintingPrice.Name = "lbEstimatedPrintingPrice";
			this.lbEstimatedPrintingPrice.Size = new System.Drawing.Size(128, 15);
			this.lbEstimatedPrintingPrice.TabIndex = 16;
			this.lbEstimatedPrintingPrice.Text = "Estimated Printing Price:";
			this.lbEstimatedPrintingPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelRight
			// 
			this.panelRight.Controls.Add(this.lbEstimate);
			this.panelRight.Controls.Add(this.lbEstimateBinding);
			this.panelRight.Controls.Add(this.lbEstimatePrinting);
			this.panelRight.Controls.Add(this.panelToCreateSpaceAndAlignPriceWithBottomText);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.DockPadding.Top = 3;
			this.panelRight.Location = new System.Drawing.Point(368, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(64, 56);
			this.panelRight.TabIndex = 20;
			// 
			// lbEstimate
			// 
			this.lbEstimate.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbEstimate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbEstimate.Location = new System.Drawing.Point(0, 37);
			this.lbEstimate.Name = "lbEstimate";
			this.lbEstimate.Size = new System.Drawing.Size(58, 17);
			this.lbEstimate.TabIndex = 20;
			this.lbEstimate.Text = "$0.00";
			this.lbEstimate.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbEstimateBinding
			// 
			this.lbEstimateBinding.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbEstimateBinding.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbEstimateBinding.Location = new System.Drawing.Point(0, 20);
			this.lbEstimateBinding.Name = "lbEstimateBinding";
			this.lbEstimateBinding.Size = new System.Drawing.Size(58, 17);
			this.lbEstimateBinding.TabIndex = 22;
			this.lbEstimateBinding.Text = "$0.00";
			this.lbEstimateBinding.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbEstimatePrinting
			// 
			this.lbEstimatePrinting.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbEstimatePrinting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbEstimatePrinting.Location = new System.Drawing.Point(0, 3);
			this.lbEstimatePrinting.Name = "lbEstimatePrinting";
			this.lbEstimatePrinting.Size = new System.Drawing.Size(58, 17);
			this.lbEstimatePrinting.TabIndex = 21;
			this.lbEstimatePrinting.Text = "$0.00";
			this.lbEstimatePrinting.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelToCreateSpaceAndAlignPriceWithBottomText
			// 
			this.panelToCreateSpaceAndAlignPriceWithBottomText.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelToCreateSpaceAndAlignPriceWithBottomText.Location = new System.Drawing.Point(58, 3);
			this.panelToCreateSpaceAndAlignPriceWithBottomText.Name = "panelToCreateSpaceAndAlignPriceWithBottomText";
			this.panelToCreateSpaceAndAlignPriceWithBottomText.Size = new System.Drawing.Size(6, 53);
			this.panelToCreateSpaceAndAlignPriceWithBottomText.TabIndex = 23;
			// 
			// EstimatedPricingData
			// 
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.lbEstimateDisclaimer);
			this.Name = "EstimatedPricingData";
			this.Size = new System.Drawing.Size(432, 72);
			this.panelLeft.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Measures with a Graphics taken from the total label's own handle, using that label's
		/// font.
		/// </summary>
		private void lbEstimate_TextChanged(object sender, System.EventArgs e)
		{
			System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(this.lbEstimate.Handle);
			System.Drawing.SizeF size = g.MeasureString(this.lbEstimate.Text, this.lbEstimate.Font);
			// Ten pixels are added to the measured width; a text measured at 47.6 pixels rounds to
			// 48, giving a 58-pixel panel.
			this.panelRight.Width = 10 + (int)System.Math.Round(size.Width);
		}
		#endregion
	}
}
