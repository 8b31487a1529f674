/*
 * Drives the older single-document GUI's Controller with command-line style arguments and checks
 * the windows it opens, what an offline OK saves to the order catalog, and how the controller
 * ends. Each test gets a fresh instance, so the constructor deletes saved order files and starts a
 * timer that closes every modal form as it appears, noting its type. Helpers start controllers,
 * find open forms by type, call private handlers by reflection and pump messages until a condition
 * holds. Dispose stops that timer before disposing the open forms and every controller the tests
 * created.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.GUI;
using Talvolia.Belmevel.GUI.SingleInstanceFramework;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	// The older single-document GUI of folder 013, driven through its Controller as SingleInstance starts it.
	// The test config is offline (no detection address answers).
	[Collection("OrderManager")]
	public class OlderGuiTests : IDisposable
	{
		/// <summary>
		/// Every controller a test creates is kept here so Dispose can dispose it, including one
		/// whose thread has ended.
		/// </summary>
		System.Collections.Generic.List<Controller> _controllers = new System.Collections.Generic.List<Controller>();
		Timer _answer = new Timer();
		/// <summary>
		/// Types of the modal forms the timer closed, in order, so a test can check that a dialog
		/// such as the thank-you was shown.
		/// </summary>
		System.Collections.Generic.List<Type> _answered = new System.Collections.Generic.List<Type>();

		public OlderGuiTests()
		{
			// Removes every saved order file first, so a catalog loaded later holds only what this
			// test saved.
			foreach (string file in Directory.GetFiles(ConfigurationSettings.UserBaseSavePath, "FPK_*.order.xml"))
				File.Delete(file);
			// Message boxes and the thank-you dialog are answered as they open, as a user would.
			_answer.Interval = 300;
			_answer.Tick += delegate
			{
				// Iterates a copy, because closing a form removes it from OpenForms, and changing
				// that collection mid-enumeration would throw.
				foreach (Form form in new ArrayList(Application.OpenForms))
					if (form.Modal)
					{
						_answered.Add(form.GetType());
						form.Close();
					}
			};
			_answer.Start();
		}

		public void Dispose()
		{
			// Stops the timer first, so it does not close forms while they are being disposed.
			_answer.Stop();
			foreach (Form form in new ArrayList(Application.OpenForms))
				form.Dispose();
			foreach (Controller controller in _controllers)
				controller.Dispose();
		}

		/// <summary>
		/// Builds the controller the way SingleInstance would from these arguments, shows the
		/// order, then pumps pending messages so its first window has loaded before the test looks
		/// for it.
		/// </summary>
		Controller Start(params string[] args)
		{
			Controller controller = new Controller(new GUIStartupArguments(new StartupArgumentsEventArgs(args, true)));
			_controllers.Add(controller);
			controller.ShowOrder();
			Application.DoEvents();
			return controller;
		}

		/// <summary>
		/// Returns the first open, undisposed form of type T, or null when there is none.
		/// </summary>
		static T Open<T>() where T : Form
		{
			foreach (Form form in Application.OpenForms)
				if (form is T && !form.IsDisposed)
					return (T)form;
			return null;
		}

		static void Call(object target, string method, params object[] args)
		{
			// GetMethod returns null for a name that does not exist, so a renamed handler fails
			// here with a NullReferenceException.
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
		}

		static void Pump(Func<bool> done)
		{
			// Pumps messages for at most ten seconds; it never fails on its own, so the assertions
			// that follow must catch a timeout.
			for (DateTime end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; )
				Application.DoEvents();
		}

		// Saves an order as the options window does when OK is pressed offline.
		string SaveOrder(int copies)
		{
			// The OK handler is invoked directly, with the options window as sender, as when the
			// button is pressed offline; the test config has no reachable detection address.
			Controller controller = Start(BusinessObjectTests.WritePdf(2), "-OLetter", "-N" + copies);
			frmDocProperties options = Open<frmDocProperties>();
			Call(controller, "dlg_OKClicked", options, EventArgs.Empty);
			return options.Order.OrderID;
		}

		[Fact]
		public void ADocumentOpensWithItsCopiesAndEstimateAndOfflineOkSavesTheOrderTheQueueLists()
		{
			Controller controller = Start(BusinessObjectTests.WritePdf(2), "-OReport", "-N3");
			frmDocProperties options = Open<frmDocProperties>();

			Assert.Equal(3, options.SelectedNumCopies);
			Assert.Equal(3.54m, options.Shipment.EstimatedPrintPrice.EstimatedPrintingCost);

			Call(controller, "dlg_OKClicked", options, EventArgs.Empty);
			OrdersCatalog saved = new OrdersCatalog();
			saved.LoadFromPermanentFile();

			// Reads the copies back from the permanent file, so this checks the saved order, not
			// the one in memory.
			Assert.Equal(3, ((IShipmentItem)((IShipment)saved[options.Order.OrderID].Shipments[0]).ShipmentItems[0]).NumCopies);
			Assert.True(controller.IsReadyToExit);

			// The queue the offline OK starts lists the saved job with its estimate.
			OrderManager.Instance.CreateOrder();
			Talvolia.Belmevel.GUI.Queue.QueueComponent queue = new Talvolia.Belmevel.GUI.Queue.QueueComponent();
			try
			{
				Assert.True(queue.LoadQueue());
				Assert.Equal(options.Order.OrderID, OrderManager.Instance.Order.OrderID);
				Assert.Equal(3.54m, OrderManager.Instance.Shipment.EstimatedPrintPrice.EstimatedTotalCost);
			}
			finally
			{
				// Closes the queue even after a failed assertion, so it does not carry over into
				// the next test.
				queue.Exit();
				Application.DoEvents();
			}
		}

		[Fact]
		public void ASavedOrderKeyOpensItsConfirmation()
		{
			string orderID = SaveOrder(4);

			Start("-g:" + orderID);

			Assert.Equal(orderID, Open<frmOrderConfirm>().Order.OrderID);
		}

		[Fact]
		public void APlacedOrderClosesTheConfirmationShowsTheThankYouAndLeavesTheCatalog()
		{
			string orderID = SaveOrder(4);
			Controller controller = Start("-g:" + orderID);
			frmOrderConfirm confirmation = Open<frmOrderConfirm>();
			UploadStatusEventArgs placed = new UploadStatusEventArgs();
			placed.PercentComplete = 100.0;

			// The placer reports the order placed while the wait dialog is up.
			confirmation.BeginInvoke(new MethodInvoker(delegate { Call(confirmation, "UploadStatusChanged", this, placed); }));
			((dlgStatus)typeof(frmOrderConfirm).GetField("placeStatusDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(confirmation)).ShowWait(confirmation, "", false);
			// Waits until the placed order has run its course; the modal thank-you is closed
			// meanwhile by the answering timer.
			Pump(() => controller.IsReadyToExit);
			OrdersCatalog saved = new OrdersCatalog();
			saved.LoadFromPermanentFile();

			Assert.Contains(typeof(dlgThankYou), _answered);
			Assert.True(confirmation.IsDisposed);
			// The indexer gives null once the placed order is no longer in the saved catalog.
			Assert.Null(saved[orderID]);
		}

		[Fact]
		public void AControllerThreadEndsWithItsLastForm()
		{
			// Run on its own thread so that a message loop which never ends shows up as a failed
			// Join, not a test run that hangs.
			Controller controller = new Controller(new GUIStartupArguments(new StartupArgumentsEventArgs(new string[] { BusinessObjectTests.WritePdf(1), "-OReport" }, true)));
			_controllers.Add(controller);
			System.Threading.Thread thread = new System.Threading.Thread(delegate()
			{
				controller.ShowOrder();
				Form options = (Form)typeof(Controller).GetField("_frmDocProps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(controller);
				// The close is posted, not called, so it runs only once Application.Run is pumping
				// this thread's messages.
				options.BeginInvoke(new MethodInvoker(options.Close));
				Application.Run(controller);
			});
			// Windows Forms needs a single-threaded apartment on any thread that creates forms.
			thread.SetApartmentState(System.Threading.ApartmentState.STA);

			thread.Start();

			// Join returns false if the thread is still running after ten seconds.
			Assert.True(thread.Join(10000));
		}

		[Fact]
		public void ASecondStartForTheSameDocumentGoesToItsOpenWindow()
		{
			Controller controller = Start(BusinessObjectTests.WritePdf(1), "-OReport");

			// A second start for the same file with a different copy count, flagged false, unlike
			// the true passed by Start.
			controller.ReceiveDuplicate(new GUIStartupArguments(new StartupArgumentsEventArgs(new string[] { BusinessObjectTests.WritePdf(1), "-OReport", "-N2" }, false)));

			// Counts undisposed options windows: more than one means the duplicate opened a window
			// of its own.
			int windows = 0;
			foreach (Form form in Application.OpenForms)
				if (form is frmDocProperties && !form.IsDisposed)
					windows++;
			Assert.Equal(1, windows);
		}
	}
}
