using System;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.Controls
{
	/// <summary>
	/// This custom control will wrap it's text with "..." if it's too big for it's container
	/// </summary>
	public class EllipsisLabel : System.Windows.Forms.Label
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EllipsisLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Additional Code
		private void InitializeComponent()
		{
		}
		#endregion

		protected override void OnPaint( System.Windows.Forms.PaintEventArgs e )
		{
			int w;
			// Disabled labels draw in the system gray text colour instead of ForeColor.
			Color clrText = (Color)(base.Enabled ? this.ForeColor : SystemColors.GrayText);
			using ( Brush brText = new SolidBrush(clrText) )
			{
				StringFormat sfFormat = StringFormat.GenericDefault;
				
				string strTextOut = this.Text;

				// Calculate where the ellipsis needs to be placed
				e.Graphics.MeasureString( this.Text, this.Font, new SizeF((float)base.Width, (float)base.Height), sfFormat, out w, out int h );

				if ( w < this.Text.Length ) //Ellpsis (...) must be placed
				{
					// One fitted character is dropped to make room for the ellipsis. Max keeps the
					// length at zero or more when w is 0 or 1, so the label can show just the
					// ellipsis.
					strTextOut = this.Text.Substring( 0, Math.Max( 0, w - 1 ) );
					strTextOut += "\x2026";
				}
				e.Graphics.DrawString( strTextOut, this.Font, brText, new RectangleF(0, 0, base.Bounds.Width, base.Bounds.Height));
			}
		}
		#endregion
	}
}
