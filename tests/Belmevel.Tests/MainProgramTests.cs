/*
 * Drives the order flow screens through the shared Controller singleton the way a user would.
 * Private controls are reached by reflection, and buttons and key presses are fired through their
 * protected handlers. A WinForms timer answers any modal dialog that an action opens. The class
 * runs in the OrderManager collection, so xUnit never runs it in parallel with other tests that
 * change the same singletons.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI.UserInterface;
using Talvolia.Belmevel.GUI.UserInterface.Controls;
using Talvolia.Belmevel.GUI.UserInterface.OrderFlow;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	[Collection("OrderManager")]
	public class MainProgramTests
	{
		Controller controller = Controller.Instance;

		/// <summary>
		/// Reads a non-public instance field by name and casts it to T; a wrong name makes GetField
		/// return null and the call fails.
		/// </summary>
		static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		static void Click(object owner, string button)
		{
			// Calls Button.OnClick directly to raise Click, without PerformClick's check that the
			// button can be selected.
			typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<Button>(owner, button), new object[] { EventArgs.Empty });
		}

		// Runs the action, answers the first modal dialog it opens and tells the dialog's type.
		static string Answered(DialogResult result, Action action)
		{
			string shown = null;
			// A WinForms timer ticks on the UI thread; it still fires while the action is blocked
			// in ShowDialog, because the modal loop pumps messages.
			Timer answer = new Timer();
			answer.Interval = 200;
			answer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
					if (form.Modal && shown == null)
					{
						shown = form.GetType().Name;
						form.DialogResult = result;
						break;
					}
			};
			answer.Start();
			action();
			answer.Stop();
			return shown;
		}

		// The order of a new print job, as StartOrderFlow makes it.
		static void NewPrintJob(int copies)
		{
			OrderManager.Instance.CreateOrder();
			Document document = new Document();
			document.AddNewContent(BusinessObjectTests.WritePdf(3)).Name = "Report";
			OrderManager.Instance.Shipment.AddNewShipmentItem(document).NumCopies = copies;
		}

		[Fact]
		public void NewPrintJobIsShippedPaidAndPlaced()
		{
			// Touching the static field makes sure ServiceAgentTests' type initializer has run
			// before the order reaches the services.
			ServiceAgentTests.services.ToString();
			GUIConnection.Instance.NetworkConnected = true;
			NewPrintJob(2);
			// Each Next click moves to the following state: options, then preview, then delivery.
			controller.ActivateState(controller.OrderFlowOptionsState);
			Click(controller.OrderFlowOptionsState.Form, "btnNext");
			Click(controller.OrderFlowPreviewState.Form, "btnNext");

			Form delivery = controller.OrderFlowDeliveryState.Form;
			Field<RadioButton>(delivery, "rbShip").Checked = true;
			UserControl ship = Field<UserControl>(delivery, "ctlShipPanel");
			Field<ComboBox>(ship, "cbShipToName").Text = "Bob Ray";
			Field<TextBox>(ship, "txtShipToAddress1").Text = "500 Elm St";
			Field<TextBox>(ship, "txtShipToCity").Text = "Dallas";
			Field<TextBox>(ship, "txtShipToZip").Text = "75202";
			Field<TextBox>(ship, "txtShipToPhone").Text = "2145550111";
			Field<TextBox>(ship, "txtSentByName").Text = "Ann Lee";
			Field<TextBox>(ship, "txtSentByPhone").Text = "2145550199";
			Field<TextBox>(ship, "txtSentByEmail").Text = "ann@example.com";
			ComboBox states = Field<ComboBox>(ship, "cbShipToState");
			foreach (IAddressState state in states.Items)
				if (state.Abbreviation == "TX")
					states.SelectedItem = state;
			Click(delivery, "btnNext");

			Form completion = controller.OrderFlowCompletionState.Form;
			UserControl payment = Field<UserControl>(completion, "ctlPayment");
			ComboBox methods = Field<ComboBox>(payment, "cbPaymentMethod");
			foreach (ICreditCard card in methods.Items)
				if (card.Name == "Visa")
					methods.SelectedItem = card;
			Field<TextBox>(payment, "txtPaymentName").Text = "Ann Lee";
			Field<TextBox>(payment, "txtPaymentCardNumber").Text = "4111111111111111";
			// Picks the third year in the expiry list.
			Field<ComboBox>(payment, "cbPaymentExpDateYear").SelectedIndex = 2;
			// With billing copied from shipping, the shipping street must appear in the payment
			// part of the generated page, as checked below.
			Field<CheckBox>(payment, "ckSameAsShipping").Checked = true;
			Field<CheckBox>(completion, "cbOrderConfirmation").Checked = true;
			Click(completion, "btnSubmitOrder");

			Assert.IsType<frmThankYouPage>(controller.OrderFlowThankYouState.Form);
			Assert.StartsWith("GTN", OrderManager.Instance.Order.GTN);
			Assert.Equal(ShippingType.Ship, OrderManager.Instance.Shipment.ShippingType);
			Assert.Equal("Bob Ray", OrderManager.Instance.Shipment.Recipient.FullName);
			Assert.Equal(2, OrderManager.Instance.GetShipmentItem(0).NumCopies);
			Assert.True(OrderManager.Instance.Shipment.TotalPrice > 0);
			string page = new Talvolia.Belmevel.GUI.UserInterface.ThankYou.ThankYouPage(OrderManager.Instance.Order).GenerateHTML();
			Assert.Contains("Delivery: Yes", page);
			Assert.DoesNotContain("Pickup:", page);
			Assert.Contains("500 Elm St", page.Substring(page.IndexOf("Payment:")));
			Click(controller.OrderFlowThankYouState.Form, "btnClose");
			// Closing the thank-you page leaves its state without a form.
			Assert.Null(controller.OrderFlowThankYouState.Form);
		}

		[Fact]
		public void APickupTimeChosenBeforeIsShownWhenTheDeliveryScreenOpensAgain()
		{
			GUIConnection.Instance.NetworkConnected = true;
			NewPrintJob(1);
			// An hour away from the next whole hour, which the screen offers first, and within the
			// test settings' pickup hours (from 9).
			DateTime chosen = DateTime.Today.AddDays(2).AddHours(DateTime.Now.Hour < 12 ? 20 : 10);
			OrderManager.Instance.Shipment.PickupDeliveryMethod.PickupDateAndTime = chosen;

			controller.ActivateState(controller.OrderFlowDeliveryState);
			Form delivery = controller.OrderFlowDeliveryState.Form;

			Assert.Equal(chosen, Field<ctlPickUpPanel>(delivery, "ctlPickupPanel").FilterPickupDate);
			// Cancelling asks for confirmation, which is answered Yes so the screen closes.
			Answered(DialogResult.Yes, () => Click(delivery, "btnCancel"));
		}

		[Fact]
		public void OfflinePublicInstallSaysItMustBeOnlineAndStartsNoOrder()
		{
			GUIConnection.Instance.NetworkConnected = false;
			OrderManager.Instance.CreateOrder();
			string orderId = OrderManager.Instance.Order.OrderID;

			// Whatever modal message appears is answered with OK; the test only checks that one
			// was shown.
			string shown = Answered(DialogResult.OK, () => controller.Run(new string[] { BusinessObjectTests.WritePdf(2), "-OReport" }));

			Assert.NotNull(shown);
			// An unchanged order ID shows that Run did not create a new order.
			Assert.Equal(orderId, OrderManager.Instance.Order.OrderID);
			Assert.Null(controller.OrderFlowOptionsState.Form);
		}

		[Fact]
		public void ServerTimesPastTheCutoffProduceTheNextDayMarkedLate()
		{
			NewPrintJob(1);
			SyncTimes times = new SyncTimes();
			// With a branch time of 15:00 and a cutoff of 17:00 on the same day, the test expects
			// a produce-by time at the cutoff hour on the following day, marked as late.
			times.PriraVikBranchTime = new DateTime(2024, 1, 2, 15, 0, 0);
			times.PriraVikCutoffTime = new DateTime(2024, 1, 2, 17, 0, 0);
			TimesAsyncCompleteEventArgs args = new TimesAsyncCompleteEventArgs();
			args.SyncTimes = times;

			// The private handler for the retrieved server times is called directly, so no time
			// service is needed.
			typeof(Controller).GetMethod("timegetter_TimesSuccessfullyRetrieved", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(controller, new object[] { this, args });

			IPriraVikDeliveryMethod delivery = OrderManager.Instance.Shipment.PriraVikDeliveryMethod;
			Assert.Equal(new DateTime(2024, 1, 3, 17, 0, 0), delivery.ProduceByDate);
			Assert.True(delivery.UseDayLateDescription);
		}

		[Fact]
		public void CtrlAltVShowsTheVersionAndWithShiftTheAssemblies()
		{
			GUIConnection.Instance.NetworkConnected = true;
			NewPrintJob(1);
			controller.ActivateState(controller.OrderFlowOptionsState);
			Form options = controller.OrderFlowOptionsState.Form;
			// OnKeyDown is protected on Control, so it is invoked by reflection on the options
			// form.
			MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);

			string simple = Answered(DialogResult.OK, () => keyDown.Invoke(options, new object[] { new KeyEventArgs(Keys.V | Keys.Control | Keys.Alt) }));
			string detailed = Answered(DialogResult.OK, () => keyDown.Invoke(options, new object[] { new KeyEventArgs(Keys.V | Keys.Control | Keys.Alt | Keys.Shift) }));
			// The form is cancelled before the assertions run, so it is closed even when one of
			// them fails.
			Answered(DialogResult.Yes, () => Click(options, "btnCancel"));

			Assert.Equal("dlgSimpleVersionInfo", simple);
			Assert.Equal("dlgVersionInfo", detailed);
		}
	}
}
