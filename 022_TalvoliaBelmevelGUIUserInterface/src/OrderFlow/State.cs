using System;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// One step of the order flow. Activating a state shows its form and routes the form's
	/// order flow events to the controller; the controller hands each event back to the active
	/// state, which decides the next state.
	/// </summary>
	public abstract class State
	{
		private Form _form;

		public State()
		{
		}

		/// <summary>
		/// The form this state shows, or null.
		/// </summary>
		public Form Form
		{
			get { return _form; }
		}

		/// <summary>
		/// Creates the form this state shows; null for a state without a form.
		/// </summary>
		protected virtual Form CreateForm(Controller controller)
		{
			return null;
		}

		public virtual void Activate(Controller controller)
		{
			_form = CreateForm(controller);
			if (_form != null)
			{
				OrderFlowEvents events = ((IOrderFlowForm)_form).OrderFlowEvents;
				events.Next += new EventHandler(controller.Next);
				events.Back += new EventHandler(controller.Back);
				events.Cancel += new EventHandler(controller.Cancel);
				events.Close += new EventHandler(controller.Close);
				_form.Show();
			}
		}

		public virtual void Deactivate(Controller controller)
		{
			if (_form != null)
			{
				OrderFlowEvents events = ((IOrderFlowForm)_form).OrderFlowEvents;
				events.Next -= new EventHandler(controller.Next);
				events.Back -= new EventHandler(controller.Back);
				events.Cancel -= new EventHandler(controller.Cancel);
				events.Close -= new EventHandler(controller.Close);
				_form.Close();
				_form = null;
			}
		}

		public virtual void Next(Controller controller)
		{
		}

		public virtual void Back(Controller controller)
		{
		}

		public virtual void Cancel(Controller controller)
		{
			controller.ActivateState(controller.ShutdownState);
		}

		public virtual void Close(Controller controller)
		{
			controller.ActivateState(controller.ShutdownState);
		}

		public virtual void Edit(Controller controller, int shipmentItemIndex)
		{
		}

		public virtual void Preview(Controller controller, int shipmentItemIndex)
		{
		}
	}
}
