using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Text box mapped to a field in the commercial configuration.
	/// </summary>
	public class MappedTextBox : System.Windows.Forms.TextBox, IMappedControl
	{
		private string _configurationKey="";

		#region instructor

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MappedTextBox()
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
		/// the ReadOnly flag.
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
		#endregion

		#region methods

		/// <summary>
		/// SetText bypasses the edit check so the controller can apply defaults to locked fields.
		/// </summary>
		public void SetText(string text)
		{
			base.Text=text;
		}
		#endregion
	}
}
