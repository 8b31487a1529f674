using System;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// The events an order flow form raises for the state that shows it. A form shown outside
	/// the flow has no subscriber, and firing then does nothing.
	/// </summary>
	public class OrderFlowEvents
	{
		const string EXIT_MESSAGE = "Are you sure you want to cancel this order?";
		const string EXIT_CAPTION = "Cancel Order";

		public event EventHandler Next;
		public event EventHandler Back;
		public event EventHandler Cancel;
		public event EventHandler Close;

		public void FireNextEvent(object sender)
		{
			if (Next != null)
			{
				Next(sender, EventArgs.Empty);
			}
		}

		public void FireBackEvent(object sender)
		{
			if (Back != null)
			{
				Back(sender, EventArgs.Empty);
			}
		}

		public void FireCancelEvent(object sender)
		{
			if (Cancel != null)
			{
				Cancel(sender, EventArgs.Empty);
			}
		}

		public void FireCloseEvent(object sender)
		{
			if (Close != null)
			{
				Close(sender, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Asks whether to leave the order; true to leave.
		/// </summary>
		public bool CheckExit(IWin32Window owner)
		{
			return MessageBox.Show(owner, EXIT_MESSAGE, EXIT_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}
	}
}
