using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Combo box mapped to a field in the commercial configuration.
	/// </summary>
	public class MappedComboBox : System.Windows.Forms.ComboBox, IMappedControl
	{
		private bool _readOnly;
		private string _configurationKey="";

		#region instructor

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MappedComboBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		#region properties
		[
		Browsable(true),
		Category("PriraVik Kinko's"),
		Description("Maps this control to a field in the commercial configuration.")
		]
		public string ConfigurationKey
		{
			get{return _configurationKey;}
			set{_configurationKey=value;}
		}

		/// <summary>
		/// At run time a locked field silently ignores new text. The check asks the controller, not
		/// the local ReadOnly flag.
		/// </summary>
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				//always set during design time
				if(this.DesignMode)
				{
					base.Text=value;
				}
				else
				{
					bool canEdit = CommercialConfigurationController.Instance.IsEditable(_configurationKey);
					if(canEdit)
					{
						base.Text = value;
					}
				}
			}
		}

		public override int SelectedIndex
		{
			get
			{
				return base.SelectedIndex;
			}
			set
			{
				//always set during design time
				if(this.DesignMode)
				{
					base.SelectedIndex = value;
				}
				else
				{
					bool canEdit = CommercialConfigurationController.Instance.IsEditable(_configurationKey);
					if(canEdit)
					{
						base.SelectedIndex=value;
					}
				}
			}
		}

		/// <summary>
		/// This hides ComboBox.SelectedItem rather than overriding it, so the ReadOnly check runs
		/// only through a MappedComboBox reference.
		/// </summary>
		public object SelectedItem
		{
			get
			{
				return base.SelectedItem;
			}
			set
			{
				//always set during design time
				if(this.DesignMode)
				{
					base.SelectedItem = value;
				}
				else
				{
					if(!_readOnly)
					{
						base.SelectedItem = value;
					}
				}
			}
		}

		/// <summary>
		/// Simple style keeps the list from dropping down, and a height of 21 hides its list area.
		/// The empty ContextMenu replaces the default edit menu.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return _readOnly;
			}
			set
			{
				_readOnly=value;
				if(_readOnly)
				{
					base.DropDownStyle = ComboBoxStyle.Simple;
					base.Height=21;
					this.BackColor =SystemColors.Control;
					this.ContextMenu = new ContextMenu();
				}
			}
		}
		#endregion

		#region methods

		/// <summary>
		/// SetText and the SetSelected methods bypass every edit check so the controller can apply
		/// defaults to locked fields.
		/// </summary>
		public void SetText(string text)
		{
			base.Text=text;
		}

		public void SetSelectedIndex(int index)
		{
			base.SelectedIndex = index;
		}

		public void SetSelectedItem(object obj)
		{
			if(obj!=null)
			{
				// An object not found in Items gives index -1, which clears the selection.
				this.SetSelectedIndex(base.Items.IndexOf(obj));
			}
			else
			{
				if(Items.Count>0)
				{
					SetSelectedIndex(0);
				}
				else
				{
					SetSelectedIndex(-1);
				}
			}
		}
		#endregion

		#region events

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// While read-only, all keystrokes are swallowed before normal handling.
			if(_readOnly)
			{
				e.Handled=true;
				return;
			}

			base.OnKeyDown (e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if(_readOnly)
			{
				e.Handled = true;
				return;
			}
			
			base.OnKeyPress (e);
		}

		#endregion
	}
}
