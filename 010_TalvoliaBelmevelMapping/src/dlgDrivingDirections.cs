/*
 * Shows a driving route from a start location to a store in a dialog. The caller sets
 * StartAddress, EndAddress and Route, and their setters fill the labels, the map picture, the
 * directions list and the total distance and time. Print and Save both call WriteDirectionsFile.
 * It saves the map as a JPEG, writes the addresses, totals and route segments to an XML file, and
 * turns that XML into an HTM file with an embedded XSLT. Print then sends the HTM file to the
 * shell's print verb, and Save copies it to a path the user picks.
 */
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SHDocVw;
using System.Xml;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// Dialog that shows the driving directions to a store.
	/// </summary>
	internal class dlgDrivingDirections : System.Windows.Forms.Form
	{
		#region Form - Controls

		/// <summary>
		/// XML file that contains the driving directions data.
		/// </summary>
		private const string xmlFileName = "Directions.xml";

		/// <summary>
		/// Name of the image file that contains the map image.
		/// </summary>
		private const string bitmapFileName = "Directions.jpg";

		/// <summary>
		/// Name of the HTM file the contains the iformation to be printed.
		/// </summary>
		private const string htmFileName = "Directions.htm";

		/// <summary>
		/// Help keyword that RecursiveSetHelp gives to every control. It is a topic path inside the
		/// help file set in the constructor.
		/// </summary>
		private const string StoreLocatorHelpURL = "/FPKStoreLocator.html";

		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.PictureBox picMap;
		private System.Windows.Forms.ListView lvDirections;
		private System.Windows.Forms.ColumnHeader colDistance;
		private System.Windows.Forms.ColumnHeader colText;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Label lblStart;
		private System.Windows.Forms.Label lblEnd;
		/// <summary>
		/// _startAddress, _endAddress and _route are set by the properties below and read by
		/// WriteDirectionsFile, so all three must be set before Print or Save is used.
		/// </summary>
		private Location _startAddress;
		private Talvolia.Belmevel.BO.Interfaces.ITalvoliaProductionLocation _endAddress;
		private System.Windows.Forms.Label lblStartAddress;
		private System.Windows.Forms.Label lblEndAddress;
		private AxSHDocVw.AxWebBrowser axWebBrowser ;
		/// <summary>
		/// Running totals that start at zero; the Route setter adds each segment's drive time and
		/// distance to them.
		/// </summary>
		long durationToTravel = 0;
		double distanceToTravel = 0;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.Label lblStaticDrivingTo;
		private System.Windows.Forms.Label lblDestination;
		private System.Windows.Forms.Label lblStaticDistance;
		private System.Windows.Forms.Label lblTotalDistance;
		private System.Windows.Forms.Label lblStaticTime;
		private System.Windows.Forms.Label lblEstTime;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Route _route = null;

		#endregion 
		#region Page - Events

		/// <summary>
		/// Default Constructor
		/// </summary>
		public dlgDrivingDirections()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.UserPaint, true );
		
			// The help file is looked for next to the assembly. CodeBase is a URI, so it is turned
			// into a local path and its directory is used.
			FileInfo fi = new FileInfo( new Uri( this.GetType().Assembly.CodeBase ).LocalPath );
			helpProvider.HelpNamespace = fi.Directory.FullName + "\\FPK_Guide.chm";
			// Runs after InitializeComponent so the designer-created controls already exist. The
			// browser control added below is not part of this pass.
			RecursiveSetHelp(this, StoreLocatorHelpURL );
		
			// A hidden, zero-size browser control is built here by hand. Its ActiveX state comes
			// from the form's resources, and it is wired to the print-template and
			// document-complete events.
			this.axWebBrowser = new AxSHDocVw.AxWebBrowser();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgDrivingDirections));
			this.axWebBrowser.ContainingControl = this;
			this.axWebBrowser.Enabled = true;
			this.axWebBrowser.Location = new System.Drawing.Point(509, 42);
			this.axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser.OcxState")));
			this.axWebBrowser.Size = new System.Drawing.Size(0, 0);
			this.axWebBrowser.TabStop = false;
			this.axWebBrowser.Visible = false;
			this.axWebBrowser.PrintTemplateTeardown += new AxSHDocVw.DWebBrowserEvents2_PrintTemplateTeardownEventHandler(this.axWebBrowser_PrintTemplateTeardown);
			this.Controls.Add(this.axWebBrowser);
			axWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(axWebBrowser_DocumentComplete);
			// Save's click handler is attached here rather than in InitializeComponent.
			this.btnSave.Click += new EventHandler(btnSave_Click);
		}

		/// <summary>
		/// Walks the control tree depth first and gives each control the same keyword, topic
		/// navigation and help enabled, so F1 works from any control in the dialog.
		/// </summary>
		private void RecursiveSetHelp(Control c, string help_keyword)
		{
			helpProvider.SetHelpKeyword( c, help_keyword );
			helpProvider.SetHelpNavigator( c, HelpNavigator.Topic );
			helpProvider.SetShowHelp( c, true );

			foreach ( Control child in c.Controls )
			{
				RecursiveSetHelp( child, help_keyword );
			}	
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing, only the designer's components container is released before the base
			// class cleans up.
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgDrivingDirections));
			this.btnClose = new System.Windows.Forms.Button();
			this.picMap = new System.Windows.Forms.PictureBox();
			this.lvDirections = new System.Windows.Forms.ListView();
			this.colText = new System.Windows.Forms.ColumnHeader();
			this.colDistance = new System.Windows.Forms.ColumnHeader();
			this.btnPrint = new System.Windows.Forms.Button();
			this.lblStart = new System.Windows.Forms.Label();
			this.lblEnd = new System.Windows.Forms.Label();
			this.lblStartAddress = new System.Windows.Forms.Label();
			this.lblEndAddress = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.lblStaticDrivingTo = new System.Windows.Forms.Label();
			this.lblDestination = new System.Windows.Forms.Label();
			this.lblStaticDistance = new System.Windows.Forms.Label();
			this.lblTotalDistance = new System.Windows.Forms.Label();
			this.lblStaticTime = new System.Windows.Forms.Label();
			this.lblEstTime = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(328, 512);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// picMap
			// 
			this.picMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picMap.Location = new System.Drawing.Point(8, 128);
			this.picMap.Name = "picMap";
			this.picMap.Size = new System.Drawing.Size(394, 216);
			this.picMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picMap.TabIndex = 1;
			this.picMap.TabStop = false;
			// 
			// lvDirections
			// 
			this.lvDirections.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lvDirections.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.colText,
																							this.colDistance});
			this.lvDirections.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lvDirections.Location = new System.Drawing.Point(8, 360);
			this.lvDirections.MultiSelect = false;
			this.lvDirections.Name = "lvDirections";
			this.lvDirections.Size = new System.Drawing.Size(394, 144);
			this.lvDirections.TabIndex = 2;
			this.lvDirections.TabStop = false;
			this.lvDirections.View = System.Windows.Forms.View.Details;
			// 
			// colText
			// 
			this.colText.Text = "Directions";
			this.colText.Width = 318;
			// 
			// colDistance
			// 
			this.colDistance.Text = "Distance";
			this.colDistance.Width = 65;
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPrint.Location = new System.Drawing.Point(240, 512);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 0;
			this.btnPrint.Text = "Print...";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// lblStart
			// 
			this.lblStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStart.Location = new System.Drawing.Point(8, 40);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new System.Drawing.Size(40, 16);
			this.lblStart.TabIndex = 4;
			this.lblStart.Text = "Start:";
			// 
			// lblEnd
			// 
			this.lblEnd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblEnd.Location = new System.Drawing.Point(8, 56);
			this.lblEnd.Name = "lblEnd";
			this.lblEnd.Size = new System.Drawing.Size(40, 16);
			this.lblEnd.TabIndex = 5;
			this.lblEnd.Text = "End:";
			// 
			// lblStartAddress
			// 
			this.lblStartAddress.AutoSize = true;
			this.lblStartAddress.Location = new System.Drawing.Point(56, 40);
			this.lblStartAddress.Name = "lblStartAddress";
			this.lblStartAddress.Size = new System.Drawing.Size(0, 17);
			this.lblStartAddress.TabIndex = 6;
			// 
			// lblEndAddress
			// 
			this.lblEndAddress.AutoSize = true;
			this.lblEndAddress.Location = new System.Drawing.Point(56, 56);
			this.lblEndAddress.Name = "lblEndAddress";
			this.lblEndAddress.Size = new System.Drawing.Size(0, 17);
			this.lblEndAddress.TabIndex = 8;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(152, 512);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 12;
			this.btnSave.Text = "Save...";
			// 
			// lblStaticDrivingTo
			// 
			this.lblStaticDrivingTo.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStaticDrivingTo.Location = new System.Drawing.Point(8, 8);
			this.lblStaticDrivingTo.Name = "lblStaticDrivingTo";
			this.lblStaticDrivingTo.Size = new System.Drawing.Size(112, 16);
			this.lblStaticDrivingTo.TabIndex = 13;
			this.lblStaticDrivingTo.Text = "Driving Directions";
			this.lblStaticDrivingTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDestination
			// 
			this.lblDestination.Location = new System.Drawing.Point(120, 8);
			this.lblDestination.Name = "lblDestination";
			this.lblDestination.Size = new System.Drawing.Size(264, 16);
			this.lblDestination.TabIndex = 14;
			this.lblDestination.Text = "to destination";
			this.lblDestination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStaticDistance
			// 
			this.lblStaticDistance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStaticDistance.Location = new System.Drawing.Point(8, 88);
			this.lblStaticDistance.Name = "lblStaticDistance";
			this.lblStaticDistance.Size = new System.Drawing.Size(100, 16);
			this.lblStaticDistance.TabIndex = 15;
			this.lblStaticDistance.Text = "Total Distance:";
			// 
			// lblTotalDistance
			// 
			this.lblTotalDistance.Location = new System.Drawing.Point(112, 88);
			this.lblTotalDistance.Name = "lblTotalDistance";
			this.lblTotalDistance.Size = new System.Drawing.Size(100, 16);
			this.lblTotalDistance.TabIndex = 16;
			this.lblTotalDistance.Text = "Miles";
			// 
			// lblStaticTime
			// 
			this.lblStaticTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStaticTime.Location = new System.Drawing.Point(8, 104);
			this.lblStaticTime.Name = "lblStaticTime";
			this.lblStaticTime.Size = new System.Drawing.Size(100, 16);
			this.lblStaticTime.TabIndex = 17;
			this.lblStaticTime.Text = "Estimated Time:";
			// 
			// lblEstTime
			// 
			this.lblEstTime.Location = new System.Drawing.Point(112, 104);
			this.lblEstTime.Name = "lblEstTime";
			this.lblEstTime.Size = new System.Drawing.Size(100, 16);
			this.lblEstTime.TabIndex = 18;
			this.lblEstTime.Text = "minutes";
			// 
			// dlgDrivingDirections
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(410, 544);
			this.Controls.Add(this.lblEstTime);
			this.Controls.Add(this.lblStaticTime);
			this.Controls.Add(this.lblTotalDistance);
			this.Controls.Add(this.lblStaticDistance);
			this.Controls.Add(this.lblDestination);
			this.Controls.Add(this.lblStaticDrivingTo);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.lblEndAddress);
			this.Controls.Add(this.lblStartAddress);
			this.Controls.Add(this.lblEnd);
			this.Controls.Add(this.lblStart);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.lvDirections);
			this.Controls.Add(this.picMap);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "dlgDrivingDirections";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Directions";
			this.Load += new System.EventHandler(this.dlgDrivingDirections_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void dlgDrivingDirections_Load(object sender, System.EventArgs e)
		{
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Writes Directions.jpg, Directions.xml and Directions.htm. The names are relative, so the
		/// files go in the current working directory. It needs picMap.Image, both addresses and
		/// _route to be set; if one is null, an exception is thrown here and the calling click
		/// handler reports it.
		/// </summary>
		private void WriteDirectionsFile()
		{
			// Remembers whether Print was enabled, so that the finally block re-enables it only in
			// that case.
			bool enableStatusValue = false;
			if(btnPrint != null)
				enableStatusValue = btnPrint.Enabled;
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				if (enableStatusValue)
				{
					btnPrint.Enabled = false;
				}
				picMap.Image.Save(bitmapFileName, System.Drawing.Imaging.ImageFormat.Jpeg);

				XmlTextWriter xmlWriter = new XmlTextWriter(xmlFileName, null);

				// Opening the HTM writer now creates or truncates the file, but nothing is written
				// to it until the XML is finished.
				XmlTextWriter textWriter = new XmlTextWriter(htmFileName, null);
						
				xmlWriter.Formatting = Formatting.Indented;
				xmlWriter.Indentation = 6;
				xmlWriter.Namespaces = false;
				// write the root element
				xmlWriter.WriteStartElement("","DrivingDirections","");
				xmlWriter.WriteStartElement("","Addresses","");
				xmlWriter.WriteStartElement("","StartAddress","");
				xmlWriter.WriteStartElement("","Address","");
				xmlWriter.WriteString( _startAddress.AddressLine1 );
				xmlWriter.WriteEndElement();
				xmlWriter.WriteStartElement("","CityStateZip","");
				// With a city, the line reads City, State PostalCode. With an empty city, only the
				// postal code is written.
				string cityStateZip = "";
				if (_startAddress.City != String.Empty)
					cityStateZip = _startAddress.City + ", " + _startAddress.State + " " + _startAddress.PostalCode;
				else
					cityStateZip = _startAddress.PostalCode;
				xmlWriter.WriteString( cityStateZip );
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
				xmlWriter.WriteStartElement("","EndAddress","");
				xmlWriter.WriteStartElement("","Address","");
				xmlWriter.WriteString( _endAddress.LocationContactInfo.Address.Address1);
				xmlWriter.WriteEndElement();
				xmlWriter.WriteStartElement("","CityStateZip","");
				xmlWriter.WriteString( _endAddress.LocationContactInfo.Address.CityStateZip );
				xmlWriter.WriteEndElement();
				xmlWriter.WriteStartElement("","Phone","");
				xmlWriter.WriteString( _endAddress.LocationContactInfo.Address.Phone);
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
				xmlWriter.WriteStartElement("","Totals","");
				xmlWriter.WriteStartElement("","Time","");
				// These texts are set by the Route setter; if Route was never set, they are empty
				// strings.
				xmlWriter.WriteString( durationToTravelText );
				xmlWriter.WriteEndElement();
				xmlWriter.WriteStartElement("","Dist","");
				xmlWriter.WriteString( distanceToTravelText );
				xmlWriter.WriteEndElement();

				xmlWriter.WriteEndElement();
				// write the nested child element
				foreach (RouteSegment route in _route.RouteSegments)
				{
					xmlWriter.WriteStartElement("","DrivingDirection","");
					xmlWriter.WriteStartElement("","Instruction","");
					xmlWriter.WriteString(route.Instructions);
					xmlWriter.WriteEndElement();
					xmlWriter.WriteStartElement("","Distance","");
					// Distances are rounded to two places, so 1.2345 becomes "1.23 mi.". A zero or
					// negative distance writes a single space instead.
					if (route.Distance > 0)
						xmlWriter.WriteString(Math.Round(route.Distance,2).ToString() + " mi.");
					else
						xmlWriter.WriteString(" ");
					xmlWriter.WriteEndElement();
					xmlWriter.WriteEndElement();
				}
					
				// call the root element end tag
				xmlWriter.WriteEndElement();
				// The XML file must be closed here, because XPathDocument reopens it by name
				// below.
				xmlWriter.Flush();
				xmlWriter.Close();
				// get the XSLT to be used for formatting the xml text
				XmlTextReader xsltReader = new XmlTextReader(this.GetType().Assembly.GetManifestResourceStream("Talvolia.Belmevel.Mapping.Resources.dd.xslt"));

				// load the transform
				System.Xml.Xsl.XslTransform transformer = new System.Xml.Xsl.XslTransform();
				transformer.Load(xsltReader, new System.Xml.XmlUrlResolver(), this.GetType().Assembly.Evidence);

				// load the xml resource file with the xml data
				System.Xml.XPath.XPathDocument datafile = new System.Xml.XPath.XPathDocument(xmlFileName);
				// apply the transform and send the text results to the HTM file
				transformer.Transform(datafile, null, textWriter, null);
				// Flushing and closing makes the HTM complete on disk before Print hands it to the
				// shell or Save copies it.
				textWriter.Flush();
				textWriter.Close();
			}
			finally
			{
				if (enableStatusValue)
				{
					btnPrint.Enabled = enableStatusValue;
				}
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Regenerates the files, then starts the shell's "print" verb for the .htm file. The
		/// method returns without waiting for printing to finish.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				WriteDirectionsFile();

				System.Diagnostics.ProcessStartInfo info;

				System.Diagnostics.Process runner = new System.Diagnostics.Process();

				info = new System.Diagnostics.ProcessStartInfo();
				info.FileName = htmFileName;
				info.UseShellExecute = true;
				info.Verb = "print";
				runner.StartInfo = info;

				runner.Start();

			}
			catch (Exception ex)
			{
				// Any failure while generating the files or starting the print process is shown
				// here in an error box.
				MessageBoxUtility.ShowError(this, ex.Message);
			}
		}


		public Route Route
		{
			get
			{
				return _route;
			}
			set
			{
				_route = value;
				// The route and its RouteMap must be non-null; the map image is shown centred in
				// the picture box.
				picMap.Image = _route.RouteMap.MapImage;
				lvDirections.Items.Clear();
				foreach (RouteSegment rs in _route.RouteSegments)
				{
					ListViewItem item = new ListViewItem(rs.Instructions);
					// Uses the same rounding and zero-distance rule as the XML Distance element,
					// except that the blank here is an empty string.
					item.SubItems.Add(rs.Distance > 0 ? Math.Round(rs.Distance,2).ToString() + " mi." : "");
					lvDirections.Items.Add(item);

					durationToTravel += rs.DriveTime;
					try{distanceToTravel += rs.Distance;}
					catch{}
				}
				// Rounding happens after summing, so segments of 1.234 and 2.345 give 3.579, which
				// is shown as 3.58.
				distanceToTravel = Math.Round(distanceToTravel,2);
				distanceToTravelText = "Total Distance: " + distanceToTravel.ToString() + " mi.   ";
				// The summed drive time is divided by 60 with integer division, so 125 gives "2
				// min." and the remainder is dropped. These texts feed the Totals element, and the
				// labels below show the same values.
				durationToTravelText = "Estimated Time: " + (durationToTravel / 60).ToString() + " min.";

				lblTotalDistance.Text = distanceToTravel.ToString() + " mi.   ";
				lblEstTime.Text = (durationToTravel / 60).ToString() + " min.";
			}
		}

		/// <summary>
		/// Set by the Route setter and written into the Totals element by WriteDirectionsFile.
		/// </summary>
		private string durationToTravelText = "";
		private string distanceToTravelText = "";
		/// <summary>
		/// When the hidden browser finishes loading a document, this opens the print dialog and
		/// then deletes the HTM and XML files; the JPEG file is left in place.
		/// </summary>
		private void axWebBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			this.axWebBrowser.Visible = false;

			object noArg = null;

			axWebBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref noArg, ref noArg);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			if (System.IO.File.Exists(htmFileName))
				System.IO.File.Delete(htmFileName);
			if (System.IO.File.Exists(xmlFileName))
				System.IO.File.Delete(xmlFileName);
		}

		/// <summary>
		/// Fills the start label with the address line followed by the same city rule used in the
		/// XML, all on one line.
		/// </summary>
		internal Location StartAddress
		{
			get { return _startAddress; }
			set 
			{
				_startAddress = value;
				string address = "";
				address = _startAddress.AddressLine1;
				if (_startAddress.City != String.Empty)
					address = address + " " + _startAddress.City + ", " + _startAddress.State + " " + _startAddress.PostalCode;
				else
					address = address + " " + _startAddress.PostalCode;

				lblStartAddress.Text = address;
			}
		}

		/// <summary>
		/// Fills the end label with street, city/state/zip and phone joined by spaces, and puts the
		/// store name in the title label.
		/// </summary>
		internal Talvolia.Belmevel.BO.Interfaces.ITalvoliaProductionLocation EndAddress
		{
			get { return _endAddress; }
			set 
			{
				_endAddress = value;
				string address = "";
				address = _endAddress.LocationContactInfo.Address.Address1;
				address = address + " " + _endAddress.LocationContactInfo.Address.CityStateZip;
				address = address + " " + _endAddress.LocationContactInfo.Address.Phone;

				lblEndAddress.Text = address;

				lblDestination.Text = _endAddress.StoreName;
			}
		}
		/// <summary>
		/// Re-enables Print once the browser's print template has been torn down.
		/// </summary>
		private void axWebBrowser_PrintTemplateTeardown(object sender, AxSHDocVw.DWebBrowserEvents2_PrintTemplateTeardownEvent e)
		{
			this.btnPrint.Enabled = true;
		}

		/// <summary>
		/// Cancel returns before any file is written. Otherwise the files are regenerated and the
		/// HTM file is copied to the chosen path, overwriting any existing file there.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "HTML Files|*.html";
			dlg.FileName = "Directions.html";

			if (dlg.ShowDialog() == DialogResult.Cancel)
				return;

			try
			{
				WriteDirectionsFile();

				System.IO.File.Copy(htmFileName, dlg.FileName, true);
			}
			catch (Exception ex)
			{
				MessageBoxUtility.ShowError(this, ex.Message);
			}
		}
	}
}
