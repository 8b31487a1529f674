/*
 * Modal dialog that lets the user pick one credit card from the shared CreditCards list,
 * converting between the list's ICreditCard items and the SimpleCreditCard values that
 * CreditCardEditor works with.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes;


namespace Talvolia.Belmevel.GUI.CommercialConfiguration.Tool
{
	public class CreditCardTypeForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.ComboBox cbCreditCard;

		public CreditCardTypeForm()
		{
			InitializeComponent();
      cbCreditCard.DataSource = CreditCards.SharedInstance;
			// Selects the first card by default, so the getter always has an item to convert; this
			// requires the shared list to hold at least one card.
			cbCreditCard.SelectedIndex = 0;
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
      this.label1 = new System.Windows.Forms.Label();
      this.cbCreditCard = new System.Windows.Forms.ComboBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(11, 11);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(100, 14);
      this.label1.TabIndex = 0;
      this.label1.Text = "Credit card:";
      // 
      // cbCreditCard
      // 
      this.cbCreditCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbCreditCard.Location = new System.Drawing.Point(11, 27);
      this.cbCreditCard.Name = "cbCreditCard";
      this.cbCreditCard.Size = new System.Drawing.Size(140, 21);
      this.cbCreditCard.TabIndex = 1;
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnOK.Location = new System.Drawing.Point(162, 11);
      this.btnOK.Name = "btnOK";
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "OK";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnCancel.Location = new System.Drawing.Point(162, 40);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "Cancel";
      // 
      // CreditCardTypeForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(248, 76);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.btnCancel,
                                                                  this.btnOK,
                                                                  this.cbCreditCard,
                                                                  this.label1});
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CreditCardTypeForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Select Credit Card";
      this.ResumeLayout(false);
    }
		#endregion


    public SimpleCreditCard CreditCard
    {
      get 
      {
        ICreditCard creditCard = (ICreditCard) cbCreditCard.SelectedItem;
        SimpleCreditCard returnValue = SimpleCreditCard.FromCreditCard(creditCard);
        return returnValue;
      }
      set
      {
        // The value must not be null; the converted card is selected through the combo box's own
        // lookup in the bound list.
        ICreditCard creditCard = value.ToCreditCard();
        cbCreditCard.SelectedItem = creditCard;
      }
    }
	}
}
