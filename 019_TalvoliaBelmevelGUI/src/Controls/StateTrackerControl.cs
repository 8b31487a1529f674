using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices; 
namespace Talvolia.Belmevel.GUI.Controls
{
	/// <summary>
	/// Instead of using messages (which are template concepts) directly, we 
	/// provide a .NET event specific to the functionality of the control.
	/// </summary>
	public delegate void StateChangedDelegate();

	public class StateTrackerControl : System.Windows.Forms.UserControl
	{
		#region GLOBAL VARIABLES
		/// <summary>
		/// WM_USER + 1, private to this control's window.
		/// </summary>
		public const int WM_USER_DIRTYSTATE = (int) 0x401;  // Random User message
		StateChangedDelegate d;
		private bool _isDirty;
		#endregion

		public event StateChangedDelegate StateChanged
		{
			// Synchronized locks on the instance, so handlers added and removed from several
			// threads are not lost.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { d += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { d -= value; }
		} 

		private System.Windows.Forms.PictureBox _pictureBox;
		private System.Windows.Forms.Label _pictureLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public StateTrackerControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Set control layout styles
			SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			if( !DesignMode)
			{
				_pictureBox.Visible = false;
				_pictureBox.Enabled = false;
				_pictureLabel.Visible = false;
				_pictureLabel.Enabled = false;
			}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StateTrackerControl));
			this._pictureBox = new System.Windows.Forms.PictureBox();
			this._pictureLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _pictureBox
			// 
			this._pictureBox.BackColor = System.Drawing.Color.Transparent;
			this._pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_pictureBox.Image")));
			this._pictureBox.Location = new System.Drawing.Point(0, 0);
			this._pictureBox.Name = "_pictureBox";
			this._pictureBox.Size = new System.Drawing.Size(16, 16);
			this._pictureBox.TabIndex = 0;
			this._pictureBox.TabStop = false;
			// 
			// _pictureLabel
			// 
			this._pictureLabel.Location = new System.Drawing.Point(18, 1);
			this._pictureLabel.Name = "_pictureLabel";
			this._pictureLabel.Size = new System.Drawing.Size(110, 14);
			this._pictureLabel.TabIndex = 1;
			this._pictureLabel.Text = "StateTrackerControl";
			// 
			// StateTrackerControl
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this._pictureLabel);
			this.Controls.Add(this._pictureBox);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "StateTrackerControl";
			this.Size = new System.Drawing.Size(128, 16);
			this.ResumeLayout(false);

		}
		#endregion

		#region Property Definition Regions
		public bool IsDirty
		{
			get
			{
				return this._isDirty;
			}
			set
			{
				this._isDirty = value;
				if( this._isDirty)
				{
					// Posted rather than raised directly, so StateChanged handlers run later from
					// the message loop. Every set to true posts again, even if already dirty.
					// Reading Handle creates the window handle if it does not exist yet.
					IntPtr handle = this.Handle;
					BeginInvoke(new StateChangedDelegate(OnDirtyState));
				}
			}
		} // end IsDirty
		#endregion

		private void OnDirtyState()
		{
			// The flag is read again because it may have been cleared after the call was
			// posted, and then no event is raised.
			if( this._isDirty && d != null)
			{
				d();
			}
		}
	} // end StateTracker
}
