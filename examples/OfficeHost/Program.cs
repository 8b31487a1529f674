/*
 * For each of eight add-in ProgIds, builds a fresh Application with one toolbar and one menu bar.
 * It finds the add-in class by ProgIdAttribute in the assembly of OfficeIntegratorBase and drives
 * it through the IDTExtensibility2 calls in startup-then-shutdown order. After startup and after
 * shutdown it prints the bar captions, and between them it clicks the add-in's toolbar control.
 * Application answers the object-model members the add-ins call, with one Document behind every
 * active-document property. Printing only writes a console line naming the printer, so the output
 * shows which printer an add-in chose and whether the system default changed.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Extensibility;
using Microsoft.Office.Core;

namespace OfficeHost
{
	/// <summary>
	/// Plays Office for each add-in, as Office calls a COM add-in: creates it through its ProgId, connects it,
	/// clicks the button it added, shuts it down.
	/// </summary>
	class Program
	{
		/// <summary>
		/// The caption an add-in's toolbar control must carry for the click in Play to find it.
		/// </summary>
		const string Caption = "File, Print PriraVik Evnezo's";

		[STAThread]
		static void Main()
		{
			// The hosts run one after another; an exception outside the guarded click ends Main
			// before the later hosts run.
			Play("Belmevel.WordConnect", new Application("Microsoft Word", "Standard", "Menu Bar"));
			Play("Belmevel.ExcelConnect", new Application("Microsoft Excel", "Standard", "Worksheet Menu Bar"));
			Play("Belmevel.OutlookConnect", new Application("Outlook", "Standard", "Menu Bar"));
			Play("Belmevel.PowerPointConnect", new Application("Microsoft PowerPoint", "Standard", "Menu Bar"));
			Play("Belmevel.AccessConnect", new Application("Microsoft Access", "Database", "Menu Bar"));
			Play("Belmevel.VisioConnect", new Application("Microsoft Visio", "Standard", "Menu Bar"));
			Play("Belmevel.ProjectConnect", new Application("Microsoft Project", "Standard", "Menu Bar"));
			Play("Belmevel.PublisherConnect", new Application("Microsoft Publisher", "Standard", "Menu Bar"));
		}

		static void Play(string progId, Application app)
		{
			Console.WriteLine("== " + app.Name + ", default printer '" + Application.DefaultPrinter() + "'");
			// The ProgId is looked up as COM's registration of the assembly would.
			Type type = typeof(Belmevel.Office.OfficeIntegratorBase).Assembly.GetTypes()
				.First(t => t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(p => p.Value == progId));
			IDTExtensibility2 addIn = (IDTExtensibility2)Activator.CreateInstance(type);
			// One empty array is passed by reference to every IDTExtensibility2 call.
			Array custom = new object[0];
			// The Application is passed as the host and the add-in as its own instance, in startup
			// mode, as a host would do at load.
			addIn.OnConnection(app, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
			addIn.OnStartupComplete(ref custom);
			app.Show("after startup");
			try
			{
				// Only this click is guarded, so a missing control or an exception from the
				// add-in's handler is printed and the shutdown calls still run.
				app.CommandBars[app.ToolbarName].Controls[Caption].Execute();
			}
			catch (Exception e)
			{
				Console.WriteLine("  click failed: " + e.GetBaseException().Message);
			}
			// CurrentPrinter falls back to the system default until an add-in sets the host's
			// printer, so equal names here can also mean nothing was set.
			Console.WriteLine("  printer afterwards '" + app.CurrentPrinter + "', default printer '" + Application.DefaultPrinter() + "'");
			addIn.OnBeginShutdown(ref custom);
			addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
			app.Show("after shutdown");
		}
	}

	/// <summary>
	/// The members of the Office hosts' object models that the add-ins call, in one class.
	/// </summary>
	public class Application
	{
		public readonly string ToolbarName;
		private string _Printer;
		private Document _Document;

		public Application(string name, string toolbarName, string menuBarName)
		{
			this.Name = name;
			this.ToolbarName = toolbarName;
			this._Document = new Document(this);
			CommandBarButton print = new CommandBarButton("&Print");
			// Only the toolbar's Print button has a handler; it prints the shared Document on the
			// current printer.
			print.Click += delegate(CommandBarButton ctrl, ref bool cancel) { this._Document.PrintOut(); };
			this.CommandBars = new CommandBars(
				new CommandBar(toolbarName, new CommandBarButton("&New"), new CommandBarButton("&Save"), print, new CommandBarButton("Cu&t")),
				new CommandBar(menuBarName, new CommandBarPopup("&File", new CommandBarButton("&New..."), new CommandBarButton("&Save"),
					new CommandBarButton("Print Pre&view"), new CommandBarButton("&Print...")), new CommandBarPopup("&Edit")));
		}

		public string Name { get; private set; }
		public CommandBars CommandBars { get; private set; }
		public string Version { get { return "11.0"; } }
		/// <summary>
		/// Returning this makes host-specific entry points such as ActiveExplorer and WordBasic
		/// land on the same object.
		/// </summary>
		public Application ActiveExplorer { get { return this; } }
		public Application WordBasic { get { return this; } }
		public Document ActiveDocument { get { return this._Document; } }
		public Document ActiveWorkbook { get { return this._Document; } }
		public Document ActivePresentation { get { return this._Document; } }

		/// <summary>
		/// The host's own printer, or else the system's default printer.
		/// </summary>
		public string CurrentPrinter { get { return this._Printer ?? DefaultPrinter(); } }
		public string ActivePrinter { get { return this.CurrentPrinter; } set { this._Printer = value; } }
		public string Printer { set { this._Printer = value; } }

		[IndexerName("Printers")]
		public string this[string name] { get { return name; } }

		public void FilePrintSetup(string Printer) { this._Printer = Printer; }
		/// <summary>
		/// DoNotSetAsSysDefault is ignored; only the host's printer changes.
		/// </summary>
		public void FilePrintSetup(string Printer, int DoNotSetAsSysDefault) { this._Printer = Printer; }
		public void ReportPrint() { this._Document.PrintOut(); }

		public static string DefaultPrinter()
		{
			ProcessStartInfo lpstat = new ProcessStartInfo("lpstat", "-d") { UseShellExecute = false, RedirectStandardOutput = true };
			// Runs lpstat -d and keeps the text after the first ": ", so "system default
			// destination: P1" gives "P1". Output without ": " is returned whole, trimmed.
			using (Process process = Process.Start(lpstat))
				return process.StandardOutput.ReadToEnd().Trim().Split(new[] { ": " }, 2, StringSplitOptions.None).Last();
		}

		public void Show(string when)
		{
			// Relies on the menu bar being the last bar enumerated, as the constructor adds it
			// second.
			CommandBar menuBar = this.CommandBars.Cast<CommandBar>().Last();
			Console.WriteLine("  " + when + ": toolbar " + Captions(this.CommandBars[this.ToolbarName].Controls)
				+ ", File menu " + Captions(((CommandBarPopup)menuBar.Controls["&File"]).Controls));
		}

		static string Captions(CommandBarControls controls)
		{
			// Each control becomes "[index:caption]", with " +face" when a button has a face set,
			// for example "[3:&Print +face]".
			return string.Join(" ", controls.Cast<CommandBarControl>().Select(c => "[" + c.Index + ":" + c.Caption
				+ (c is CommandBarButton && ((CommandBarButton)c).Face != null ? " +face" : "") + "]"));
		}
	}

	public class Document
	{
		private Application _Application;

		public Document(Application application)
		{
			this._Application = application;
		}

		public Document PrintOptions { get { return this; } }
		public string ActivePrinter { get { return this._Application.ActivePrinter; } set { this._Application.ActivePrinter = value; } }

		public void PrintOut()
		{
			// Passes the application's current printer as the ActivePrinter argument.
			this.PrintOut(null, null, null, null, this._Application.CurrentPrinter);
		}

		public void PrintOut([Optional] object From, [Optional] object To, [Optional] object Copies, [Optional] object Preview,
			[Optional] object ActivePrinter, [Optional] object PrintToFile, [Optional] object Collate, [Optional] object PrToFileName)
		{
			// The line names the ActivePrinter argument as passed, not the application's printer,
			// so a caller passing its own printer name sees that name.
			Console.WriteLine("  printed the active document of " + this._Application.Name + " on '" + ActivePrinter + "'");
		}

		public void Print()
		{
			this.PrintOut();
		}
	}
}
