/*
 * Modal dialog that collects a credit card number and an editable flag; Mediator.SetCreditCardNo
 * reads both through CreditCardNo and Editable once the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace Talvolia.Belmevel.GUI.CommercialConfiguration.Tool
{
	internal class CreditCardForm : System.Windows.Forms.Form
	{
    private System.Windows.Forms.Label lblCreditCard;
    private System.Windows.Forms.TextBox txtCreditCard;
    private System.Windows.Forms.CheckBox ckbEditable;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.ComponentModel.Container components = null;

    public CreditCardForm()
    {
      InitializeComponent();
    }


    protected override void Dispose( bool disposing )
    {
      if (disposing)
	{
	  if(components != null)
	    {
	      components.Dispose();
	    }
	}
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// The OK and Cancel buttons carry DialogResult values and are set as AcceptButton and
    /// CancelButton, so Enter closes the dialog with OK and Esc closes it with Cancel; the checkbox
    /// starts checked.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblCreditCard = new System.Windows.Forms.Label();
      this.txtCreditCard = new System.Windows.Forms.TextBox();
      this.ckbEditable = new System.Windows.Forms.CheckBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblCreditCard
      // 
      this.lblCreditCard.Location = new System.Drawing.Point(11, 11);
      this.lblCreditCard.Name = "lblCreditCard";
      this.lblCreditCard.Size = new System.Drawing.Size(200, 14);
      this.lblCreditCard.TabIndex = 0;
      this.lblCreditCard.Text = "Credit card number:";
      // 
      // txtCreditCard
      // 
      this.txtCreditCard.Location = new System.Drawing.Point(11, 27);
      this.txtCreditCard.Name = "txtCreditCard";
      this.txtCreditCard.Size = new System.Drawing.Size(200, 21);
      this.txtCreditCard.TabIndex = 1;
      this.txtCreditCard.Text = "";
      // 
      // ckbEditable
      // 
      this.ckbEditable.Checked = true;
      this.ckbEditable.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ckbEditable.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.ckbEditable.Location = new System.Drawing.Point(11, 54);
      this.ckbEditable.Name = "ckbEditable";
      this.ckbEditable.Size = new System.Drawing.Size(200, 16);
      this.ckbEditable.TabIndex = 2;
      this.ckbEditable.Text = "Editable in File, Print PriraVik Kinko\'s";
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnOK.Location = new System.Drawing.Point(222, 27);
      this.btnOK.Name = "btnOK";
      this.btnOK.TabIndex = 5;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnCancel.Location = new System.Drawing.Point(222, 56);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // CreditCardForm
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(309, 91);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.btnCancel,
                                                                  this.btnOK,
                                                                  this.ckbEditable,
                                                                  this.txtCreditCard,
                                                                  this.lblCreditCard});
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CreditCardForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Set or Clear Credit Card Number";
      this.ResumeLayout(false);
    }
    #endregion

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void btnOK_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Returns the raw text box contents without trimming; the caller does its own trimming.
    /// </summary>
    public string CreditCardNo
    {
      get
      {
	return txtCreditCard.Text;
      }
      set
      {
	txtCreditCard.Text = value;
      }
    }

    public bool Editable
    {
      get
      {
	return ckbEditable.Checked;
      }
      set
      {
	ckbEditable.Checked = value;
      }
    }
	}
}
