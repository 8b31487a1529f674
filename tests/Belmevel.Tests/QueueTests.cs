using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.GUI.Queue;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	[Collection("OrderManager")]
	public class QueueTests : IDisposable
	{
		QueueComponent _queue;

		public QueueTests()
		{
			foreach (string file in Directory.GetFiles(ConfigurationSettings.UserBaseSavePath, "FPK_*.order.xml"))
				File.Delete(file);
		}

		public void Dispose()
		{
			if (_queue != null)
				_queue.Exit();
			// Exit posts the program's quit to this thread; take it off the queue before another test runs here.
			Application.DoEvents();
		}

		// Queues an order of one job per page count, as the main program leaves it, and starts the queue on it
		// with another order in memory.
		string QueueOrder(params int[] pages)
		{
			OrderManager manager = OrderManager.Instance;
			manager.CreateOrder();
			foreach (int count in pages)
			{
				Document document = new Document();
				document.AddNewContent(BusinessObjectTests.WritePdf(count)).Name = count + " pages";
				manager.Shipment.AddNewShipmentItem(document);
			}
			manager.SaveToPermanentFile(true);
			string orderId = manager.Order.OrderID;
			manager.CreateOrder();
			_queue = new QueueComponent();
			return orderId;
		}

		[Fact]
		public void QueueLoadsTheOrderKeptInThePermanentFile()
		{
			string orderId = QueueOrder(2, 3);
			Assert.Equal(orderId, OrderManager.Instance.Order.OrderID);
			Assert.Equal(2, OrderManager.Instance.ShipmentItems.Count);
		}

		[Fact]
		public void RemovedJobIsGoneFromThePermanentFile()
		{
			QueueOrder(2, 3);
			_queue.LoadQueue();
			// Answers Yes to the confirmation.
			System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
			answer.Interval = 100;
			answer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
					if (form.Modal)
					{
						form.DialogResult = DialogResult.Yes;
						break;
					}
			};
			answer.Start();
			_queue.RemoveShipmentItem(0);
			answer.Stop();

			OrderManager.Instance.CreateOrder();
			OrderManager.Instance.LoadFromPermanentFile();
			Assert.Equal(1, OrderManager.Instance.ShipmentItems.Count);
			Assert.Equal("3 pages", OrderManager.Instance.GetContent(0).Name);
		}

		[Fact]
		public void EditStartsTheMainProgramOnTheQueuedOrderAndJob()
		{
			string orderId = QueueOrder(2, 3);
			// The main program beside the queue is a script that writes down its arguments.
			string folder = Path.GetDirectoryName(new Uri(typeof(QueueComponent).Assembly.CodeBase).LocalPath);
			string main = Path.Combine(folder, "FPKMain.exe"), kept = main + ".kept", arguments = Path.Combine(folder, "FPKMain.arguments");
			if (File.Exists(main))
				File.Move(main, kept);
			try
			{
				File.Delete(arguments);
				File.WriteAllText(main, "#!/bin/sh\necho \"$@\" > '" + arguments + "'\n");
				Process.Start("chmod", "+x '" + main + "'").WaitForExit();
				_queue.EditShipmentItem(1);
				Assert.True(SpinWait.SpinUntil(() => File.Exists(arguments) && File.ReadAllText(arguments).EndsWith("\n"), 10000));
				Assert.Equal("-g:" + orderId + " -e:1\n", File.ReadAllText(arguments));
			}
			finally
			{
				File.Delete(main);
				if (File.Exists(kept))
					File.Move(kept, main);
			}
		}
	}
}
