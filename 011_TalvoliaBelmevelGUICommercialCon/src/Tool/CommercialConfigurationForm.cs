/*
 * A fixed-size main window that shows the object held by
 * CommercialConfigurationController.Instance.MappedFields in a property grid, where the user edits
 * it. Main starts the form on a single-threaded apartment thread, as Windows Forms requires. The
 * File menu handlers pass the form to Mediator.Instance, which runs the file dialogs and message
 * boxes. After every open, the grid is re-bound to the object the Mediator returns. The View menu
 * expands or collapses every grid row, and the link label opens the credit card number dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration.Tool
{
	public class CommercialConfigurationForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PropertyGrid ctlPropertyGrid;
    private System.Windows.Forms.LinkLabel lnkCreditCard;
    private System.Windows.Forms.PictureBox pcbSecurity;
    private System.Windows.Forms.MainMenu mnuMain;
    private System.Windows.Forms.MenuItem mnuFile;
    private System.Windows.Forms.MenuItem mnuOpen;
    private System.Windows.Forms.MenuItem mnuFileOpenUser;
    private System.Windows.Forms.MenuItem mnuFileOpenApplication;
    private System.Windows.Forms.MenuItem mnuFileOpenCustom;
    private System.Windows.Forms.MenuItem mnuFileSave;
    private System.Windows.Forms.MenuItem mnuFileSaveUser;
    private System.Windows.Forms.MenuItem mnuFileSaveApplication;
    private System.Windows.Forms.MenuItem mnuFileSaveCustom;
    private System.Windows.Forms.MenuItem mnuFileSep1;
    private System.Windows.Forms.MenuItem mnuFileExit;
    private System.Windows.Forms.MenuItem mnuView;
    private System.Windows.Forms.MenuItem mnuViewExpand;
    private System.Windows.Forms.MenuItem mnuViewCollapse;

		[STAThread]
		static void Main() 
		{
			Application.Run(new CommercialConfigurationForm());
		}

		public CommercialConfigurationForm()
		{
			InitializeComponent();
			// Binding has to come after InitializeComponent, because the grid does not exist
			// before it; edits in the grid set properties directly on the controller's shared
			// object.
			ctlPropertyGrid.SelectedObject = CommercialConfigurationController.Instance.MappedFields;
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
		/// <summary>
		/// Builds the controls and menus; LinkArea(59, 10) makes only the ten characters starting
		/// at index 59 clickable, which are the words "Click here".
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CommercialConfigurationForm));
      this.ctlPropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.lnkCreditCard = new System.Windows.Forms.LinkLabel();
      this.pcbSecurity = new System.Windows.Forms.PictureBox();
      this.mnuMain = new System.Windows.Forms.MainMenu();
      this.mnuFile = new System.Windows.Forms.MenuItem();
      this.mnuOpen = new System.Windows.Forms.MenuItem();
      this.mnuFileOpenUser = new System.Windows.Forms.MenuItem();
      this.mnuFileOpenApplication = new System.Windows.Forms.MenuItem();
      this.mnuFileOpenCustom = new System.Windows.Forms.MenuItem();
      this.mnuFileSave = new System.Windows.Forms.MenuItem();
      this.mnuFileSaveUser = new System.Windows.Forms.MenuItem();
      this.mnuFileSaveApplication = new System.Windows.Forms.MenuItem();
      this.mnuFileSaveCustom = new System.Windows.Forms.MenuItem();
      this.mnuFileSep1 = new System.Windows.Forms.MenuItem();
      this.mnuFileExit = new System.Windows.Forms.MenuItem();
      this.mnuView = new System.Windows.Forms.MenuItem();
      this.mnuViewExpand = new System.Windows.Forms.MenuItem();
      this.mnuViewCollapse = new System.Windows.Forms.MenuItem();
      this.SuspendLayout();
      // 
      // ctlPropertyGrid
      // 
      this.ctlPropertyGrid.CommandsVisibleIfAvailable = true;
      this.ctlPropertyGrid.LargeButtons = false;
      this.ctlPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.ctlPropertyGrid.Location = new System.Drawing.Point(11, 11);
      this.ctlPropertyGrid.Name = "ctlPropertyGrid";
      this.ctlPropertyGrid.Size = new System.Drawing.Size(400, 399);
      this.ctlPropertyGrid.TabIndex = 0;
      this.ctlPropertyGrid.Text = "PropertyGrid";
      this.ctlPropertyGrid.ToolbarVisible = false;
      this.ctlPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.ctlPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // lnkCreditCard
      // 
      this.lnkCreditCard.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lnkCreditCard.LinkArea = new System.Windows.Forms.LinkArea(59, 10);
      this.lnkCreditCard.Location = new System.Drawing.Point(41, 421);
      this.lnkCreditCard.Name = "lnkCreditCard";
      this.lnkCreditCard.Size = new System.Drawing.Size(370, 28);
      this.lnkCreditCard.TabIndex = 7;
      this.lnkCreditCard.TabStop = true;
      this.lnkCreditCard.Text = "File, Print PriraVik Kinko\'s encrypts credit card numbers. Click here to set or clear " +
        "the default credit card number.";
      this.lnkCreditCard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCreditCard_LinkClicked);
      // 
      // pcbSecurity
      // 
      this.pcbSecurity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.pcbSecurity.Image = ((System.Drawing.Image)(resources.GetObject("pcbSecurity.Image")));
      this.pcbSecurity.Location = new System.Drawing.Point(11, 421);
      this.pcbSecurity.Name = "pcbSecurity";
      this.pcbSecurity.Size = new System.Drawing.Size(24, 24);
      this.pcbSecurity.TabIndex = 6;
      this.pcbSecurity.TabStop = false;
      // 
      // mnuMain
      // 
      this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                            this.mnuFile,
                                                                            this.mnuView});
      // 
      // mnuFile
      // 
      this.mnuFile.Index = 0;
      this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                            this.mnuOpen,
                                                                            this.mnuFileSave,
                                                                            this.mnuFileSep1,
                                                                            this.mnuFileExit});
      this.mnuFile.Text = "File";
      // 
      // mnuOpen
      // 
      this.mnuOpen.Index = 0;
      this.mnuOpen.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                            this.mnuFileOpenUser,
                                                                            this.mnuFileOpenApplication,
                                                                            this.mnuFileOpenCustom});
      this.mnuOpen.Text = "Open";
      // 
      // mnuFileOpenUser
      // 
      this.mnuFileOpenUser.Index = 0;
      this.mnuFileOpenUser.Text = "From User Folder";
      this.mnuFileOpenUser.Click += new System.EventHandler(this.mnuFileOpenUser_Click);
      // 
      // mnuFileOpenApplication
      // 
      this.mnuFileOpenApplication.Index = 1;
      this.mnuFileOpenApplication.Text = "From Application Folder";
      this.mnuFileOpenApplication.Click += new System.EventHandler(this.mnuFileOpenApplication_Click);
      // 
      // mnuFileOpenCustom
      // 
      this.mnuFileOpenCustom.Index = 2;
      this.mnuFileOpenCustom.Text = "From…";
      this.mnuFileOpenCustom.Click += new System.EventHandler(this.mnuFileOpenCustom_Click);
      // 
      // mnuFileSave
      // 
      this.mnuFileSave.Index = 1;
      this.mnuFileSave.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                this.mnuFileSaveUser,
                                                                                this.mnuFileSaveApplication,
                                                                                this.mnuFileSaveCustom});
      this.mnuFileSave.Text = "Save";
      // 
      // mnuFileSaveUser
      // 
      this.mnuFileSaveUser.Index = 0;
      this.mnuFileSaveUser.Text = "To User Folder";
      this.mnuFileSaveUser.Click += new System.EventHandler(this.mnuFileSaveUser_Click);
      // 
      // mnuFileSaveApplication
      // 
      this.mnuFileSaveApplication.Index = 1;
      this.mnuFileSaveApplication.Text = "To Application Folder";
      this.mnuFileSaveApplication.Click += new System.EventHandler(this.mnuFileSaveApplication_Click);
      // 
      // mnuFileSaveCustom
      // 
      this.mnuFileSaveCustom.Index = 2;
      this.mnuFileSaveCustom.Text = "To…";
      this.mnuFileSaveCustom.Click += new System.EventHandler(this.mnuFileSaveCustom_Click);
      // 
      // mnuFileSep1
      // 
      this.mnuFileSep1.Index = 2;
      this.mnuFileSep1.Text = "-";
      // 
      // mnuFileExit
      // 
      this.mnuFileExit.Index = 3;
      this.mnuFileExit.Text = "Exit";
      this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
      // 
      // mnuView
      // 
      this.mnuView.Index = 1;
      this.mnuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                            this.mnuViewExpand,
                                                                            this.mnuViewCollapse});
      this.mnuView.Text = "View";
      // 
      // mnuViewExpand
      // 
      this.mnuViewExpand.Index = 0;
      this.mnuViewExpand.Text = "Expand All";
      this.mnuViewExpand.Click += new System.EventHandler(this.mnuViewExpand_Click);
      // 
      // mnuViewCollapse
      // 
      this.mnuViewCollapse.Index = 1;
      this.mnuViewCollapse.Text = "Collapse All";
      this.mnuViewCollapse.Click += new System.EventHandler(this.mnuViewCollapse_Click);
      // 
      // CommercialConfigurationForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(423, 461);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.lnkCreditCard,
                                                                  this.pcbSecurity,
                                                                  this.ctlPropertyGrid});
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Menu = this.mnuMain;
      this.Name = "CommercialConfigurationForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "File, Print PriraVik Kinko\'s (SM) Commercial Configuration";
      this.ResumeLayout(false);
    }
		#endregion

    private void lnkCreditCard_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      Mediator.Instance.SetCreditCardNo(this);
    }

    private void mnuFileOpenUser_Click(object sender, System.EventArgs e)
    {
      // The grid is re-bound after every open, even a failed or cancelled one, so it shows
      // whatever MappedFields holds afterwards.
      ctlPropertyGrid.SelectedObject = Mediator.Instance.OpenUser(this);
    }

    private void mnuFileOpenApplication_Click(object sender, System.EventArgs e)
    {
      ctlPropertyGrid.SelectedObject = Mediator.Instance.OpenApplication(this);
    }

    private void mnuFileOpenCustom_Click(object sender, System.EventArgs e)
    {
      ctlPropertyGrid.SelectedObject = Mediator.Instance.Open(this);
    }

    private void mnuFileSaveUser_Click(object sender, System.EventArgs e)
    {
      Mediator.Instance.SaveUser(this);
    }

    private void mnuFileSaveApplication_Click(object sender, System.EventArgs e)
    {
      Mediator.Instance.SaveApplication(this);
    }

    private void mnuFileSaveCustom_Click(object sender, System.EventArgs e)
    {
      Mediator.Instance.Save(this);
    }

    private void mnuFileExit_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void mnuViewExpand_Click(object sender, System.EventArgs e)
    {
      ctlPropertyGrid.ExpandAllGridItems();
    }

    private void mnuViewCollapse_Click(object sender, System.EventArgs e)
    {
      ctlPropertyGrid.CollapseAllGridItems();
    }
	}
}
