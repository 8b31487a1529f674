using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.GUI.UserInterface;
using Talvolia.Belmevel.GUI.UserInterface.OrderFlow;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	/// <summary>
	/// The main program's side of the queue: a new job on a private install joins the queued order and starts the
	/// queue; the queue's arguments start the main program on that order.
	/// </summary>
	[Collection("OrderManager")]
	public class QueueHandOffTests : IDisposable
	{
		public QueueHandOffTests()
		{
			foreach (string file in Directory.GetFiles(Talvolia.Belmevel.Configuration.ConfigurationSettings.UserBaseSavePath, "FPK_*.order.xml"))
				File.Delete(file);
			// The queue is there on a private install only. The pickup hours are the program's own (all day): the
			// delivery screen preselects the next hour, which the test host's 9 to 6 leaves out from 6:00 to 8:00.
			SetAppSettings("true", "7");
		}

		public void Dispose()
		{
			SetAppSettings("false", "9");
		}

		static void SetAppSettings(string privateInstall, string pickupHourFirst)
		{
			System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			config.AppSettings.Settings["IsPrivateInstall"].Value = privateInstall;
			config.AppSettings.Settings["PickupHourFirst"].Value = pickupHourFirst;
			config.Save();
		}

		// A new order of one job per page count, as the main program makes it for a document.
		static void NewOrder(params int[] pages)
		{
			OrderManager.Instance.CreateOrder();
			foreach (int count in pages)
			{
				Document document = new Document();
				document.AddNewContent(BusinessObjectTests.WritePdf(count)).Name = count + " pages";
				OrderManager.Instance.Shipment.AddNewShipmentItem(document);
			}
		}

		[Fact]
		public void NewJobOnAPrivateInstallJoinsTheQueuedOrderAndStartsTheQueue()
		{
			NewOrder(2);
			OrderManager.Instance.SaveToPermanentFile();
			string orderId = OrderManager.Instance.Order.OrderID;
			NewOrder(3);
			// The queue beside the main program is a script that notes it was started.
			string folder = Path.GetDirectoryName(new Uri(typeof(Controller).Assembly.CodeBase).LocalPath);
			string queue = Path.Combine(folder, "Talvolia.Belmevel.GUI.Queue.exe"), kept = queue + ".kept", started = queue + ".started";
			File.Move(queue, kept);
			// Offline, the warning that the job waits in the queue is answered.
			System.Windows.Forms.Timer answer = Answer(null);
			try
			{
				File.Delete(started);
				File.WriteAllText(queue, "#!/bin/sh\ntouch '" + started + "'\n");
				Process.Start("chmod", "+x '" + queue + "'").WaitForExit();
				Controller controller = Controller.Instance;
				controller.ActivateState(controller.OrderFlowPreviewState);
				Press(controller.OrderFlowPreviewState.Form, "Next >");
				Assert.True(SpinWait.SpinUntil(() => File.Exists(started), 10000));
			}
			finally
			{
				answer.Stop();
				File.Delete(started);
				File.Delete(queue);
				File.Move(kept, queue);
			}

			OrderManager.Instance.CreateOrder();
			OrderManager.Instance.LoadFromPermanentFile();
			Assert.Equal(orderId, OrderManager.Instance.Order.OrderID);
			Assert.Equal(2, OrderManager.Instance.ShipmentItems.Count);
			Assert.Equal("3 pages", OrderManager.Instance.GetContent(1).Name);
		}

		static void Press(Control control, string text)
		{
			foreach (Control child in control.Controls)
			{
				if (child is Button && child.Text == text)
				{
					((Button)child).PerformClick();
					return;
				}
				Press(child, text);
			}
		}

		// Answers every question with Yes, and presses Cancel on the first order flow form it sees, once its state
		// is in place (a tick later: the form's loading lets the tick run while the state is activated).
		static System.Windows.Forms.Timer Answer(Form[] shown)
		{
			System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
			bool pressed = false;
			answer.Interval = 200;
			answer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.Modal && form.Visible)
					{
						form.DialogResult = DialogResult.Yes;
						break;
					}
					if (shown != null && shown[0] == form && !pressed)
					{
						pressed = true;
						form.BeginInvoke(new MethodInvoker(delegate { Press(form, "Cancel"); }));
					}
					if (shown != null && shown[0] == null && form is IOrderFlowForm && form.Visible)
						shown[0] = form;
				}
			};
			answer.Start();
			return answer;
		}

		// Runs the main program with the arguments and returns the order flow form it opened, which it cancels.
		static Form Start(params string[] args)
		{
			Form[] shown = new Form[1];
			System.Windows.Forms.Timer answer = Answer(shown);
			Controller.Instance.Run(args);
			answer.Stop();
			return shown[0];
		}

		[Fact]
		public void QueueArgumentsEditPreviewOrDeliverTheQueuedOrder()
		{
			NewOrder(2, 3);
			OrderManager.Instance.SaveToPermanentFile();
			string orderId = OrderManager.Instance.Order.OrderID;
			NewOrder(4);

			frmDocumentOption edit = Assert.IsType<frmDocumentOption>(Start("-g:" + orderId, "-e:1"));
			Assert.Equal(1, edit.ShipmentItemIndex);
			Assert.Equal(orderId, OrderManager.Instance.Order.OrderID);
			Assert.IsType<frmDocumentPreview>(Start("-g:" + orderId, "-p:0"));
			Assert.Equal(0, Controller.Instance.ShipmentItemIndex);
			Assert.IsType<frmDelivery>(Start("-g:" + orderId));
			Assert.Equal(2, OrderManager.Instance.ShipmentItems.Count);
		}
	}
}
