/*
 * Draws a sub-heading as a left-docked, auto-sized label, then a spacer panel whose width sets the
 * gap, then an XPLine that fills the remaining width. Caption and Text both read and write the
 * label's text, and setting Font also copies it to the label. The control's height is forced to
 * the label's height on every resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.Controls
{
	/// <summary>
	/// Summary description for XPSubHeading.
	/// </summary>
	public class XPSubHeading : System.Windows.Forms.UserControl
	{
		private const int INIT_LINE_IDENT = 2;
		
		private System.Windows.Forms.Label LabelText;
		private System.Windows.Forms.Panel panelLineIdent;
		private mdobler.XPCommonControls.XPLine xpLine;

		private System.ComponentModel.Container components = null;

		public XPSubHeading()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			LabelText.Font = this.Font;
			// This runs after InitializeComponent, so it replaces the designer's 4-pixel spacer
			// width with 2.
			LineIdentWidth = INIT_LINE_IDENT;
		}

		#region Control properties
		
		public string Caption
		{
			get
			{
				return this.Text;
			}
			set
			{
				this.Text = value;
			}
		}

		public override string Text
		{
			get
			{
				return LabelText.Text;
			}
			set
			{
				LabelText.Text = value;
			}
		}

		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
				// The label auto-sizes, so a new font can change its height, which OnResize then
				// copies.
				LabelText.Font = value;
			}
		}

		public int LineIdentWidth
		{
			get
			{
				return panelLineIdent.Width;
			}
			set
			{
				panelLineIdent.Width = value;
			}
		}
		#endregion

		#region Event Handlers

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// Keeps the control exactly one label tall, whatever height a parent or the designer
			// asks for.
			this.Height = LabelText.Height;
		}

		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.LabelText = new System.Windows.Forms.Label();
			this.panelLineIdent = new System.Windows.Forms.Panel();
			this.xpLine = new mdobler.XPCommonControls.XPLine();
			this.SuspendLayout();
			// 
			// LabelText
			// 
			this.LabelText.AutoSize = true;
			this.LabelText.Dock = System.Windows.Forms.DockStyle.Left;
			this.LabelText.Location = new System.Drawing.Point(0, 0);
			this.LabelText.Name = "LabelText";
			this.LabelText.Size = new System.Drawing.Size(95, 16);
			this.LabelText.TabIndex = 0;
			this.LabelText.Text = "Sub Heading Text";
			// 
			// panelLineIdent
			// 
			this.panelLineIdent.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLineIdent.Location = new System.Drawing.Point(95, 0);
			this.panelLineIdent.Name = "panelLineIdent";
			this.panelLineIdent.Size = new System.Drawing.Size(4, 16);
			this.panelLineIdent.TabIndex = 3;
			// 
			// xpLine
			// 
			this.xpLine.BackColor = System.Drawing.SystemColors.Control;
			this.xpLine.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xpLine.Location = new System.Drawing.Point(99, 0);
			this.xpLine.Name = "xpLine";
			this.xpLine.Size = new System.Drawing.Size(221, 16);
			this.xpLine.TabIndex = 4;
			// 
			// XPSubHeading
			// 
			this.Controls.Add(this.xpLine);
			this.Controls.Add(this.panelLineIdent);
			this.Controls.Add(this.LabelText);
			this.Name = "XPSubHeading";
			this.Size = new System.Drawing.Size(320, 16);
			this.ResumeLayout(false);

		}
		#endregion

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
	}
}
