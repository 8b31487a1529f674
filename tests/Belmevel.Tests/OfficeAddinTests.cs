using System;
using System.Linq;
using Belmevel.Office;
using Extensibility;
using Microsoft.Office.Core;
using Xunit;

namespace Belmevel.Tests
{
	public class OfficeAddinTests
	{
		/// <summary>
		/// The caption has a comma after "File" and the printer driver name has none, so the tests
		/// can tell the button caption apart from the printer name.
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
			// OnConnection and OnDisconnection take this array by ref, so it must be a variable.
			// Empty means no extra arguments.
			Array custom = new object[0];

			addIn.OnConnection(app, ext_ConnectMode.ext_cm_AfterStartup, addIn, ref custom);
			Assert.Single(Captions(app.CommandBars["Standard"].Controls), Caption);
			Assert.Single(Captions(app.FileMenu.Controls), Caption);

			app.CommandBars["Standard"].Controls[Caption].Execute();
			Assert.Equal("File Print PriraVik Evnezo's", app.ActiveDocument.PrintedOn);
			// The print goes to the configured driver, but the document's printer is back to "PDF"
			// afterwards. The user's printer is switched only for the print.
			Assert.Equal("PDF", app.ActiveDocument.ActivePrinter);

			addIn.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);
			Assert.DoesNotContain(Caption, Captions(app.CommandBars["Standard"].Controls));
			Assert.DoesNotContain(Caption, Captions(app.FileMenu.Controls));
		}

		static string[] Captions(CommandBarControls controls)
		{
			// Only matching captions are kept, so Assert.Single fails if a second copy of the
			// button is added.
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
			public string PrintedOn;

			public void PrintOut()
			{
				// Records the printer at the moment of printing, which is what the test checks.
				this.PrintedOn = this.ActivePrinter;
			}
		}
	}
}
