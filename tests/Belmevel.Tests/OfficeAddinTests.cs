/*
 * Connects the Publisher and Outlook add-ins to small host objects that have command bars and
 * controls, runs the add-in's print button and then disconnects. The checks cover which buttons
 * the add-in adds, what printing does to the active printer, and that only the add-in's own
 * buttons are removed. Captions filters a control list down to the add-in's caption, so a count of
 * matches shows duplicates.
 */
using System;
using System.Linq;
using System.Reflection;
using Belmevel.Office;
using Extensibility;
using Microsoft.Office.Core;
using Xunit;

namespace Belmevel.Tests
{
	public class OfficeAddinTests
	{
		/// <summary>
		/// Caption that the add-in's buttons are looked up and counted by.
		/// </summary>
		const string Caption = "File, Print PriraVik Evnezo's";

		[Fact]
		public void PrinterSettingsAreReadFromFpkMainConfigBesideTheAddIns()
		{
			IntegrationConfiguration configuration = new IntegrationConfiguration();
			Assert.Equal("File Print PriraVik Evnezo's", configuration.BelmevelPrinterDriverName);
			Assert.Equal("FPK01:", configuration.BelmevelPrinterPortName);
		}

		[Fact]
		public void PublisherAddInLoadedByTheUserAddsItsButtonsPrintsAndRemovesThemWhenUnloaded()
		{
			Publisher app = new Publisher();
			IDTExtensibility2 addIn = new PublisherConnect();
			Array custom = new object[0];

			// Connecting after startup must add exactly one button to the Standard bar and one to
			// the File menu.
			addIn.OnConnection(app, ext_ConnectMode.ext_cm_AfterStartup, addIn, ref custom);
			Assert.Single(Captions(app.CommandBars["Standard"].Controls), Caption);
			Assert.Single(Captions(app.FileMenu.Controls), Caption);

			app.CommandBars["Standard"].Controls[Caption].Execute();
			// The document was printed on the add-in's printer, and afterwards the active printer
			// is back to the value it had before.
			Assert.Equal("File Print PriraVik Evnezo's", app.ActiveDocument.PrintedOn);
			Assert.Equal("PDF", app.ActiveDocument.ActivePrinter);

			addIn.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);
			Assert.DoesNotContain(Caption, Captions(app.CommandBars["Standard"].Controls));
			Assert.DoesNotContain(Caption, Captions(app.FileMenu.Controls));
		}

		[Fact]
		public void OutlookAddInClicksOnlyTheFirstPrintControlAndLeavesTheUsersOwnButtonsWhenUnloaded()
		{
			Outlook app = new Outlook();
			// A button the user added must still be there after the add-in disconnects.
			app.CommandBars["Standard"].Controls.Add(MsoControlType.msoControlButton, Missing.Value, Missing.Value, Missing.Value, Missing.Value).Caption = "My Macro";
			IDTExtensibility2 addIn = new OutlookConnect();
			Array custom = new object[0];

			addIn.OnConnection(app, ext_ConnectMode.ext_cm_AfterStartup, addIn, ref custom);
			app.CommandBars["Standard"].Controls[Caption].Execute();
			// Only the first print control is clicked, not the preview button.
			Assert.Equal(new[] { "&Print" }, app.Clicked.ToArray());

			addIn.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);
			Assert.Equal(new[] { "&Print", "Print Pre&view", "My Macro" }, app.CommandBars["Standard"].Controls.Cast<CommandBarControl>().Select(c => c.Caption).ToArray());
			Assert.DoesNotContain(Caption, Captions(((CommandBarPopup)app.CommandBars["Menu Bar"].Controls["&File"]).Controls));
		}

		public class Outlook
		{
			public readonly System.Collections.Generic.List<string> Clicked = new System.Collections.Generic.List<string>();
			public CommandBars CommandBars { get; private set; }
			/// <summary>
			/// Returns the same object, so the explorer's command bars are the ones the test
			/// inspects.
			/// </summary>
			public Outlook ActiveExplorer { get { return this; } }

			public Outlook()
			{
				this.CommandBars = new CommandBars(new CommandBar("Standard", this.Button("&Print"), this.Button("Print Pre&view")),
					new CommandBar("Menu Bar", new CommandBarPopup("&File", new CommandBarButton("&Print..."))));
			}

			CommandBarButton Button(string caption)
			{
				CommandBarButton button = new CommandBarButton(caption);
				// Each click records the button's caption in Clicked, in click order.
				button.Click += delegate(CommandBarButton ctrl, ref bool cancel) { this.Clicked.Add(caption); };
				return button;
			}
		}

		static string[] Captions(CommandBarControls controls)
		{
			// Keeps only captions equal to the add-in's caption, so the result's length is the
			// number of add-in buttons.
			return controls.Cast<CommandBarControl>().Select(c => c.Caption).Where(c => c == Caption).ToArray();
		}

		public class Publisher
		{
			public readonly CommandBarPopup FileMenu = new CommandBarPopup("&File", new CommandBarButton("&Save"), new CommandBarButton("&Print..."));
			public CommandBars CommandBars { get; private set; }
			public PublisherDocument ActiveDocument { get; private set; }

			public Publisher()
			{
				this.ActiveDocument = new PublisherDocument();
				this.CommandBars = new CommandBars(new CommandBar("Standard", new CommandBarButton("&Save"), new CommandBarButton("&Print")),
					new CommandBar("Menu Bar", this.FileMenu));
			}
		}

		public class PublisherDocument
		{
			public string ActivePrinter { get; set; } = "PDF";
			/// <summary>
			/// Set only by PrintOut, so it stays null until the document is printed.
			/// </summary>
			public string PrintedOn;

			public void PrintOut()
			{
				this.PrintedOn = this.ActivePrinter;
			}
		}
	}
}
