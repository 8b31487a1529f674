using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Talvolia.Belmevel.GUI.Controls;

namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
	/// <summary>
	/// Summary description for ctlPrintJobCell.
	/// </summary>
	public class ctlPrintJobCell : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox picItem;
		private Talvolia.Belmevel.GUI.Controls.EllipsisLabel lblPrintJobInfo;

		private PrintJobInfo PJData = new PrintJobInfo();

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ctlPrintJobCell()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Enable double buffering for my controls
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

		}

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
			// The base class is disposed whether or not disposing is true.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Data binding:  Property to return the underlying bound data object.
		/// This UI is given an entire row, but simply extracts what it
		/// requires to display.
		/// </summary>
		public PrintJobInfo PrintJobData
		{
			get
			{
				// This returns an empty PrintJobInfo until a value is assigned, not null.
				return PJData;
			}

			set
			{
				// A null value throws on the next line. Changing fields of the stored object later
				// does not refresh the icon or the text; the object must be assigned again.
				PJData = value;
				picItem.Image = PJData.imgIcon;
				lblPrintJobInfo.Text = PJData.Desc;
			}
		}

		/// <summary>
		/// Return the property on the custom type we want to use to
		/// populate the list box.
		/// </summary>
		public string PropertyName
		{
			get
			{
				// This must match the name of the PrintJobData property exactly, or binding by
				// name will not find it.
				return "PrintJobData";
			}
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.picItem = new System.Windows.Forms.PictureBox();
			this.lblPrintJobInfo = new Talvolia.Belmevel.GUI.Controls.EllipsisLabel();
			this.SuspendLayout();
			// 
			// picItem
			// 
			this.picItem.Location = new System.Drawing.Point(0, 4);
			this.picItem.Name = "picItem";
			this.picItem.Size = new System.Drawing.Size(16, 16);
			this.picItem.TabIndex = 0;
			this.picItem.TabStop = false;
			// 
			// lblPrintJobInfo
			// 
			this.lblPrintJobInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblPrintJobInfo.Location = new System.Drawing.Point(40, 5);
			this.lblPrintJobInfo.Name = "lblPrintJobInfo";
			this.lblPrintJobInfo.Size = new System.Drawing.Size(184, 14);
			this.lblPrintJobInfo.TabIndex = 1;
			this.lblPrintJobInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ctlPrintJobCell
			// 
			this.Controls.Add(this.lblPrintJobInfo);
			this.Controls.Add(this.picItem);
			this.Name = "ctlPrintJobCell";
			this.Size = new System.Drawing.Size(232, 24);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
