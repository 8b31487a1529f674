// Stand-in for mdobler.XPCommonControls.XPLine (the XPCommonControls library, which can't be had
// here): a control that draws an etched horizontal line across its middle.
using System.Drawing;
using System.Windows.Forms;

namespace mdobler.XPCommonControls
{
	public class XPLine : Control
	{
		public XPLine()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int y = ClientRectangle.Height / 2;
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, ClientRectangle.Width, y);
			e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, ClientRectangle.Width, y + 1);
		}
	}
}
