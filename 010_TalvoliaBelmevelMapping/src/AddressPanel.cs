/*
 * Shows one location search result as a WinForms user control: a numbered name, address, phone,
 * distance and a weekly hours table. LoadFindResult fills the labels from a Location and its
 * CenterAvailability. It then shows either the available panel (distance, directions link, select
 * link, enabled address labels) or the unavailable panel with reason and solution text. The hours
 * table starts hidden. The plus/minus buttons or the hours link toggle it, resizing the control
 * between 88 and 216 pixels tall. Clicks on the select and directions links are re-raised as
 * events with this control as sender.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Talvolia.Belmevel.MappingObjects;
using Talvolia.Belmevel.BO.Classes.Driving;
namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// Summary description for AddressPanel.
	/// </summary>
	internal class AddressPanel : System.Windows.Forms.UserControl
	{
		#region Members
		/// <summary>
		/// Day numbers matched against PrintLocationHours.DayOfWeek in SetupHours; Sunday is 1
		/// here, unlike System.DayOfWeek where Sunday is 0.
		/// </summary>
		private const int SUNDAY = 1;
		private const int MONDAY = 2;
		private const int TUESDAY = 3;
		private const int WEDNESDAY = 4;
		private const int THURSDAY = 5;
		private const int FRIDAY = 6;
		private const int SATURDAY = 7;
		private System.Windows.Forms.LinkLabel llSelectLocation;
		private System.Windows.Forms.Label lblLocationName;
		private System.Windows.Forms.Label lblLocationDistance;
		private System.Windows.Forms.LinkLabel llDirections;
		private System.Windows.Forms.Label lblLocationAddress;
		private System.Windows.Forms.Label lblLocationCityStateZip;
		private System.Windows.Forms.Label lblLocationPhoneStatic;
		private System.Windows.Forms.Label lblLocationPhone;
		private System.Windows.Forms.Button btnExpandHours;
		private System.Windows.Forms.Button btnCollapseHours;
		private System.Windows.Forms.LinkLabel llHours;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblFriHours;
		private System.Windows.Forms.Label lblSatHours;
		private System.Windows.Forms.Label lblSunHours;
		private System.Windows.Forms.Panel pnlAvailable;
		private System.Windows.Forms.Panel pnlUnavailable;
		private System.Windows.Forms.Label lblUnavailableReason;
		private System.Windows.Forms.Label lblLocationNumber;
		private System.Windows.Forms.Label lblMonHours;
		private System.Windows.Forms.Label lblTuesHours;
		private System.Windows.Forms.Label lblWedHours;
		private System.Windows.Forms.Label lblThurHours;
		private System.Windows.Forms.Label lblWeekOf;
		private System.Windows.Forms.Label lblSunStatic;
		private System.Windows.Forms.Label lblMonStatic;
		private System.Windows.Forms.Label lblTueStatic;
		private System.Windows.Forms.Label lblWedStatic;
		private System.Windows.Forms.Label lblThuStatic;
		private System.Windows.Forms.Label lblFriStatic;
		private System.Windows.Forms.Label lblSatStatic;
		private System.Windows.Forms.Label lblUnavailableSolution;
		/// <summary>
		/// Raised by the link handlers below with this panel as sender and the original link event
		/// args.
		/// </summary>
		internal event MapItClickedEventHandler MapItClicked;
		internal event DriveItClickedEventHandler DriveItClicked;
		internal event SelectItClickedEventHandler SelectItClicked;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// DoubleBuffer with AllPaintingInWmPaint and UserPaint makes the control paint through an
		/// off-screen buffer during WM_PAINT.
		/// </summary>
		public AddressPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Add any constructor code after InitializeComponent call
			base.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Fills every label from one result. If CenterAvailability is null, neither status panel
		/// appears, the hours labels stay empty and the address labels keep their designer-disabled
		/// state.
		/// </summary>
		public void LoadFindResult(Talvolia.Belmevel.MappingObjects.Location location, System.DateTime requestedDate, int index)
		{
			FindResultWrapper resultWrapper = new FindResultWrapper(location);
			this.LocationName = location.BusinessName;
			this.AddressText = location.AddressLine1;
			// Builds a line such as "Springfield, IL 62701" from three separate fields.
			this.CityStateZipText = location.City + ", " + location.State + " " + location.PostalCode;
			this.PhoneText = location.PhoneNumber;
			this.lblLocationNumber.Text = index.ToString();
			// Rounds to two decimals before appending the unit, so 3.456 becomes "3.46 mi.".
			this.Distance = Math.Round(location.Distance, 2).ToString() + " mi.";
			
			CenterAvailability ca = location.CenterAvailability;
			if (ca != null)
			{
				bool available = ca.Available;
				// Hours are filled before the branch, so they appear for available and unavailable
				// centers alike.
				this.SetupHours(ca.OpenTimeForWeek);
				this.lblWeekOf.Text = CreateWeekOfString(requestedDate);
				if (available)
				{
					this.pnlAvailable.Visible = true;
					this.llSelectLocation.Visible = true;
					this.lblLocationName.Enabled = true;
					this.lblLocationAddress.Enabled = true;
					this.lblLocationCityStateZip.Enabled = true;
					this.lblLocationPhoneStatic.Enabled = true;
					this.lblLocationPhone.Enabled = true;
				}
				else
				{
					this.pnlUnavailable.Visible=true;
					// Reason and solution texts are both looked up by the reason code's string
					// form.
					this.lblUnavailableReason.Text = CenterUnavailableMessages.GetText(ca.AvailabilityReasonCode.ToString());
					this.lblUnavailableSolution.Text = CenterUnavailableMessages.GetSolutionText(ca.AvailabilityReasonCode.ToString());
					// Shrinks the reason label to the height its wrapped text needs, then places
					// the solution label directly beneath it instead of at its designer position.
					this.AutoSizeControl(this.lblUnavailableReason, 2);
					Point p = this.lblUnavailableReason.Location;
					p.Y = this.lblUnavailableReason.Location.Y + this.lblUnavailableReason.Size.Height;
					this.lblUnavailableSolution.Location = p;
				}
			}

			// 88 pixels shows the address rows and hours toggle but cuts off the hours panel,
			// which starts at y 84.
			this.Size = new System.Drawing.Size(499, 88);
		}


		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.llSelectLocation = new System.Windows.Forms.LinkLabel();
			this.lblLocationName = new System.Windows.Forms.Label();
			this.lblLocationDistance = new System.Windows.Forms.Label();
			this.llDirections = new System.Windows.Forms.LinkLabel();
			this.lblLocationAddress = new System.Windows.Forms.Label();
			this.lblLocationCityStateZip = new System.Windows.Forms.Label();
			this.lblLocationPhoneStatic = new System.Windows.Forms.Label();
			this.lblLocationPhone = new System.Windows.Forms.Label();
			this.btnExpandHours = new System.Windows.Forms.Button();
			this.btnCollapseHours = new System.Windows.Forms.Button();
			this.llHours = new System.Windows.Forms.LinkLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblSatStatic = new System.Windows.Forms.Label();
			this.lblFriStatic = new System.Windows.Forms.Label();
			this.lblThuStatic = new System.Windows.Forms.Label();
			this.lblWedStatic = new System.Windows.Forms.Label();
			this.lblTueStatic = new System.Windows.Forms.Label();
			this.lblMonStatic = new System.Windows.Forms.Label();
			this.lblSunStatic = new System.Windows.Forms.Label();
			this.lblWeekOf = new System.Windows.Forms.Label();
			this.lblThurHours = new System.Windows.Forms.Label();
			this.lblWedHours = new System.Windows.Forms.Label();
			this.lblTuesHours = new System.Windows.Forms.Label();
			this.lblSunHours = new System.Windows.Forms.Label();
			this.lblSatHours = new System.Windows.Forms.Label();
			this.lblFriHours = new System.Windows.Forms.Label();
			this.lblMonHours = new System.Windows.Forms.Label();
			this.pnlAvailable = new System.Windows.Forms.Panel();
			this.pnlUnavailable = new System.Windows.Forms.Panel();
			this.lblUnavailableReason = new System.Windows.Forms.Label();
			this.lblUnavailableSolution = new System.Windows.Forms.Label();
			this.lblLocationNumber = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.pnlAvailable.SuspendLayout();
			this.pnlUnavailable.SuspendLayout();
			this.SuspendLayout();
			// 
			// llSelectLocation
			// 
			this.llSelectLocation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llSelectLocation.Location = new System.Drawing.Point(0, 5);
			this.llSelectLocation.Name = "llSelectLocation";
			this.llSelectLocation.Size = new System.Drawing.Size(40, 16);
			this.llSelectLocation.TabIndex = 0;
			this.llSelectLocation.TabStop = true;
			this.llSelectLocation.Text = "Select";
			this.llSelectLocation.Visible = false;
			this.llSelectLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSelectLocation_LinkClicked);
			// 
			// lblLocationName
			// 
			this.lblLocationName.Enabled = false;
			this.lblLocationName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationName.Location = new System.Drawing.Point(56, 5);
			this.lblLocationName.Name = "lblLocationName";
			this.lblLocationName.Size = new System.Drawing.Size(216, 16);
			this.lblLocationName.TabIndex = 1;
			// 
			// lblLocationDistance
			// 
			this.lblLocationDistance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationDistance.Location = new System.Drawing.Point(0, 0);
			this.lblLocationDistance.Name = "lblLocationDistance";
			this.lblLocationDistance.Size = new System.Drawing.Size(105, 16);
			this.lblLocationDistance.TabIndex = 2;
			this.lblLocationDistance.Text = "3.45 mi";
			// 
			// llDirections
			// 
			this.llDirections.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llDirections.Location = new System.Drawing.Point(128, 0);
			this.llDirections.Name = "llDirections";
			this.llDirections.Size = new System.Drawing.Size(121, 16);
			this.llDirections.TabIndex = 3;
			this.llDirections.TabStop = true;
			this.llDirections.Text = "Directions";
			this.llDirections.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDirections_LinkClicked);
			// 
			// lblLocationAddress
			// 
			this.lblLocationAddress.Enabled = false;
			this.lblLocationAddress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationAddress.Location = new System.Drawing.Point(40, 21);
			this.lblLocationAddress.Name = "lblLocationAddress";
			this.lblLocationAddress.Size = new System.Drawing.Size(233, 16);
			this.lblLocationAddress.TabIndex = 4;
			// 
			// lblLocationCityStateZip
			// 
			this.lblLocationCityStateZip.Enabled = false;
			this.lblLocationCityStateZip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationCityStateZip.Location = new System.Drawing.Point(40, 37);
			this.lblLocationCityStateZip.Name = "lblLocationCityStateZip";
			this.lblLocationCityStateZip.Size = new System.Drawing.Size(233, 16);
			this.lblLocationCityStateZip.TabIndex = 5;
			// 
			// lblLocationPhoneStatic
			// 
			this.lblLocationPhoneStatic.Enabled = false;
			this.lblLocationPhoneStatic.Location = new System.Drawing.Point(40, 53);
			this.lblLocationPhoneStatic.Name = "lblLocationPhoneStatic";
			this.lblLocationPhoneStatic.Size = new System.Drawing.Size(40, 16);
			this.lblLocationPhoneStatic.TabIndex = 6;
			this.lblLocationPhoneStatic.Text = "Phone:";
			// 
			// lblLocationPhone
			// 
			this.lblLocationPhone.Enabled = false;
			this.lblLocationPhone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationPhone.Location = new System.Drawing.Point(80, 53);
			this.lblLocationPhone.Name = "lblLocationPhone";
			this.lblLocationPhone.Size = new System.Drawing.Size(200, 16);
			this.lblLocationPhone.TabIndex = 7;
			// 
			// btnExpandHours
			// 
			this.btnExpandHours.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnExpandHours.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnExpandHours.Location = new System.Drawing.Point(40, 70);
			this.btnExpandHours.Name = "btnExpandHours";
			this.btnExpandHours.Size = new System.Drawing.Size(14, 14);
			this.btnExpandHours.TabIndex = 8;
			this.btnExpandHours.Text = "+";
			this.btnExpandHours.Click += new System.EventHandler(this.btnExpandHours_Click);
			// 
			// btnCollapseHours
			// 
			this.btnCollapseHours.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnCollapseHours.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCollapseHours.Location = new System.Drawing.Point(40, 70);
			this.btnCollapseHours.Name = "btnCollapseHours";
			this.btnCollapseHours.Size = new System.Drawing.Size(14, 14);
			this.btnCollapseHours.TabIndex = 9;
			this.btnCollapseHours.Text = "-";
			this.btnCollapseHours.Visible = false;
			this.btnCollapseHours.Click += new System.EventHandler(this.btnCollapseHours_Click);
			// 
			// llHours
			// 
			this.llHours.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llHours.Location = new System.Drawing.Point(56, 69);
			this.llHours.Name = "llHours";
			this.llHours.Size = new System.Drawing.Size(112, 16);
			this.llHours.TabIndex = 10;
			this.llHours.TabStop = true;
			this.llHours.Text = "Click here for hours";
			this.llHours.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llHours_LinkClicked);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblSatStatic);
			this.panel1.Controls.Add(this.lblFriStatic);
			this.panel1.Controls.Add(this.lblThuStatic);
			this.panel1.Controls.Add(this.lblWedStatic);
			this.panel1.Controls.Add(this.lblTueStatic);
			this.panel1.Controls.Add(this.lblMonStatic);
			this.panel1.Controls.Add(this.lblSunStatic);
			this.panel1.Controls.Add(this.lblWeekOf);
			this.panel1.Controls.Add(this.lblThurHours);
			this.panel1.Controls.Add(this.lblWedHours);
			this.panel1.Controls.Add(this.lblTuesHours);
			this.panel1.Controls.Add(this.lblSunHours);
			this.panel1.Controls.Add(this.lblSatHours);
			this.panel1.Controls.Add(this.lblFriHours);
			this.panel1.Controls.Add(this.lblMonHours);
			this.panel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel1.Location = new System.Drawing.Point(40, 84);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(248, 132);
			this.panel1.TabIndex = 11;
			this.panel1.Visible = false;
			// 
			// lblSatStatic
			// 
			this.lblSatStatic.Location = new System.Drawing.Point(8, 112);
			this.lblSatStatic.Name = "lblSatStatic";
			this.lblSatStatic.Size = new System.Drawing.Size(32, 16);
			this.lblSatStatic.TabIndex = 14;
			this.lblSatStatic.Text = "Sat:";
			// 
			// lblFriStatic
			// 
			this.lblFriStatic.Location = new System.Drawing.Point(8, 96);
			this.lblFriStatic.Name = "lblFriStatic";
			this.lblFriStatic.Size = new System.Drawing.Size(32, 16);
			this.lblFriStatic.TabIndex = 13;
			this.lblFriStatic.Text = "Fri:";
			// 
			// lblThuStatic
			// 
			this.lblThuStatic.Location = new System.Drawing.Point(8, 80);
			this.lblThuStatic.Name = "lblThuStatic";
			this.lblThuStatic.Size = new System.Drawing.Size(32, 16);
			this.lblThuStatic.TabIndex = 12;
			this.lblThuStatic.Text = "Thu:";
			// 
			// lblWedStatic
			// 
			this.lblWedStatic.Location = new System.Drawing.Point(8, 64);
			this.lblWedStatic.Name = "lblWedStatic";
			this.lblWedStatic.Size = new System.Drawing.Size(32, 16);
			this.lblWedStatic.TabIndex = 11;
			this.lblWedStatic.Text = "Wed:";
			// 
			// lblTueStatic
			// 
			this.lblTueStatic.Location = new System.Drawing.Point(8, 48);
			this.lblTueStatic.Name = "lblTueStatic";
			this.lblTueStatic.Size = new System.Drawing.Size(32, 16);
			this.lblTueStatic.TabIndex = 10;
			this.lblTueStatic.Text = "Tue:";
			// 
			// lblMonStatic
			// 
			this.lblMonStatic.Location = new System.Drawing.Point(8, 32);
			this.lblMonStatic.Name = "lblMonStatic";
			this.lblMonStatic.Size = new System.Drawing.Size(32, 16);
			this.lblMonStatic.TabIndex = 9;
			this.lblMonStatic.Text = "Mon:";
			// 
			// lblSunStatic
			// 
			this.lblSunStatic.Location = new System.Drawing.Point(8, 16);
			this.lblSunStatic.Name = "lblSunStatic";
			this.lblSunStatic.Size = new System.Drawing.Size(32, 16);
			this.lblSunStatic.TabIndex = 8;
			this.lblSunStatic.Text = "Sun:";
			// 
			// lblWeekOf
			// 
			this.lblWeekOf.Location = new System.Drawing.Point(8, 0);
			this.lblWeekOf.Name = "lblWeekOf";
			this.lblWeekOf.Size = new System.Drawing.Size(216, 16);
			this.lblWeekOf.TabIndex = 7;
			// 
			// lblThurHours
			// 
			this.lblThurHours.Location = new System.Drawing.Point(40, 80);
			this.lblThurHours.Name = "lblThurHours";
			this.lblThurHours.Size = new System.Drawing.Size(192, 16);
			this.lblThurHours.TabIndex = 6;
			// 
			// lblWedHours
			// 
			this.lblWedHours.Location = new System.Drawing.Point(40, 64);
			this.lblWedHours.Name = "lblWedHours";
			this.lblWedHours.Size = new System.Drawing.Size(192, 16);
			this.lblWedHours.TabIndex = 5;
			// 
			// lblTuesHours
			// 
			this.lblTuesHours.Location = new System.Drawing.Point(40, 48);
			this.lblTuesHours.Name = "lblTuesHours";
			this.lblTuesHours.Size = new System.Drawing.Size(192, 16);
			this.lblTuesHours.TabIndex = 4;
			// 
			// lblSunHours
			// 
			this.lblSunHours.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSunHours.Location = new System.Drawing.Point(40, 16);
			this.lblSunHours.Name = "lblSunHours";
			this.lblSunHours.Size = new System.Drawing.Size(192, 16);
			this.lblSunHours.TabIndex = 3;
			// 
			// lblSatHours
			// 
			this.lblSatHours.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSatHours.Location = new System.Drawing.Point(40, 112);
			this.lblSatHours.Name = "lblSatHours";
			this.lblSatHours.Size = new System.Drawing.Size(192, 16);
			this.lblSatHours.TabIndex = 2;
			// 
			// lblFriHours
			// 
			this.lblFriHours.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFriHours.Location = new System.Drawing.Point(40, 96);
			this.lblFriHours.Name = "lblFriHours";
			this.lblFriHours.Size = new System.Drawing.Size(192, 16);
			this.lblFriHours.TabIndex = 1;
			// 
			// lblMonHours
			// 
			this.lblMonHours.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMonHours.Location = new System.Drawing.Point(40, 32);
			this.lblMonHours.Name = "lblMonHours";
			this.lblMonHours.Size = new System.Drawing.Size(192, 16);
			this.lblMonHours.TabIndex = 0;
			// 
			// pnlAvailable
			// 
			this.pnlAvailable.Controls.Add(this.lblLocationDistance);
			this.pnlAvailable.Controls.Add(this.llDirections);
			this.pnlAvailable.Location = new System.Drawing.Point(273, 5);
			this.pnlAvailable.Name = "pnlAvailable";
			this.pnlAvailable.Size = new System.Drawing.Size(223, 48);
			this.pnlAvailable.TabIndex = 12;
			this.pnlAvailable.Visible = false;
			// 
			// pnlUnavailable
			// 
			this.pnlUnavailable.Controls.Add(this.lblUnavailableReason);
			this.pnlUnavailable.Controls.Add(this.lblUnavailableSolution);
			this.pnlUnavailable.Location = new System.Drawing.Point(273, 5);
			this.pnlUnavailable.Name = "pnlUnavailable";
			this.pnlUnavailable.Size = new System.Drawing.Size(223, 99);
			this.pnlUnavailable.TabIndex = 13;
			this.pnlUnavailable.Visible = false;
			// 
			// lblUnavailableReason
			// 
			this.lblUnavailableReason.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUnavailableReason.ForeColor = System.Drawing.Color.Red;
			this.lblUnavailableReason.Location = new System.Drawing.Point(8, 0);
			this.lblUnavailableReason.Name = "lblUnavailableReason";
			this.lblUnavailableReason.Size = new System.Drawing.Size(192, 56);
			this.lblUnavailableReason.TabIndex = 0;
			this.lblUnavailableReason.Text = "UnavailableReason";
			// 
			// lblUnavailableSolution
			// 
			this.lblUnavailableSolution.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUnavailableSolution.ForeColor = System.Drawing.Color.Red;
			this.lblUnavailableSolution.Location = new System.Drawing.Point(8, 56);
			this.lblUnavailableSolution.Name = "lblUnavailableSolution";
			this.lblUnavailableSolution.Size = new System.Drawing.Size(192, 32);
			this.lblUnavailableSolution.TabIndex = 1;
			this.lblUnavailableSolution.Text = "UnavailableSolution";
			// 
			// lblLocationNumber
			// 
			this.lblLocationNumber.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationNumber.Location = new System.Drawing.Point(40, 4);
			this.lblLocationNumber.Name = "lblLocationNumber";
			this.lblLocationNumber.Size = new System.Drawing.Size(24, 16);
			this.lblLocationNumber.TabIndex = 14;
			// 
			// AddressPanel
			// 
			this.Controls.Add(this.lblLocationName);
			this.Controls.Add(this.lblLocationNumber);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.llHours);
			this.Controls.Add(this.lblLocationPhone);
			this.Controls.Add(this.lblLocationPhoneStatic);
			this.Controls.Add(this.lblLocationCityStateZip);
			this.Controls.Add(this.lblLocationAddress);
			this.Controls.Add(this.llSelectLocation);
			this.Controls.Add(this.pnlUnavailable);
			this.Controls.Add(this.btnExpandHours);
			this.Controls.Add(this.btnCollapseHours);
			this.Controls.Add(this.pnlAvailable);
			this.DockPadding.All = 2;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "AddressPanel";
			this.Size = new System.Drawing.Size(499, 216);
			this.panel1.ResumeLayout(false);
			this.pnlAvailable.ResumeLayout(false);
			this.pnlUnavailable.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Protected Methods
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
		#endregion

		#region Event Handlers
		private void llMapIt_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (MapItClicked != null) 
				MapItClicked(this, e);
		}

		private void llDirections_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (DriveItClicked != null)
				DriveItClicked(this, e);
		}

		private void llSelectLocation_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (SelectItClicked != null)
				SelectItClicked(this, e);
		}

		/// <summary>
		/// Both buttons sit at the same spot, so swapping visibility turns one into the other. 216
		/// is the hours panel's top (84) plus its height (132).
		/// </summary>
		private void btnExpandHours_Click(object sender, System.EventArgs e)
		{
			this.btnExpandHours.Visible = false;
			this.btnCollapseHours.Visible = true;
			this.panel1.Visible = true;
			this.Size = new System.Drawing.Size(499, 216);
		}

		private void btnCollapseHours_Click(object sender, System.EventArgs e)
		{
			this.btnCollapseHours.Visible = false;
			this.btnExpandHours.Visible = true;
			this.panel1.Visible = false;
			this.Size = new System.Drawing.Size(499, 88);
		}

		/// <summary>
		/// The toggle state lives in which button is visible; the link just clicks that one so both
		/// paths share the same resize logic.
		/// </summary>
		private void llHours_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (this.btnExpandHours.Visible)
			{
				this.btnExpandHours.PerformClick();
			}
			else
			{
				this.btnCollapseHours.PerformClick();
			}
		}
		#endregion

		#region PrivateMethods
		/// <summary>
		/// Each entry's DayOfWeek picks the label to fill; values outside 1 to 7 are ignored. A
		/// repeated day keeps the last entry, and a missing day keeps the label's previous text.
		/// </summary>
		private void SetupHours(PrintLocationHours [] hours)
		{
			for (int i=0; i<hours.Length; i++)
			{
				PrintLocationHours hoursForDay = hours[i];
				string timeString = CreateTimeString(hoursForDay.StartTimeInMinutes, hoursForDay.EndTimeInMinutes);
				switch (hoursForDay.DayOfWeek)
				{
					case SUNDAY:
						this.lblSunHours.Text = timeString;
						continue;
					case MONDAY:
						this.lblMonHours.Text = timeString;
						continue;
					case TUESDAY:
						this.lblTuesHours.Text = timeString;
						continue;
					case WEDNESDAY:
						this.lblWedHours.Text = timeString;
						continue;
					case THURSDAY:
						this.lblThurHours.Text = timeString;
						continue;
					case FRIDAY:
						this.lblFriHours.Text = timeString;
						continue;
					case SATURDAY:
						this.lblSatHours.Text = timeString;
						continue;
				}
			}
		}

		/// <summary>
		/// Integer division gives the hour and the remainder gives the minute. Hours of 24 or more
		/// are wrapped once, so 1440 gives hour 0 ("12:00 AM") and 1530 gives "1:30 AM". Inputs of
		/// 2880 or more still leave an hour of 24 or more, which the DateTime constructor rejects
		/// with ArgumentOutOfRangeException. The fixed date only carries the time for formatting.
		/// </summary>
		private string CreateTime(int minutesFromMidnight)
		{
			int hour = minutesFromMidnight/60;
			if (hour >= 24)
				hour = hour - 24;
			int minute = minutesFromMidnight % 60;
			DateTime time = new DateTime(2000, 1, 1, hour, minute, 0, 0);
			return time.ToString("h:mm tt");
		}
		
		/// <summary>
		/// A closing time of 0 means closed whatever the opening time. 0 to 1440 spans the whole
		/// day; otherwise 540 and 1020 give "9:00 AM - 5:00 PM".
		/// </summary>
		private string CreateTimeString(int openMinutesFromMidnight, int closedMinutesFromMidnight)
		{
			if (closedMinutesFromMidnight == 0)
				return "Closed";
			
			if ((openMinutesFromMidnight == 0) &&
				(closedMinutesFromMidnight == 1440))
				return "Open 24 Hours";

			return this.CreateTime(openMinutesFromMidnight) + " - " + this.CreateTime(closedMinutesFromMidnight);
		}

		/// <summary>
		/// Steps back one day at a time until Sunday, so a Sunday input is kept and a Saturday
		/// input moves back six days. The result shows abbreviated month, unpadded day and
		/// four-digit year.
		/// </summary>
		private string CreateWeekOfString(DateTime requestedDate)
		{
			while (requestedDate.DayOfWeek != DayOfWeek.Sunday)
				requestedDate = requestedDate.Subtract(new System.TimeSpan(1, 0, 0, 0, 0));

			string ret = "Hours for the week of " + requestedDate.ToString("MMM d yyyy");

			return ret;
		}

		/// <summary>
		/// Measures the text as a single line and divides by the control width to estimate wrapped
		/// rows. For example, text 400 wide in a 192-wide label gives ceil(2.08) = 3 rows. Height
		/// is rows times line height plus padding on top and bottom. It is capped at the current
		/// height, so the control can only shrink or stay the same; the width never changes.
		/// </summary>
		private void AutoSizeControl(Control control, int textPadding)
		{
			Graphics g = control.CreateGraphics();
			Size originalSize = g.MeasureString(control.Text, control.Font).ToSize();
			
			int rows = 1;
			if (originalSize.Width > control.Size.Width)
			{
				rows = Convert.ToInt32(Math.Ceiling((double) originalSize.Width/control.Size.Width));
			}
			int height = originalSize.Height*rows + textPadding*2;
			
			if (height > control.Size.Height)
				height = control.Size.Height;

			control.ClientSize = new System.Drawing.Size(control.Size.Width, height);
			// The Graphics from CreateGraphics is released here once measuring is done.
			g.Dispose();
		}
		#endregion

		#region Public Properties
		public string LocationName
		{
			get { return this.lblLocationName.Text; }
			set { this.lblLocationName.Text = value; }
		}

		/// <summary>
		/// Second name for the same label as LocationName; setting either changes both.
		/// </summary>
		public string Caption
		{
			get { return this.lblLocationName.Text; }
			set { this.lblLocationName.Text = value; }
		}

		public string PhoneText
		{
			get { return this.lblLocationPhone.Text; }
			set { this.lblLocationPhone.Text = value; }
		}
		
		public string AddressText
		{
			get { return this.lblLocationAddress.Text; }
			set { this.lblLocationAddress.Text = value; }
		}
		
		public string CityStateZipText
		{
			get { return this.lblLocationCityStateZip.Text; }
			set { this.lblLocationCityStateZip.Text = value; }
		}
		
		/// <summary>
		/// Holds display text, already rounded and suffixed by LoadFindResult, not a number.
		/// </summary>
		public string Distance
		{
			get { return this.lblLocationDistance.Text; }
			set { this.lblLocationDistance.Text = value; }
		}
		#endregion
	}
}
