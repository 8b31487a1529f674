/*
 * Lets the user pick no binding, stapling, or one binding type from an image combo box, and maps
 * that choice to and from IBindingType objects from the OptionsEngine singleton.
 * ReloadBindingTypes fills the combo from a supplied list with None and Stapling removed, and
 * enables the radio buttons to match what the list offers. Any radio or combo change refreshes the
 * description label and raises BindingTypeChanged. Picking a combo item also checks the binding
 * radio button.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Talvolia.Belmevel.GUI.UserInterface;
using Talvolia.Belmevel.GUI.Resources;
using Talvolia.Belmevel.GUI.Controls;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes;
using OptionsEngine = Talvolia.Belmevel.BO.Classes.OptionEngine.OptionsEngine;

namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
	public class ctlBindingControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.RadioButton rbBinding;
		private System.Windows.Forms.Label lblBindingTypeDescription;
		private System.Windows.Forms.Label lblBindingChoiceStatic;
		private Talvolia.Belmevel.GUI.Controls.ImageComboBox cbBindingType;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ttBinding;
		private System.Windows.Forms.RadioButton rbNone;
		private System.Windows.Forms.RadioButton rbStapling;
		private System.Windows.Forms.ImageList ilstBinding;

		/// <summary>
		/// The user changed the binding type.
		/// </summary>
		public event EventHandler BindingTypeChanged;

		public ctlBindingControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Radio buttons in one container uncheck each other, so one click raises
			// CheckedChanged on two buttons and BindingTypeChanged fires twice.
			rbNone.CheckedChanged += new EventHandler( OnBindingTypeChanged );
			rbStapling.CheckedChanged += new EventHandler( OnBindingTypeChanged );
			rbBinding.CheckedChanged += new EventHandler( OnBindingTypeChanged );
			cbBindingType.SelectedIndexChanged += new EventHandler( OnBindingTypeChanged );

			// Handlers run in the order they are added, so the description refresh runs before
			// BindingTypeSelected checks rbBinding, and that check then raises a further change.
			cbBindingType.SelectedIndexChanged += new EventHandler( BindingTypeSelected );
			cbBindingType.EnabledChanged += new EventHandler( cbBinding_EnabledChanged );

			// Avoid flickering
			this.SetStyle (ControlStyles.UserPaint |
				ControlStyles.DoubleBuffer |
				ControlStyles.AllPaintingInWmPaint,
				true);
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
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ctlBindingControl));
			this.cbBindingType = new Talvolia.Belmevel.GUI.Controls.ImageComboBox();
			this.ilstBinding = new System.Windows.Forms.ImageList(this.components);
			this.lblBindingTypeDescription = new System.Windows.Forms.Label();
			this.lblBindingChoiceStatic = new System.Windows.Forms.Label();
			this.rbBinding = new System.Windows.Forms.RadioButton();
			this.rbNone = new System.Windows.Forms.RadioButton();
			this.rbStapling = new System.Windows.Forms.RadioButton();
			this.ttBinding = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// cbBindingType
			// 
			this.cbBindingType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbBindingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBindingType.ImageList = this.ilstBinding;
			this.cbBindingType.IntegralHeight = false;
			this.cbBindingType.ItemHeight = 16;
			this.cbBindingType.Location = new System.Drawing.Point(19, 56);
			this.cbBindingType.Name = "cbBindingType";
			this.cbBindingType.Size = new System.Drawing.Size(60, 22);
			this.cbBindingType.TabIndex = 4;
			this.ttBinding.SetToolTip(this.cbBindingType, "Choose from comb, coil, or no binding.");
			// 
			// ilstBinding
			// 
			this.ilstBinding.ImageSize = new System.Drawing.Size(16, 16);
			this.ilstBinding.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilstBinding.ImageStream")));
			this.ilstBinding.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblBindingTypeDescription
			// 
			this.lblBindingTypeDescription.BackColor = System.Drawing.SystemColors.Window;
			this.lblBindingTypeDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblBindingTypeDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBindingTypeDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblBindingTypeDescription.Location = new System.Drawing.Point(3, 80);
			this.lblBindingTypeDescription.Name = "lblBindingTypeDescription";
			this.lblBindingTypeDescription.Size = new System.Drawing.Size(127, 88);
			this.lblBindingTypeDescription.TabIndex = 23;
			this.lblBindingTypeDescription.Text = "Durable, continous binding that allows pages to turn easily and the book to lay fl" +
				"at when opened.";
			// 
			// lblBindingChoiceStatic
			// 
			this.lblBindingChoiceStatic.BackColor = System.Drawing.SystemColors.Window;
			this.lblBindingChoiceStatic.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblBindingChoiceStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBindingChoiceStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblBindingChoiceStatic.Location = new System.Drawing.Point(83, 59);
			this.lblBindingChoiceStatic.Name = "lblBindingChoiceStatic";
			this.lblBindingChoiceStatic.Size = new System.Drawing.Size(48, 16);
			this.lblBindingChoiceStatic.TabIndex = 22;
			this.lblBindingChoiceStatic.Text = "Binding";
			this.ttBinding.SetToolTip(this.lblBindingChoiceStatic, "Choose from comb, coil, or no binding.");
			// 
			// rbBinding
			// 
			this.rbBinding.BackColor = System.Drawing.SystemColors.Window;
			this.rbBinding.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbBinding.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbBinding.Location = new System.Drawing.Point(3, 56);
			this.rbBinding.Name = "rbBinding";
			this.rbBinding.Size = new System.Drawing.Size(16, 24);
			this.rbBinding.TabIndex = 3;
			this.rbBinding.TabStop = true;
			this.ttBinding.SetToolTip(this.rbBinding, "Choose from comb, coil, or no binding.");
			// 
			// rbNone
			// 
			this.rbNone.BackColor = System.Drawing.SystemColors.Window;
			this.rbNone.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbNone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbNone.Location = new System.Drawing.Point(3, 8);
			this.rbNone.Name = "rbNone";
			this.rbNone.Size = new System.Drawing.Size(60, 24);
			this.rbNone.TabIndex = 1;
			this.rbNone.TabStop = true;
			this.rbNone.Text = "None";
			// 
			// rbStapling
			// 
			this.rbStapling.BackColor = System.Drawing.SystemColors.Window;
			this.rbStapling.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbStapling.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbStapling.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbStapling.Location = new System.Drawing.Point(3, 32);
			this.rbStapling.Name = "rbStapling";
			this.rbStapling.Size = new System.Drawing.Size(72, 24);
			this.rbStapling.TabIndex = 2;
			this.rbStapling.TabStop = true;
			this.rbStapling.Text = "Staple";
			this.ttBinding.SetToolTip(this.rbStapling, "Stapled in upper-left corner.");
			// 
			// ctlBindingControl
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.cbBindingType);
			this.Controls.Add(this.lblBindingTypeDescription);
			this.Controls.Add(this.lblBindingChoiceStatic);
			this.Controls.Add(this.rbBinding);
			this.Controls.Add(this.rbNone);
			this.Controls.Add(this.rbStapling);
			this.Name = "ctlBindingControl";
			this.Size = new System.Drawing.Size(130, 164);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Description of the selected binding type.
		/// </summary>
		public IBindingType SelectedBindingType
		{
			get
			{
				// Radio buttons are checked in the order None, Stapling, Binding; only the binding
				// case reads the combo.
				if (rbNone.Checked)
					return OptionsEngine.Instance.GetBindingType( BindingTypeEnum.None );

				else if (rbStapling.Checked)
					return OptionsEngine.Instance.GetBindingType( BindingTypeEnum.Stapling );

				else if ( rbBinding.Checked )
				{
					// A checked binding radio with nothing selected in the combo reports None.
					if ( cbBindingType.SelectedItem != null )
					{
						ImageComboBoxItem item = (ImageComboBoxItem) cbBindingType.SelectedItem;
						// Each combo item carries its IBindingType in Tag, as placed there by
						// ReloadBindingTypes.
						return (IBindingType) item.Tag;
					}
					else // just go with the default... It should be None
					{
						return OptionsEngine.Instance.GetBindingType( BindingTypeEnum.None );
					}	
				}
				else // just go with the default... It should be None
				{
					return OptionsEngine.Instance.GetBindingType( BindingTypeEnum.None );
				}
			}
			set
			{
				// value must be non-null because Equals is called on it; None and Stapling are
				// matched first, and anything else is looked up in the combo.
				if ( value.Equals( OptionsEngine.Instance.GetBindingType( BindingTypeEnum.None ) ) )
				{
					rbNone.Checked = true;
				}
				else if ( value.Equals( OptionsEngine.Instance.GetBindingType( BindingTypeEnum.Stapling ) ) )
				{
					rbStapling.Checked = true;
				}
				else // has to be binding
				{
					rbBinding.Checked = true;

					// If no item's Tag equals value, rbBinding stays checked and the combo keeps
					// its previous selection.
					foreach ( ImageComboBoxItem item in cbBindingType.Items )
					{
						if ( item.Tag.Equals( value ) )
						{
							cbBindingType.SelectedItem = item;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Repopulates the list.
		/// </summary>
		/// <param name="listDataSource"></param>
		public void ReloadBindingTypes(IList listDataSource)
		{
			// Works on a copy so the caller's list is not changed by the removals below.
			ArrayList itemList = new ArrayList(listDataSource);

			// Remove None
			if (itemList.Contains(OptionsEngine.Instance.GetBindingType( BindingTypeEnum.None )))
				itemList.Remove(OptionsEngine.Instance.GetBindingType(BindingTypeEnum.None));

			// Remove Stapling
			if (itemList.Contains(OptionsEngine.Instance.GetBindingType( BindingTypeEnum.Stapling )))
			{
				itemList.Remove(OptionsEngine.Instance.GetBindingType(BindingTypeEnum.Stapling));
				// Stapling is offered only when the supplied list contains it.
				rbStapling.Enabled = true;
			}
			else
			{
				rbStapling.Enabled = false;
			}

			OptionsEngineUtils.Instance.ReloadImageComboBox(cbBindingType, itemList, new GetImageIndexDelegate(OptionsEngineUtils.Instance.GetBindingImageIndex));
			// The binding radio follows whatever Enabled state the reload left on the combo.
			rbBinding.Enabled = cbBindingType.Enabled;

			if (!rbBinding.Enabled && !rbStapling.Enabled)
			{
				// With neither binding nor stapling available, None is forced and a disabled
				// message replaces the description.
				rbNone.Checked = true;
				this.lblBindingTypeDescription.Text = MessagesText.GetText("DISABLED_BINDING");
			}
		}

		protected void OnBindingTypeChanged(object sender, EventArgs e)
		{
			RefreshBindingDescription();

			// Raise public event
			if (this.BindingTypeChanged != null) 
				this.BindingTypeChanged(this, EventArgs.Empty);
		}

		protected void BindingTypeSelected(object sender, EventArgs e)
		{
			// Choosing a combo item implies the binding option, so the radio is checked if it was
			// not already.
			if (rbBinding.Checked == false)
				rbBinding.Checked = true;
		}
		
		private void cbBinding_EnabledChanged(object sender, EventArgs e)
		{
			RefreshBindingDescription();
		}

		private void RefreshBindingDescription()
		{
			// While the combo is disabled the label is cleared; None also shows an empty
			// description.
			if (cbBindingType.Enabled == true)
			{
				IBindingType bindingType = SelectedBindingType;
				if (bindingType != null)
					this.lblBindingTypeDescription.Text = bindingType.BindingTypeID == BindingTypeEnum.None ? "" : bindingType.Description;
				else
					this.lblBindingTypeDescription.Text = string.Empty;
			}
			else
				this.lblBindingTypeDescription.Text = string.Empty;
		}
	}
}
