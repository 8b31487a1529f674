/*
 * Coordinates the order workflow's forms through a singleton that is created on first access.
 * Start hides every step form and shows only the document-option form. Preview and edit open new
 * modal forms for a given item index. Both cancelling and closing end up calling
 * OrderCancelledHandler, so listeners attached there react to either.
 */
namespace Talvolia.Belmevel.GUI.UserInterface
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;
	using Talvolia.Belmevel.BO.Classes;
	using Talvolia.Belmevel.BO.Interfaces;
	using Talvolia.Belmevel.Configuration;
	using Talvolia.Belmevel.Exceptions;
	using Talvolia.Belmevel.GUI.CommercialConfiguration;
	using Talvolia.Belmevel.GUI.SingleInstanceFramework;

	/// <summary>
	/// Initializes the forms for workflow, instantiates managers and interrelationships, and assigns tasks.
	/// Singleton is provided since this has references from all the forms.
	/// </summary>
	public class UIFlow
	{
		private static UIFlow _self;
		delegate void OrderCancelled();

		private frmDocumentOption _frmDocumentOption;
		private frmDocumentPreview _frmDocumentPreview;
		private frmOrderCompletion _frmOrderCompletion;
		private frmDelivery _frmDelivery;
		private IOrder     _order;

		// pointer to the item index the order is currently working on, in the order item collection
		private int _index;

		#region constructors

		private UIFlow()
		{
		}

		/// <summary>
		/// The constructor is private, so this getter is the only way to get an instance; it
		/// creates one on first access and returns that same object afterwards.
		/// </summary>
		public static UIFlow UIFlowInstance 
		{
			get 
			{
				if (_self == null) 
				{
					_self = new UIFlow();
				}

				return _self;
			}
		}

		#endregion

		#region methods

		/// <summary>
		/// The four form fields must already be assigned when this runs.
		/// </summary>
		public void Start() 
		{
			_frmDocumentOption.Visible = false;
			_frmDocumentPreview.Visible = false;
			_frmDelivery.Visible = false;

			_frmOrderCompletion.Visible = false;

			_frmDelivery.Visible	 = false;
			_frmDocumentOption.Visible = true;		
		}
		
		public void ShowConfirmation() 
		{			
			_frmOrderCompletion.Visible = true;
		}

		#endregion
		#region properties
		private bool NetworkConnected 
		{
			get 
			{
				return GUIConnection.Instance.NetworkConnected;
			}
		}
		
		/// <summary>
		/// Position in the order's item collection; it is stored and returned without any range
		/// check.
		/// </summary>
		public int Index 
		{
			get 
			{
				return _index;
			}
			set 
			{
				_index = value;
			}
		}

		#endregion

		#region helpers

		/// <summary>
		/// Does nothing unless this is a private install; it first turns the assembly's code-base
		/// URI into a local path, then finds the tray executable in that directory.
		/// </summary>
		private void LaunchSysTrayApp()
		{
			if(!ConfigurationSettings.IsPrivateInstall)
			{
				return;
			}

			Process process = new Process();
			FileInfo fi = new FileInfo(new Uri(this.GetType().Assembly.CodeBase).LocalPath);
			process.StartInfo.FileName = fi.Directory.FullName + "\\Talvolia.Belmevel.GUI.SysTray.exe";
			process.Start();
		}
		#endregion
		
		/// <summary>
		/// Each call builds a new standalone preview and blocks until it closes.
		/// </summary>
		public void ShowPreview(int index) 
		{
			frmDocumentPreview form = new frmDocumentPreview(index, frmDocumentPreview.ViewTypeEnum.StandaloneView);
			form.ShowDialog();
		}

		#region edit dismissal
		public void EditShipment(int index) 
		{
			frmDocumentOption form = new frmDocumentOption(index, frmDocumentOption.ViewTypeEnum.StandaloneView);
			form.ShowDialog();
		}
		#endregion
		#region forms closing

		/// <summary>
		/// The sender must be a Form or the cast throws; listeners receive null event args.
		/// </summary>
		public void FormOrderCancelled(object sender, EventArgs args) 
		{
			Form form = (Form)sender;
			form.Close();
			
			if(OrderCancelledHandler != null)
			{
				OrderCancelledHandler(this, null);
			}
		}

		/// <summary>
		/// The close goes ahead, because args.Cancel is never set.
		/// </summary>
		public void FormClosing(object sender, System.ComponentModel.CancelEventArgs args) 
		{	
			if(OrderCancelledHandler != null)
			{
				OrderCancelledHandler(this, null);
			}
		}

		/// <summary>
		/// A public delegate field, not an event, so any caller can replace or invoke it; null
		/// means no listener.
		/// </summary>
		public EventHandler OrderCancelledHandler;
		#endregion
	}

    public struct OfflineDialogPreferences
    {
        public bool HideDialog;
    }

}
